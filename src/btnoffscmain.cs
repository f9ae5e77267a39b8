using UnityEngine;

/// <summary>
/// btnoffscmain keeps pay, which Levels.pay() raises when the player was sent to the store by a
/// purchase they could not afford, and clears when a purchase goes through.
/// </summary>
public class btnoffscmain : MonoBehaviour
{
    public static btnoffscmain bk;
    public bool pay;

    void Awake()
    {
        bk = this;
    }
}
