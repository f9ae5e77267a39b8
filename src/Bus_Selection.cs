using UnityEngine;

/// <summary>
/// Bus_Selection holds the story canvas and the level canvas of the selection screen. Levels.Start
/// shows the story canvas through bs when the rest of the game set Levels.last_level.
/// </summary>
public class Bus_Selection : MonoBehaviour
{
    public static Bus_Selection bs;
    public Canvas storycanvas;
    public Canvas LevelCanvas;

    void Awake()
    {
        bs = this;
    }
}
