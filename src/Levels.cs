/*
 * Runs a level-select screen whose progress is stored in PlayerPrefs. The "story" key (1, 2 or 3)
 * picks a level track, and each track has its own current-level key (LevelNumber, LevelNumber1,
 * LevelNumber2), unlock key (lockNumb, lockNumb1, lockNumb2) and purchase key (atch2, atch1,
 * atch). Awake calls levelstart to enable buttons from saved progress. Each LevelN handler records
 * the chosen level and calls gam, which either opens the store canvas for a gated level that has
 * not been bought or schedules sceneload. sceneload shows the loading canvas and loads the "test"
 * scene through scecall two seconds later. Banners are requested only while adsunlock is 0, and
 * every LevelN handler sends a Unity Analytics custom event.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Analytics;

/// <summary>
/// A scene component whose Awake stores the instance in the static le, so code holding no reference
/// can still reach it.
/// </summary>
public class Levels : MonoBehaviour
{
    /// <summary>
    /// Turned on by gam, sceneload and Update when a scene load is pending; nothing in this class
    /// turns it off again.
    /// </summary>
    public Canvas loading;
    /// <summary>
    /// Shown by gam in place of the level canvas when a gated level has not been bought; levelback
    /// swaps the two back.
    /// </summary>
    public Canvas store;
    public Canvas level;
    public GameObject[] btn;
    public GameObject[] btn1;
    public GameObject[] btn2;
    public GameObject[] loc;
    public GameObject[] loc1;
    public GameObject[] loc2;
    public AudioSource button;
    /// <summary>
    /// Set to this instance in Awake, so if several instances exist, the one that woke last is the
    /// one held here.
    /// </summary>
    public static Levels le;
    /// <summary>
    /// gam indexes this directly by LevelNumber2, so level 19 reads element 19 and the array needs
    /// at least 20 entries.
    /// </summary>
    public GameObject[] attachment;
    /// <summary>
    /// gam indexes this directly by LevelNumber1; the highest gated story-2 level is 13, so at
    /// least 14 entries are needed.
    /// </summary>
    public GameObject[] attachment1;
    public GameObject[] attachment0;

    /// <summary>
    /// expectioncae swaps this button's image to newSprite once lockNumb2 reaches 2.
    /// </summary>
    public Button currentButton;
    public Sprite newSprite;
    /// <summary>
    /// Static counter that gam raises by one on every call. Being static, it is shared by all
    /// instances and is not reset when a scene reloads.
    /// </summary>
    public static int adsnumb;

    public GameObject playername;
    public Text player;
    /// <summary>
    /// Shown by pay when the score is too low and by storepurchase, and hidden by storeback. It is
    /// a separate canvas from store.
    /// </summary>
    public Canvas storcanvas;
   
    public GameObject[] attach1;
    public GameObject[] attach2;
    /// <summary>
    /// gam indexes this by LevelNumber minus one, so story-1 level 10 reads element 9 and at least
    /// 10 entries are needed.
    /// </summary>
    public GameObject[] attach3;
    /// <summary>
    /// Start reads this static flag once and clears it; while it is true, the next Start enables
    /// the story canvas on Bus_Selection.bs and disables its level canvas.
    /// </summary>
    public static bool last_level;
    /// <summary>
    /// extra[0] is an overlay shown with storcanvas when a payment fails, and hidden in Start and
    /// storeback. Update polls extra[1] to start a scene load, so the array needs at least two
    /// elements.
    /// </summary>
    public GameObject[] extra;

    /// <summary>
    /// One-shot guard for Update. It is set the first time extra[1] triggers a load and is never
    /// cleared here, so that trigger fires at most once for each instance.
    /// </summary>
    public bool scenelod;
    /// <summary>
    /// Hides every object in attach1 and attach2; attach3 is left as it is.
    /// </summary>
    public void attachmentsfalse()
    {
        for (int i = 0; i < attach1.Length; i++)
        {

            attach1[i].SetActive(false);
        }
        for (int j = 0; j < attach2.Length; j++)
        {

            attach2[j].SetActive(false);
        }
    }
    /// <summary>
    /// Disables the Button on every btn2 entry and activates the loc2 entry with the same index.
    /// loc2 must be at least as long as btn2, or the loop indexes past its end.
    /// </summary>
    public void lockfun()
    {
        for (int i = 0; i < btn2.Length; i++)
        {
            btn2[i].GetComponent<Button>().interactable = false;
            loc2[i].SetActive(true);

        }



    }




    /// <summary>
    /// Runs after Awake, so levelstart has already set which btn2 buttons are enabled before this
    /// hides the overlay and sets up the banner.
    /// </summary>
    void Start()
    {
        extra[0].SetActive(false);



        // The static flag is cleared straight after use, so only the first Start after it is set
        // switches the Bus_Selection.bs canvases.
        if (last_level)
        {

            Bus_Selection.bs.storycanvas.enabled = true;
            Bus_Selection.bs.LevelCanvas.enabled = false;
            last_level = false;
        }
        // Refreshes the player name label before the banner is handled.
        playerna();
        // Only while adsunlock is still 0: first removes the banner named defaultBanner, then
        // requests a top-centre banner under the same name. This replaces the medium-rectangle
        // top-right banner that sceneload and gam request under that name.
        if (PlayerPrefs.GetInt("adsunlock") == 0)
        {
            admob.Admob.Instance().removeBanner("defaultBanner");

            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }

       
    }

    /// <summary>
    /// Shows the playername object and copies the stored GoldAmount string into the player label.
    /// If the key is absent, both stay as they are in the scene.
    /// </summary>
    public void playerna()
    {

        if (PlayerPrefs.HasKey("GoldAmount"))
        {
            playername.SetActive(true);
            player.text = PlayerPrefs.GetString("GoldAmount");
        }
    }

    /// <summary>
    /// Awake runs before Start, so this sets le and applies saved unlocks before any Start on this
    /// object reads them.
    /// </summary>
    void Awake()
    {
        

        le = this;
        // Called before the atch defaults are written; it reads only story, level and lock keys,
        // and GetInt gives 0 for any key that is missing.
        levelstart();
        // Each purchase key is written as 0 only when it is absent, so levels already bought keep
        // their stored value across launches.
        if (!PlayerPrefs.HasKey("atch"))
        {
            PlayerPrefs.SetInt("atch", 0);
        }
        if (!PlayerPrefs.HasKey("atch1"))
        {
            PlayerPrefs.SetInt("atch1", 0);
        }
        
        if (!PlayerPrefs.HasKey("atch2"))
        {
            PlayerPrefs.SetInt("atch2", 0);
        }
    }

    /// <summary>
    /// Once lockNumb2 is 2 or more, gives currentButton's image the newSprite. Below 2 it does
    /// nothing, and it never restores the old sprite.
    /// </summary>
    public void expectioncae()
    {
        if (PlayerPrefs.GetInt("lockNumb2") >= 2)
        {
            Debug.Log("llllllkkk");
            currentButton.image.sprite = newSprite;


        }
    }

    /// <summary>
    /// Requests the top-centre banner again while adsunlock is 0. Unlike Start, it does not remove
    /// the existing banner first.
    /// </summary>
    public void addfalse()
    {
        if (PlayerPrefs.GetInt("adsunlock") == 0)
        {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
    }

    /// <summary>
    /// Unlocks level buttons for the active story. It first raises the story's lock key to its
    /// current-level key if that is higher, then enables the first lock-1 entries of btn2 and hides
    /// the matching loc2 entries. Only the branch whose number equals "story" runs; a story of 0
    /// unlocks nothing.
    /// </summary>
    public void levelstart()
    {


        if (PlayerPrefs.GetInt("story") == 3)
        {

            // The lock key only ever rises. Example: lockNumb2 = 3 and LevelNumber2 = 5 gives 5,
            // while lockNumb2 = 7 and LevelNumber2 = 5 keeps 7.
            if (PlayerPrefs.GetInt("lockNumb2") < PlayerPrefs.GetInt("LevelNumber2"))
            {

                PlayerPrefs.SetInt("lockNumb2", PlayerPrefs.GetInt("LevelNumber2"));
            }
            print("levelnumber2 " + PlayerPrefs.GetInt("LevelNumber2"));
            print("lock2 " + PlayerPrefs.GetInt("lockNumb2"));


         
            // Unlocks lock-1 buttons. Example: lockNumb2 = 5 runs i = 0 to 3, enabling btn2[0] to
            // btn2[3]. A lock of 0 or 1 runs no iterations, and btn2 and loc2 must hold at least
            // lock-1 entries.
            for (int i= 0; i <(PlayerPrefs.GetInt("lockNumb2")-1); i++)
            {


                    btn2[i].GetComponent<Button> ().interactable= true;
                    loc2 [i].SetActive (false);
             
            }
        }

        // Story 2 keeps its own lock and level keys but enables the same btn2 and loc2 arrays as
        // story 3.
        if (PlayerPrefs.GetInt("story") == 2)
        {

            if (PlayerPrefs.GetInt("lockNumb1") < PlayerPrefs.GetInt("LevelNumber1"))
            {

                PlayerPrefs.SetInt("lockNumb1", PlayerPrefs.GetInt("LevelNumber1"));
            }
            print("levelnumber1............. " + PlayerPrefs.GetInt("LevelNumber1"));
            print("lock1................ " + PlayerPrefs.GetInt("lockNumb1"));



            for (int i = 0; i < (PlayerPrefs.GetInt("lockNumb1") - 1); i++)
            {


                btn2[i].GetComponent<Button>().interactable = true;
                loc2[i].SetActive(false);

            }
        }

        // Story 1 follows the same pattern with lockNumb and LevelNumber, again on btn2 and loc2.
        if (PlayerPrefs.GetInt("story") == 1)
        {
            if (PlayerPrefs.GetInt("lockNumb") < PlayerPrefs.GetInt("LevelNumber"))
            {

                PlayerPrefs.SetInt("lockNumb", PlayerPrefs.GetInt("LevelNumber"));
            }
            print("levelnumber............. " + PlayerPrefs.GetInt("LevelNumber"));
            print("lock................ " + PlayerPrefs.GetInt("lockNumb"));



            for (int i = 0; i < (PlayerPrefs.GetInt("lockNumb") - 1); i++)
            {


                btn2[i].GetComponent<Button>().interactable = true;
                loc2[i].SetActive(false);

            }
        }



    }

    /// <summary>
    /// Polls every frame for extra[1] becoming active. activeInHierarchy is true only when the
    /// object and all its parents are active.
    /// </summary>
    private void Update()
    {
        if (extra[1].activeInHierarchy == true && !scenelod)
        {

            // The loading canvas is enabled here as well as inside sceneload, and scenelod is then
            // set so the next frame does not request a second load.
            loading.enabled = true;
            sceneload();
            scenelod = true;
        }
    }

    /// <summary>
    /// Button handler for level 1. It stores 1 in the active story's level key, unpauses time,
    /// calls gam to gate or load the level, then resets the other stories' level keys and logs the
    /// start event.
    /// </summary>
    public void Level1()
    {
        // The level key has to be written before gam runs, because gam reads it to decide between
        // the store and loading the scene.
        if(PlayerPrefs.GetInt("story")==1)
        {
          PlayerPrefs.SetInt("LevelNumber",1);
        }
      if(PlayerPrefs.GetInt("story")==2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }
      if(PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
    
        // MonoBehaviour.Invoke uses scaled time, so if timeScale were left at 0 the delayed
        // sceneload that gam schedules would never run.
        Time.timeScale = 1;
        gam();
      


        // Writes the active story's key back with its own value and sets the other two stories'
        // level keys to 1. As a result, levelstart later sees level 1 for those stories.
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }
        // Sent after gam, so the event is logged whether gam opened the store or scheduled the
        // scene load.
        OnCheck_LevelAnalytics(1);
       
    }
    /// <summary>
    /// Level 2 handler, the same as Level1 with the value 2. Level 2 is gated in stories 1 and 3
    /// and is loaded directly in story 2.
    /// </summary>
    public void Level2()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 2);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 2);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 2);
        }

        Time.timeScale = 1;
        gam();
    

        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }



        OnCheck_LevelAnalytics(2);
    }

    /// <summary>
    /// Level 3 handler. Of the three stories, only story 2 gates level 3, at a price of 10000 in
    /// pay.
    /// </summary>
    public void Level3()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 3);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 3);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 3);
        }

        Time.timeScale = 1;
        gam();


        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }

        OnCheck_LevelAnalytics(3);
    }
    /// <summary>
    /// Level 4 handler; it is the last handler to reset the other stories' level keys to 1. Level 4
    /// is gated in stories 2 and 3.
    /// </summary>
    public void Level4()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 4);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 4);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 4);
        }

        Time.timeScale = 1;
        gam();


        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
            PlayerPrefs.SetInt("LevelNumber1", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", PlayerPrefs.GetInt("LevelNumber1"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber2", 1);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", PlayerPrefs.GetInt("LevelNumber2"));
            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("LevelNumber1", 1);
        }

        OnCheck_LevelAnalytics(4);
    }
    /// <summary>
    /// From this handler on there is no reset block, so the other stories' level keys are left as
    /// they were. Level 5 is gated in stories 1 and 3.
    /// </summary>
    public void Level5()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 5);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 5);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 5);
        }

        Time.timeScale = 1;
        gam();
   

        OnCheck_LevelAnalytics(5);
    }
    public void Level6()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 6);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 6);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 6);
        }

        Time.timeScale = 1;
        gam();
     

        OnCheck_LevelAnalytics(6);
    }
    /// <summary>
    /// Level 7 is gated only in story 2, where pay charges 1120.
    /// </summary>
    public void Level7()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 7);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 7);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 7);
        }

        Time.timeScale = 1;
        gam();
     

        OnCheck_LevelAnalytics(7);
    }
    public void Level8()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 8);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 8);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 8);
        }

        Time.timeScale = 1;
        gam();


        OnCheck_LevelAnalytics(8);
    }
    /// <summary>
    /// Level 9 is gated only in story 2, at 3500.
    /// </summary>
    public void Level9()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 9);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 9);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 9);
        }

        Time.timeScale = 1;
        gam();
      

        OnCheck_LevelAnalytics(9);
    }
    /// <summary>
    /// Level 10 is the highest gated level in story 1 (10000 in pay) and is also gated in story 3
    /// (17500).
    /// </summary>
    public void Level10()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 10);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 10);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 10);
        }

        Time.timeScale = 1;
        gam();


        OnCheck_LevelAnalytics(10);
    }
    public void Level11()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 11);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 11);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 11);
        }

        Time.timeScale = 1;
        gam();


        OnCheck_LevelAnalytics(11);
    }
    public void Level12()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 12);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 12);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 12);
        }

        Time.timeScale = 1;
        gam();


        OnCheck_LevelAnalytics(12);
    }
    /// <summary>
    /// Level 13 is the highest gated level in story 2, where it costs 3800; stories 1 and 3 load it
    /// directly.
    /// </summary>
    public void Level13()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 13);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 13);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 13);
        }

        Time.timeScale = 1;
        gam();

      

        OnCheck_LevelAnalytics(13);
    }
    /// <summary>
    /// None of the three gate lists in gam includes 14, so this handler always schedules the scene
    /// load.
    /// </summary>
    public void Level14()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 14);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 14);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 14);
        }

        Time.timeScale = 1;
        gam();
      

        OnCheck_LevelAnalytics(14);
    }
    public void Level15()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 15);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 15);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 15);
        }

        Time.timeScale = 1;
        gam();


        OnCheck_LevelAnalytics(15);
    }
    public void Level16()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 16);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 16);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 16);
        }

        Time.timeScale = 1;
        gam();

      

        OnCheck_LevelAnalytics(16);
    }
    public void Level17()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 17);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 17);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 17);
        }

        Time.timeScale = 1;
        gam();

       

        OnCheck_LevelAnalytics(17);
    }
    public void Level18()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 18);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 18);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 18);
        }

        Time.timeScale = 1;
        gam();


        OnCheck_LevelAnalytics(18);
    }
    /// <summary>
    /// Level 19 is the highest gated level in story 3; with atch below 19 it activates
    /// attachment[19].
    /// </summary>
    public void Level19()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 19);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 19);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 19);
        }

        Time.timeScale = 1;
        gam();


        OnCheck_LevelAnalytics(19);
    }
    /// <summary>
    /// No story gates level 20, so gam goes straight to the banner and the delayed sceneload.
    /// </summary>
    public void Level20()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 20);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 20);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 20);
        }

        Time.timeScale = 1;
        gam();


        OnCheck_LevelAnalytics(20);
    }
    public void Level21()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 21);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 21);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 21);
        }

        Time.timeScale = 1;
        gam();

      

        OnCheck_LevelAnalytics(21);
    }
    /// <summary>
    /// Level 22 is the highest level with a handler. No story gates it, so it always loads.
    /// </summary>
    public void Level22()
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {
            PlayerPrefs.SetInt("LevelNumber", 22);
        }
        if (PlayerPrefs.GetInt("story") == 2)
        {
            PlayerPrefs.SetInt("LevelNumber1", 22);
        }
        if (PlayerPrefs.GetInt("story") == 3)
        {
            PlayerPrefs.SetInt("LevelNumber2", 22);
        }

        Time.timeScale = 1;
        gam();
      

        OnCheck_LevelAnalytics(22);
    }

    public void mc()
    {

    }

    /// <summary>
    /// Undoes gam's store switch: hides the store canvas and shows the level canvas again.
    /// </summary>
    public void levelback()
    {
        store.enabled = false;
        level.enabled = true;
    }

    public void paying()
    {




    }
    /// <summary>
    /// Attempts to buy the currently selected level of the active story with the "score" balance.
    /// On success it deducts the price, sets the story's purchase key to the level number and sets
    /// btnoffscmain.bk.pay to false. On a shortfall it opens storcanvas and extra[0] and sets that
    /// flag to true. A level with no price entry changes nothing.
    /// </summary>
    public void pay()
    {
        print(PlayerPrefs.GetInt("atch"));
        Debug.Log("lock then lvl");
        print(PlayerPrefs.GetInt("LevelNumber2"));
        // Story 3 prices by LevelNumber2: 1 costs 22000, 2 costs 1780, 4 costs 6530, 5 costs 5500,
        // 6 costs 4700, 8 costs 4150, 10 costs 17500, 12 costs 9050, 15 costs 10000, 16 costs
        // 17500, 18 costs 7800 and 19 costs 9800. These are the same levels gam gates for story 3.
        if (PlayerPrefs.GetInt("story") == 3)
        {
            if (PlayerPrefs.GetInt("LevelNumber2") == 1)
            {
                // The check is >=, so an exact balance is enough. Example: a score of 25000 at
                // level 1 leaves 3000 and sets atch to 1. A score of 21999 goes to the store
                // branch.
                if (PlayerPrefs.GetInt("score") >= 22000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 22000);

                    // The purchase key is overwritten with this level number rather than raised.
                    // Because gam passes when atch is not below the level, every gated level at or
                    // below the last one bought is then treated as owned.
                    PlayerPrefs.SetInt("atch", 1);

                }
                else
                {
                    // On a shortfall, the score and purchase key stay unchanged and the store
                    // canvas and overlay open; storeback closes both.
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 2)
            {
                if (PlayerPrefs.GetInt("score") >= 1780)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 1780);
                    PlayerPrefs.SetInt("atch", 2);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 4)
            {
                if (PlayerPrefs.GetInt("score") >= 6530)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 6530);
                    PlayerPrefs.SetInt("atch", 4);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 5)
            {
                if (PlayerPrefs.GetInt("score") >= 5500)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5500);
                    PlayerPrefs.SetInt("atch", 5);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 6)
            {
                if (PlayerPrefs.GetInt("score") >= 4700)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 4700);
                    PlayerPrefs.SetInt("atch", 6);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 8)
            {
                if (PlayerPrefs.GetInt("score") >= 4150)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 4150);
                    PlayerPrefs.SetInt("atch", 8);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 10)
            {
                if (PlayerPrefs.GetInt("score") >= 17500)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 17500);
                    PlayerPrefs.SetInt("atch", 10);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 12)
            {
                if (PlayerPrefs.GetInt("score") >= 9050)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 9050);
                    PlayerPrefs.SetInt("atch", 12);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 15)
            {
                if (PlayerPrefs.GetInt("score") >= 10000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 10000);
                    PlayerPrefs.SetInt("atch", 15);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 16)
            {
                if (PlayerPrefs.GetInt("score") >= 17500)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 17500);
                    PlayerPrefs.SetInt("atch", 16);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 18)
            {
                if (PlayerPrefs.GetInt("score") >= 7800)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 7800);
                    PlayerPrefs.SetInt("atch", 18);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 19)
            {
                if (PlayerPrefs.GetInt("score") >= 9800)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 9800);
                    PlayerPrefs.SetInt("atch", 19);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 20)
            {
               
            }
        }
        // Story 2 prices by LevelNumber1: 1 costs 6500, 3 costs 10000, 4 costs 3000, 6 costs 5120,
        // 7 costs 1120, 9 costs 3500, 11 costs 5000, 12 costs 4670 and 13 costs 3800. A success
        // writes atch1.
        if (PlayerPrefs.GetInt("story") == 2)
        {
            if (PlayerPrefs.GetInt("LevelNumber1") == 1)
            {
                if (PlayerPrefs.GetInt("score") >= 6500)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 6500);

                    PlayerPrefs.SetInt("atch1", 1);

                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 3)
            {
                if (PlayerPrefs.GetInt("score") >= 10000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 10000);
                    PlayerPrefs.SetInt("atch1", 3);

                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 4)
            {
                if (PlayerPrefs.GetInt("score") >= 3000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3000);
                    PlayerPrefs.SetInt("atch1", 4);

                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 6)
            {
                if (PlayerPrefs.GetInt("score") >= 5120)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5120);
                    PlayerPrefs.SetInt("atch1", 6);

                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 7)
            {
                if (PlayerPrefs.GetInt("score") >= 1120)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 1120);
                    PlayerPrefs.SetInt("atch1", 7);

                }
                else
                {
                    extra[0].SetActive(true);
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 9)
            {
                if (PlayerPrefs.GetInt("score") >= 3500)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3500);
                    PlayerPrefs.SetInt("atch1", 9);

                }
                else
                {
                    extra[0].SetActive(true);
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 11)
            {
                if (PlayerPrefs.GetInt("score") >= 5000)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5000);
                    PlayerPrefs.SetInt("atch1", 11);
                    btnoffscmain.bk.pay = false;

                }
                else
                {
                    extra[0].SetActive(true);
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 12)
            {
                if (PlayerPrefs.GetInt("score") >= 4670)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 4670);
                    PlayerPrefs.SetInt("atch1", 12);
                    btnoffscmain.bk.pay = false;

                }
                else
                {
                    extra[0].SetActive(true);
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber1") == 13)
            {
                if (PlayerPrefs.GetInt("score") >= 3800)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3800);
                    PlayerPrefs.SetInt("atch1", 13);
                    btnoffscmain.bk.pay = false;

                }
                else
                {
                    extra[0].SetActive(true);
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                }
            }
        }
        // Story 1 prices by LevelNumber: 1 costs 15000, 2 costs 5000, 5 costs 8000, 8 costs 8000
        // and 10 costs 10000. A success writes atch2.
        if (PlayerPrefs.GetInt("story") == 1)
        {
            if (PlayerPrefs.GetInt("LevelNumber") == 1)
            {
                if (PlayerPrefs.GetInt("score") >= 15000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 15000);

                    PlayerPrefs.SetInt("atch2", 1);

                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
                if (PlayerPrefs.GetInt("score") >= 5000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5000);
                    PlayerPrefs.SetInt("atch2", 2);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 5)
            {
                if (PlayerPrefs.GetInt("score") >= 8000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 8000);
                    PlayerPrefs.SetInt("atch2", 5);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 8)
            {
                if (PlayerPrefs.GetInt("score") >= 8000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 8000);
                    PlayerPrefs.SetInt("atch2", 8);
                }
                else
                {
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                    extra[0].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 10)
            {
                if (PlayerPrefs.GetInt("score") >= 10000)
                {
                    btnoffscmain.bk.pay = false;
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 10000);
                    PlayerPrefs.SetInt("atch2", 10);
                }
                else
                {
                    extra[0].SetActive(true);
                    storcanvas.enabled = true;
                    btnoffscmain.bk.pay = true;
                }
            }
        }
    }
    /// <summary>
    /// For story 3 at level 1 or 2 only, deducts 3500 from score and sets atch11 or atch22 to 1,
    /// without checking the balance first.
    /// </summary>
    public void pay1()
    {

        if (PlayerPrefs.GetInt("story") == 3)
        {
            if (PlayerPrefs.GetInt("LevelNumber2") == 1)
            {

                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3500);

                PlayerPrefs.SetInt("atch11", 1);
            }
            if (PlayerPrefs.GetInt("LevelNumber2") == 2)
            {
                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 3500);

                PlayerPrefs.SetInt("atch22", 1);

            }
        }
    }
    /// <summary>
    /// Closes what pay's shortfall branch opened: both storcanvas and the extra[0] overlay.
    /// </summary>
    public void storeback()
    {
        storcanvas.enabled = false;
        extra[0].SetActive(false);
    }


    /// <summary>
    /// Opens storcanvas alone; unlike pay's shortfall branch, it does not show extra[0].
    /// </summary>
    public void storepurchase()
    {
        storcanvas.enabled = true;

    }



    /// <summary>
    /// Entry point for loading the game scene. gam reaches it through Invoke and Update calls it
    /// directly. It requests a medium-rectangle banner while adsunlock is 0, shows the loading
    /// canvas and schedules scecall.
    /// </summary>
    public void sceneload()
    {

        if (PlayerPrefs.GetInt("adsunlock") == 0)

        {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }

        loading.enabled = true;
        // Waits two seconds of scaled time before the actual load. With gam's own one-second
        // Invoke in front, a level press reaches the scene load about three seconds later.
        Invoke("scecall", 2f);

    }

    /// <summary>
    /// Loads the scene named "test" by name; that scene must be in the build settings.
    /// </summary>
    void scecall()
    {
        Application.LoadLevel("test");
    }


    /// <summary>
    /// Decides what a level press does for the active story. A level in the story's gate list whose
    /// purchase key is below the level number opens the store canvas and shows that level's
    /// attachment object. Any other level requests a banner, shows the loading canvas and invokes
    /// sceneload after one second.
    /// </summary>
    public void gam()
    {

        // Counts every call, including calls that end at the store instead of a load.
        adsnumb++;
        print(PlayerPrefs.GetInt("atch"));
        Debug.Log("lock then lvl");
        print(PlayerPrefs.GetInt("LevelNumber2"));
        // Each story branch is a separate if, but "story" is not changed inside them, so at most
        // one branch runs.
        if (PlayerPrefs.GetInt("story") == 3)
        {
            // The levels gated for story 3. This set matches the levels that pay prices for story
            // 3.
            if (PlayerPrefs.GetInt("LevelNumber2") == 1 ||
                PlayerPrefs.GetInt("LevelNumber2") == 2 ||
                PlayerPrefs.GetInt("LevelNumber2") == 4 ||
                PlayerPrefs.GetInt("LevelNumber2") == 5 ||
                PlayerPrefs.GetInt("LevelNumber2") == 6 ||
                PlayerPrefs.GetInt("LevelNumber2") == 6 ||
                PlayerPrefs.GetInt("LevelNumber2") == 8 ||
                PlayerPrefs.GetInt("LevelNumber2") == 10 ||
                PlayerPrefs.GetInt("LevelNumber2") == 12 ||
                PlayerPrefs.GetInt("LevelNumber2") == 15 ||
                PlayerPrefs.GetInt("LevelNumber2") == 16 ||
                PlayerPrefs.GetInt("LevelNumber2") == 18 ||
                PlayerPrefs.GetInt("LevelNumber2") == 19)
            {
                // Example: LevelNumber2 = 4 with atch = 2 opens the store, while atch = 4 or more
                // goes to the load branch. The default atch of 0 keeps every gated level closed.
                if (PlayerPrefs.GetInt("atch") < PlayerPrefs.GetInt("LevelNumber2"))
                {
                    // The attachment object is picked by the raw level number, with no offset.
                    attachment[PlayerPrefs.GetInt("LevelNumber2")].SetActive(true);
                    store.enabled = true;
                    level.enabled = false;


                }
               
                else
                {

                    if (PlayerPrefs.GetInt("adsunlock") == 0)

                    {
                        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");

                    }


                    // sceneload also enables the loading canvas, but enabling it here makes it
                    // visible during the one-second wait before sceneload runs.
                    Invoke("sceneload", 1f);
                    loading.enabled = true;




                }
            }
            else
            {

                if (PlayerPrefs.GetInt("adsunlock") == 0)

                {
                    admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");

                }

                Invoke("sceneload", 1f);
                loading.enabled = true;
            }
        }

        // Story 2 uses LevelNumber1, atch1 and attachment1 in the same way. Its gate list is 1, 3,
        // 4, 6, 7, 9, 11, 12 and 13.
        if (PlayerPrefs.GetInt("story") == 2)
        {
            if (PlayerPrefs.GetInt("LevelNumber1") == 1 ||
                PlayerPrefs.GetInt("LevelNumber1") == 3 ||
                PlayerPrefs.GetInt("LevelNumber1") == 4 ||
                PlayerPrefs.GetInt("LevelNumber1") == 6 ||
                PlayerPrefs.GetInt("LevelNumber1") == 6 ||
                PlayerPrefs.GetInt("LevelNumber1") == 7 ||


                PlayerPrefs.GetInt("LevelNumber1") == 9 ||
                PlayerPrefs.GetInt("LevelNumber1") == 11 ||
                PlayerPrefs.GetInt("LevelNumber1") == 12 ||

                PlayerPrefs.GetInt("LevelNumber1") == 13)
            {

                // Example: LevelNumber1 = 7 with atch1 = 6 opens the store; pay at level 7 sets
                // atch1 to 7, after which the same press loads the scene.
                if (PlayerPrefs.GetInt("atch1") < PlayerPrefs.GetInt("LevelNumber1"))
                {
                    attachment1[PlayerPrefs.GetInt("LevelNumber1")].SetActive(true);
                    store.enabled = true;
                    level.enabled = false;


                }
              
                else
                {

                    if (PlayerPrefs.GetInt("adsunlock") == 0)

                    {
                        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");

                    }
                    Invoke("sceneload", 1f);
                    loading.enabled = true;
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("adsunlock") == 0)

                {
                    admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");

                }

                Invoke("sceneload", 1f);
                loading.enabled = true;
            }
        }
        // Story 1 uses LevelNumber, atch2 and attach3. Its gate list is 1, 2, 5, 6, 8 and 10.
        if (PlayerPrefs.GetInt("story") == 1)
        {
            Debug.Log("++++++++++ story 1 +++++++");
            if (PlayerPrefs.GetInt("LevelNumber") == 1 ||
                PlayerPrefs.GetInt("LevelNumber") == 2 ||

                PlayerPrefs.GetInt("LevelNumber") == 5 ||
                PlayerPrefs.GetInt("LevelNumber") == 6 ||
                PlayerPrefs.GetInt("LevelNumber") == 6 ||
                PlayerPrefs.GetInt("LevelNumber") == 8 ||
                PlayerPrefs.GetInt("LevelNumber") == 10)
            {
                Debug.Log("attach value of att2        " + PlayerPrefs.GetInt("atch2"));
                // The comparison works like the other stories: atch2 = 5 lets levels 1, 2 and 5
                // through but still gates 6, 8 and 10.
                if (PlayerPrefs.GetInt("atch2") < PlayerPrefs.GetInt("LevelNumber"))
                {
                    // Unlike the other two stories, this one subtracts one from the level to get
                    // the index, so level 1 shows attach3[0].
                    attach3[PlayerPrefs.GetInt("LevelNumber")-1].SetActive(true);
                    store.enabled = true;
                    level.enabled = false;
                    Debug.Log("++++++++++ story 1 inner +++++++");

                }
                else
                {
                    if (PlayerPrefs.GetInt("adsunlock") == 0)

                    {
                        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");

                    }
                    Invoke("sceneload", 1f);
                    loading.enabled = true;
                    Debug.Log("++++++++++ else condition +++++++");

                }
            }
            else
            {
                if (PlayerPrefs.GetInt("adsunlock") == 0)

                {
                    admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
                }

                Invoke("sceneload", 1f);
                loading.enabled = true;
            }
        }


    }


   





        /// <summary>
        /// Records the chosen level number in LevelCompletCounter and sends a custom analytics
        /// event named after the story and level, with the level as its only parameter.
        /// </summary>
        public void OnCheck_LevelAnalytics(int i)
    {
        PlayerPrefs.SetInt("LevelCompletCounter", i);
        // The story number is reduced by one in the name. Example: story 1 and level 3 give
        // "Start_0_Level_3", and story 3 with level 22 gives "Start_2_Level_22".
        string _eventName = "Start_" + (PlayerPrefs.GetInt("story") - 1) + "_Level_" + i;
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        // The parameter key is the literal "Level " including its trailing space, so dashboards
        // have to match that exact text.
        parameters.Add("Level ", i);

        Analytics.CustomEvent(_eventName, parameters);
    }




}
