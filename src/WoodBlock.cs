/*
 * Runs the level loop of a shape-sorting puzzle. It builds a random board of one to four places,
 * slides the board in, and hands out draggable pieces for one place at a time. When no unfinished
 * place is left, it plays the end animations, shows the win window and waits for the next-level
 * click to build another board. Control passes through tween finish callbacks and through messages
 * sent back by each place's WoodBlockItemController. CompletetLevel persists across boards and
 * drives the tutorial sizes, the fragment counts and ad timing.
 */
using UnityEngine;
using System.Collections.Generic;

public class WoodBlock : MonoBehaviour
{

    public GameObject WinWindow;

    public GameObject WoodBlock1Prefab;
    public GameObject WoodBlock2Prefab;
    public GameObject WoodBlock3Prefab;
    public GameObject WoodBlock4Prefab;

    public GameObject WoodBlockItemPlacePrefab;
    public GameObject MoveItemPrefab;

    /// <summary>
    /// Pools of shapes and colors not yet used on the board being built. createEnumHelper refills
    /// them with every enum value, and CreateWoodBlockItemPlaces removes each value it hands out,
    /// so no two places on a board share a shape or a color.
    /// </summary>
    public List<WoodBlockItemController.WBITypes> WBITypes_Helper = new List<WoodBlockItemController.WBITypes>();
    public List<WoodBlockItemController.WBIColors> WBIColors_Helper = new List<WoodBlockItemController.WBIColors>();

    /// <summary>
    /// Place markers found by tag after the board prefab is instantiated; one item is created under
    /// each marker.
    /// </summary>
    private GameObject[] WoodBlockItemPlaces;

    public int WoodBlockShapeCount;
    public GameObject WoodBlockObject;

    private TweenPosition WoodBlockTP;
    private TweenRotation WoodBlockTR;

    /// <summary>
    /// Number of boards finished this session. It is raised only in ShowLevelEndBanner, so while a
    /// board is being played it still holds the previous count.
    /// </summary>
    private int CompletetLevel = 0;
    /// <summary>
    /// Completed-level count at which ShowLoadedAd next requests an ad.
    /// </summary>
    int nextRandomAdvertising = 5;

    private float LevelTime = 0;
    private long GA_LongLevelTime = 0;
    private bool LevelStarted = false;

    public AudioClip[] MagicSounds;
    public AudioClip[] WhooshSounds;
    private AudioSource MSAS;
    /// <summary>
    /// Index of the next clip in MagicSounds. It is reset to 0 for each new board, so the sound
    /// sequence restarts.
    /// </summary>
    private int lastMagicSoundID = 0;

    /// <summary>
    /// Number of places on the current board, taken when it slides in; LevelFinished uses it to
    /// pick the whoosh clip.
    /// </summary>
    private int WhooshSoundsToPlay;

    void Awake()
    {
    }

    void Start()
    {
        nextRandomAdvertising = 5;
        CompletetLevel = 0;
        CreateRandomWoodBoard();
        lastMagicSoundID = 0;

        // Reuses an AudioSource already on this object or adds one. playMagicSound and
        // LevelFinished both play through it.
        if (gameObject.GetComponent<AudioSource>())
        {
            MSAS = gameObject.GetComponent<AudioSource>();
        } else
        {
            MSAS = gameObject.AddComponent<AudioSource>();
        }
        
    }

    void FixedUpdate()
    {
        if (LevelStarted)
        {
            // Adds a fixed 0.02 per physics step, scaled by Time.timeScale, so LevelTime reads in
            // seconds when the fixed timestep is 0.02. The long counter adds 20 per step.
            LevelTime += 0.02f * Time.timeScale;
            GA_LongLevelTime += 20;
        }
    }

    void ResetLevelTime()
    {
        LevelTime = 0;
        GA_LongLevelTime = 0;
    }

    void createEnumHelper()
    {
        // Replaces leftover lists instead of clearing them, then appends every enum value, giving
        // five shapes and four colors for each new board.
        if (WBITypes_Helper.Count > 0)
        {
            WBITypes_Helper = new List<WoodBlockItemController.WBITypes>();
        }
        if (WBIColors_Helper.Count > 0)
        {
            WBIColors_Helper = new List<WoodBlockItemController.WBIColors>();
        }

        foreach (WoodBlockItemController.WBITypes myWBIType in System.Enum.GetValues(typeof(WoodBlockItemController.WBITypes)))
        {
            WBITypes_Helper.Add(myWBIType);
        }


        foreach (WoodBlockItemController.WBIColors myWBIColor in System.Enum.GetValues(typeof(WoodBlockItemController.WBIColors)))
        {
            WBIColors_Helper.Add(myWBIColor);
        }
    }

    /// <summary>
    /// Destroys every object tagged WoodBlock1 to WoodBlock4. It runs after the win window is
    /// shown, once the finished board has slid off screen.
    /// </summary>
    void CleanOldWoodBlocks()
    {
        GameObject[] WoodBlock_removeOld1 = GameObject.FindGameObjectsWithTag("WoodBlock1");
        GameObject[] WoodBlock_removeOld2 = GameObject.FindGameObjectsWithTag("WoodBlock2");
        GameObject[] WoodBlock_removeOld3 = GameObject.FindGameObjectsWithTag("WoodBlock3");
        GameObject[] WoodBlock_removeOld4 = GameObject.FindGameObjectsWithTag("WoodBlock4");

        if (WoodBlock_removeOld1.Length > 0)
        {
            foreach (GameObject go1 in WoodBlock_removeOld1)
            {
                Destroy(go1);
            }
        }

        if (WoodBlock_removeOld2.Length > 0)
        {
            foreach (GameObject go2 in WoodBlock_removeOld2)
            {
                Destroy(go2);
            }
        }

        if (WoodBlock_removeOld3.Length > 0)
        {
            foreach (GameObject go3 in WoodBlock_removeOld3)
            {
                Destroy(go3);
            }
        }

        if (WoodBlock_removeOld4.Length > 0)
        {
            foreach (GameObject go4 in WoodBlock_removeOld4)
            {
                Destroy(go4);
            }
        }
    }

    /// <summary>
    /// Plays the clips in order as pieces land and stays on the last clip once the list runs out.
    /// With three clips, successive calls play indices 0, 1, 2, 2, 2 until a new board resets the
    /// index.
    /// </summary>
    public void playMagicSound()
    {
        MSAS.volume = 0.8f;
        if (lastMagicSoundID >= MagicSounds.Length)
        {
            lastMagicSoundID = MagicSounds.Length-1;
        }
        MSAS.PlayOneShot(MagicSounds[lastMagicSoundID]);
        lastMagicSoundID++;
    } 


    void CreateRandomWoodBoard()
    {
        lastMagicSoundID = 0;

        // Removes the previous win window, if any. DisableLevelWinWindow calls this method when
        // the window's slide-out tween ends.
        Destroy(GameObject.FindGameObjectWithTag("WinWindow"));

        createEnumHelper();

        // Weighted pick of the board size: sizes 1 and 2 each have one chance in seven, size 3 has
        // two chances and size 4 has three.
        int[] ShapeArray = new int[7] { 1, 2, 3, 4, 3, 4, 4 };

        WoodBlockShapeCount = ShapeArray[Random.Range(0, ShapeArray.Length)];

        // The first four boards ignore the random pick and grow by one place each: with
        // CompletetLevel 0, 1, 2, 3 the board has 1, 2, 3, 4 places. From CompletetLevel 4 on, the
        // weighted pick stands.
        int TutorialCount = CompletetLevel+1;
        if (TutorialCount <= 4)
        {
            if (TutorialCount == 0)
            {
                WoodBlockShapeCount = 1;
            } else
            {
                WoodBlockShapeCount = TutorialCount;
            }
        }


        // The board prefab is created far off screen at x -2000. MoveWoodBlockToLevel later
        // reparents it and tweens it into view.
        switch (WoodBlockShapeCount)
        {
            case 1: WoodBlockObject = Instantiate(WoodBlock1Prefab, new Vector3(-2000, 200, 0), Quaternion.identity) as GameObject; break;
            case 2: WoodBlockObject = Instantiate(WoodBlock2Prefab, new Vector3(-2000, 200, 0), Quaternion.identity) as GameObject; break;
            case 3: WoodBlockObject = Instantiate(WoodBlock3Prefab, new Vector3(-2000, 200, 0), Quaternion.identity) as GameObject; break;
            case 4: WoodBlockObject = Instantiate(WoodBlock4Prefab, new Vector3(-2000, 200, 0), Quaternion.identity) as GameObject; break;
        }

        if (WoodBlockObject != null)
        {
            CreateWoodBlockItemPlaces();
        } else
        {
            Debug.Log("WoodBlockObject not found!");
        }
    }

    void MoveWoodBlockToLevel()
    {
        // Counts the item places before any are filled; this count later selects the whoosh clip.
        GameObject[] go_WoodBlockItem = GameObject.FindGameObjectsWithTag("WoodBlockItem");
        WhooshSoundsToPlay = go_WoodBlockItem.Length;

        if (WoodBlockObject != null)
        {
            // Restarts the level clock here, so the time shown on the win window includes the
            // slide-in as well as play.
            ResetLevelTime();
            LevelStarted = true;
            WoodBlockObject.name = "WoodBlock"+WoodBlockShapeCount;
            // Parenting under LevelPanel puts the board in the UI space where the tween
            // coordinates below apply. Local scale is reset because assigning a parent keeps world
            // scale and can change local scale.
            WoodBlockObject.transform.parent = GameObject.FindGameObjectWithTag("LevelPanel").transform;
            WoodBlockObject.transform.localScale = new Vector3(1, 1, 1);

            WoodBlockTP = WoodBlockObject.AddComponent<TweenPosition>();
            WoodBlockTP.from = new Vector3(1200, -200, 0);
            WoodBlockTP.to = new Vector3(0, 160, 0);
            WoodBlockTP.duration = 1f;
            // WoodBlockPositioned runs when the one-second slide-in finishes, so the first pieces
            // appear only after the board has arrived.
            WoodBlockTP.AddOnFinished(new EventDelegate.Callback(this.WoodBlockPositioned));

            WoodBlockTR = WoodBlockObject.AddComponent<TweenRotation>();
            WoodBlockTR.from = new Vector3(0, 60, -60);
            WoodBlockTR.to = new Vector3(0, 0, 0);
            WoodBlockTR.duration = 1f;
        }
        else
        {
            Debug.Log("WoodBlockObject not found!");
        }
    }

    void WoodBlockPositioned()
    {
        // Discards the entry TweenPosition, so the exit tween added in
        // MoveFinischedWoodBlockToLeft is the only position tween on the board.
        Destroy(WoodBlockTP);
        //destroy tween component

        createMoveItem();
    }

    /// <summary>
    /// Called once after the board arrives, and again by message from WoodBlockItemController each
    /// time a place is completed. It reactivates the spawn points, then searches for places still
    /// tagged WoodBlockItem. Completed places are retagged Finished, so an empty result ends the
    /// level; otherwise one remaining place is chosen at random and gets its pieces.
    /// </summary>
    void createMoveItem()
    {
        GameObject[] go_MoveItemSpawnPoints = GameObject.FindGameObjectsWithTag("MoveItemSpawnPoint");
        if (go_MoveItemSpawnPoints.Length > 0)
        {
            foreach (GameObject go in go_MoveItemSpawnPoints)
            {
                go.GetComponent<SpawnPointController>().setStatus(true);
            }
        }

        GameObject[] go_WoodBlockItem = GameObject.FindGameObjectsWithTag("WoodBlockItem");
        if (go_WoodBlockItem.Length > 0)
        {
            int RandomWBIAry = Random.Range(0, go_WoodBlockItem.Length);
            if (go_WoodBlockItem[RandomWBIAry].gameObject.GetComponent<WoodBlockItemController>())
            {
                WoodBlockItemController WBIC = go_WoodBlockItem[RandomWBIAry].gameObject.GetComponent<WoodBlockItemController>();

                // Spawns pieces only while this place still has missing fragments, one draggable
                // piece per fragment.
                if (WBIC.WoodBlockItemFragmentPartsInserted < WBIC.WoodBlockItemFragmentParts)
                {
                    if (WBIC.getWBIFragmentParts() > 1)
                    {
                        // Fragments are numbered from 1, matching the slot index plus one that the
                        // place uses to record them. A place split in three yields MoveItem_3_1,
                        // MoveItem_3_2 and MoveItem_3_3.
                        for (int i = 1; i <= WBIC.getWBIFragmentParts(); i++)
                        {
                            GameObject go_MoveItem = Instantiate(MoveItemPrefab, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                            go_MoveItem.name = "MoveItem_" + WBIC.getWBIFragmentParts() + "_"+ i;
                            go_MoveItem.transform.parent = GameObject.FindGameObjectWithTag("LevelPanel").transform;
                            go_MoveItem.transform.localScale = new Vector3(1, 1, 1);
                            go_MoveItem.transform.localPosition = new Vector3(0, 0, 0);
                            MoveItemController MIC = go_MoveItem.GetComponent<MoveItemController>();
                            MIC.setMIType(WBIC.getWBIType());
                            MIC.setMIColor(WBIC.getWBIColor());
                            MIC.setMITotalFragmentPart(WBIC.getWBIFragmentParts());
                            MIC.setMIFragmentPart(i);
                            MIC.GenerateMoveItem();
                        }
                    }
                    else
                    {
                        // A whole piece is fragment 1 of 1; in this branch the fragment count is
                        // at most 1, so that value is passed as the fragment number.
                        GameObject go_MoveItem = Instantiate(MoveItemPrefab, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        go_MoveItem.name = "MoveItem_1";
                        go_MoveItem.transform.parent = GameObject.FindGameObjectWithTag("LevelPanel").transform;
                        go_MoveItem.transform.localScale = new Vector3(1, 1, 1);
                        go_MoveItem.transform.localPosition = new Vector3(0, 0, 0);
                        MoveItemController MIC = go_MoveItem.GetComponent<MoveItemController>();
                        MIC.setMIType(WBIC.getWBIType());
                        MIC.setMIColor(WBIC.getWBIColor());
                        MIC.setMIFragmentPart(WBIC.getWBIFragmentParts());
                        MIC.setMITotalFragmentPart(1);
                        MIC.GenerateMoveItem();
                    }
                }
            }

			
		} else
		{
            // No unfinished place remains, so the board is complete.
            LevelFinished();
           
        }
    }

    GameObject getRightWoodBlockItem(string WoodBlockShapeName)
	{
		GameObject go = null;

		switch (WoodBlockShapeName)
		{
		case("WoodBlockItemFullShapeCircleBlue") :
								
								break;
		
		}

		return go;
	}

    void LevelFinished()
    {
		// Starts the win sequence by lighting the board's WoodBlockLight child and enabling its
		// existing TweenPosition. When that tween ends, control continues to
		// MoveFinischedWoodBlockToLeft.
		GameObject go_light = WoodBlockObject.transform.Find("WoodBlockLight").gameObject;
        if (go_light)
        {
			go_light.GetComponent<Light>().enabled = true;
            TweenPosition WoodBlockLightTP= go_light.GetComponent<TweenPosition>();
            WoodBlockLightTP.enabled = true;
            WoodBlockLightTP.AddOnFinished(new EventDelegate.Callback(LevelFinishedAnimationEnd));

            // Picks the whoosh clip by board size, so WhooshSounds needs at least as many clips as
            // places; with three places it plays WhooshSounds[2]. Zeroing the count afterwards
            // means the clip plays only once.
            if (WhooshSoundsToPlay > 0 && WhooshSounds.Length > 0)
            {
                MSAS.PlayOneShot(WhooshSounds[WhooshSoundsToPlay - 1]);
            }
            WhooshSoundsToPlay = 0;
        }
    }

    void LevelFinishedAnimationEnd()
    {
        MoveFinischedWoodBlockToLeft();
    }


    void ShowLevelEndBanner()
    {
        // Stops the clock and counts the board before any label is filled, so the level label
        // shows the new total, for example 3 after the third board.
        LevelStarted = false;
        CompletetLevel++;

        GameObject go = Instantiate(WinWindow, new Vector3(0,0,0), Quaternion.identity) as GameObject;
        go.transform.parent = GameObject.FindGameObjectWithTag("GamePanel").transform;
        go.transform.localScale = new Vector3(1, 1, 1);
        go.name = "WinWindow";
        go.tag = "WinWindow";

        GameObject.FindGameObjectWithTag("CompleteTime").GetComponent<UILabel>().text = getLevelCompleteTime();
        GameObject.FindGameObjectWithTag("CompleteTimeShadow").GetComponent<UILabel>().text = getLevelCompleteTime(); 
        GameObject.FindGameObjectWithTag("CompletetLevel").GetComponent<UILabel>().text = CompletetLevel.ToString();

        // The next-level button gets a fresh UIButton each time the banner appears, and
        // DisableLevelWinWindow destroys that button after the first click.
        UIButton btnNextLevel = GameObject.FindGameObjectWithTag("NextLevelButton").AddComponent<UIButton>();
        EventDelegate.Add(btnNextLevel.onClick, this.DisableLevelWinWindow);

        // Signed-in players are saved at once and the save button is hidden. Other players get a
        // clickable save button. The analytics view name ends in _C only for signed-in players.
        if (GooglePlayServicesController.isUserConnected())
        {
            GameObject.FindGameObjectWithTag("SaveHighscoreButton").SetActive(false);
            GooglePlayServicesController.SaveUserScoreAndAchievementsInBackground(CompletetLevel);

            SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("CFS_LevelFinished_" + CompletetLevel.ToString()+"_C");
        }
        else {
            UIButton btnSaveHighscore = GameObject.FindGameObjectWithTag("SaveHighscoreButton").AddComponent<UIButton>();
            EventDelegate.Add(btnSaveHighscore.onClick, this.SaveUserScoreAndAchievements);
            SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("CFS_LevelFinished_" + CompletetLevel.ToString());
        }
    }

    /// <summary>
    /// Shrinks and spins the save button away over half a second. The save itself runs in
    /// removeSaveHighscoreButton when the scale tween ends.
    /// </summary>
    void SaveUserScoreAndAchievements()
    {
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Statistics", "SaveUserScore", "Clicked");

        GameObject go_save_highscore_button = GameObject.FindGameObjectWithTag("SaveHighscoreButton");
        TweenScale SaveHighscoreButonTS = go_save_highscore_button.AddComponent<TweenScale>();
        SaveHighscoreButonTS.from = new Vector3(1, 1, 1);
        SaveHighscoreButonTS.to = new Vector3(0, 0, 0);
        SaveHighscoreButonTS.duration = .5f;
        SaveHighscoreButonTS.animationCurve = AnimationCurve.EaseInOut(0.1f, -.25f, 1f, 1f);

        SaveHighscoreButonTS.AddOnFinished(new EventDelegate.Callback(this.removeSaveHighscoreButton));

        TweenRotation SaveHighscoreButonTR = go_save_highscore_button.AddComponent<TweenRotation>();
        SaveHighscoreButonTR.from = new Vector3(0, 0, 0);
        SaveHighscoreButonTR.to = new Vector3(0, 0, -1 * 360);
        SaveHighscoreButonTR.duration = .5f;
    }

    void removeSaveHighscoreButton()
    {
        Destroy(GameObject.FindGameObjectWithTag("SaveHighscoreButton"));

        GooglePlayServicesController.SaveUserScoreAndAchievementsInBackground(CompletetLevel);
    }

    void ShowLoadedAd()
    {
        // From five finished boards on, shows an ad whenever the count reaches the threshold, then
        // moves the threshold 3 to 5 boards further. For example, at 5 an ad shows and the next
        // comes at 8, 9 or 10.
        if (CompletetLevel >= 5)
        {
            if (CompletetLevel >= nextRandomAdvertising)
            {
                nextRandomAdvertising += Random.Range(3, 6);

                if (GameObject.FindGameObjectWithTag("AdvertisingControllerObject"))
                {
                    GameObject.FindGameObjectWithTag("AdvertisingControllerObject").SendMessage("ShowAdvertising");
                }
            }

        }
    }

    /// <summary>
    /// Formats LevelTime as zero-padded minutes and seconds, dropping fractions: 75.4 gives 01:15,
    /// and 605 gives 10:05.
    /// </summary>
    string getLevelCompleteTime()
    {
        int minutes = (int)(LevelTime / 60);
        int seconds = (int)(LevelTime % 60);

        string levelcompletetime;
        if (minutes < 10)
        {
            levelcompletetime = "0" + minutes.ToString() + ":";
        }
        else
        {
            levelcompletetime = minutes.ToString() + ":";
        }

        if (seconds < 10)
        {
            levelcompletetime += "0" + seconds.ToString();
        }
        else
        {
            levelcompletetime += seconds.ToString();
        }

        return levelcompletetime;
    }

    void DisableLevelWinWindow()
    {
        // Removing the button component also drops its onClick hook, so repeated clicks during the
        // exit animation cannot queue more boards.
        Destroy(GameObject.FindGameObjectWithTag("NextLevelButton").GetComponent<UIButton>());

        GameObject go = GameObject.FindGameObjectWithTag("WinWindow");
        TweenPosition TP = go.AddComponent<TweenPosition>();
        TP.from = new Vector3(0, 100, 0);
        TP.to = new Vector3(0, 1000, 0);
        TP.duration = 1f;
        // After a one-second delay the window rises out of view. Only when that finishes is the
        // next board built, and building it destroys this window.
        TP.delay = 1 ;
        TP.AddOnFinished(new EventDelegate.Callback(this.CreateRandomWoodBoard));


        TweenScale NextLevelButonTS = GameObject.FindGameObjectWithTag("NextLevelButton").AddComponent<TweenScale>();
        NextLevelButonTS.from = new Vector3(1, 1, 1);
        NextLevelButonTS.to = new Vector3(0, 0, 0);
        NextLevelButonTS.duration = 1f;
        NextLevelButonTS.animationCurve = AnimationCurve.EaseInOut(0.1f, -.25f, 1f, 1f);

        if (GameObject.FindGameObjectWithTag("SaveHighscoreButton"))
        {
            TweenScale SaveHighscoreButonTS = GameObject.FindGameObjectWithTag("SaveHighscoreButton").AddComponent<TweenScale>();
            SaveHighscoreButonTS.from = new Vector3(1, 1, 1);
            SaveHighscoreButonTS.to = new Vector3(0, 0, 0);
            SaveHighscoreButonTS.duration = 1f;
            SaveHighscoreButonTS.animationCurve = AnimationCurve.EaseInOut(0.1f, 0, 1f, 1f);
        }

        // The level label slides down 0.55 seconds after the click, while the buttons shrink.
        TweenPosition CompletetLevelTP = GameObject.FindGameObjectWithTag("CompletetLevel").AddComponent<TweenPosition>();
        CompletetLevelTP.from = new Vector3(0, -442, 0);
        CompletetLevelTP.to = new Vector3(0, -2000, 0);
        CompletetLevelTP.duration = 1f;
        CompletetLevelTP.delay = .55f;
    }

    void DestroyFinischedBoard()
    {
        // Shows the banner before removing the old board objects; both run at the end of the
        // board's exit tween.
        ShowLevelEndBanner();
        CleanOldWoodBlocks();
    }

    void MoveFinischedWoodBlockToLeft()
    {
        if (WinWindow.GetComponent<TweenScale>())
        {
            Destroy(WinWindow.GetComponent<TweenScale>());
        }

        if (WoodBlockObject != null)
        {
            WoodBlockTP = WoodBlockObject.AddComponent<TweenPosition>();
            WoodBlockTP.from = new Vector3(0, 160, 0);
            WoodBlockTP.to = new Vector3(-1200, -200, 0);
            WoodBlockTP.duration = 1f;
            // The exit slide mirrors the entry, ending at x -1200, and its end leads to
            // DestroyFinischedBoard.
            WoodBlockTP.AddOnFinished(new EventDelegate.Callback(this.DestroyFinischedBoard));


            WoodBlockTR = WoodBlockObject.AddComponent<TweenRotation>();
            WoodBlockTR.from = new Vector3(0, 0, 0);
            WoodBlockTR.to = new Vector3(0, -60, 60);
            WoodBlockTR.duration = 1f;
            WoodBlockTR.animationCurve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);

        }
        else
        {
            Debug.Log("WoodBlockObject not found!");
        }
    }



    void CreateWoodBlockItemPlaces()
    {
        // Fills each WoodBlockItemPlace marker with an item that takes a distinct shape and color
        // from the helper pools, then slides the board in.
        WoodBlockItemPlaces = GameObject.FindGameObjectsWithTag("WoodBlockItemPlace");

        if (WoodBlockItemPlaces.Length > 0)
        {

            // Diagnostic output when more markers are found than there are colors, listing the
            // marker names.
            if (WoodBlockItemPlaces.Length > 4)
            {
                Debug.Log("WoodBlockItemPlaces.Length: " + WoodBlockItemPlaces.Length);

                foreach (GameObject gwp in WoodBlockItemPlaces)
                {
                    Debug.Log("WoodBlockItemPlaces.Length: " + gwp.name);
                }

            }

            for (int i = 0; i < WoodBlockItemPlaces.Length; i++)
            {
                GameObject go = Instantiate(WoodBlockItemPlacePrefab, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                go.name = "WoodBlockItem_" + i;
                go.transform.parent = WoodBlockItemPlaces[i].transform;
                go.transform.localScale = new Vector3(1, 1, 1);
                go.transform.localPosition = new Vector3(0, 0, 0);

                WoodBlockItemController wbic = go.AddComponent<WoodBlockItemController>();

				WoodBlockItemController.WBITypes setWBIType = WBITypes_Helper [Random.Range (0, WBITypes_Helper.Count)];
				wbic.setWBIType(setWBIType);
				WBITypes_Helper.Remove (setWBIType);

				WoodBlockItemController.WBIColors setWBIColor = WBIColors_Helper [Random.Range (0, WBIColors_Helper.Count)];
				wbic.setWBIColor (setWBIColor);
				WBIColors_Helper.Remove (setWBIColor);

                // Boards before the fifth use whole pieces. Later boards set fragment counts by
                // shape: Rectangle and Triangle get 1 or 2, Polygon gets 1 to 3, Circle gets 1, 2
                // or 4 because a drawn 3 becomes 4, and Square gets 1 to 4.
                int RandomInt = 1;
                if (CompletetLevel < 4)
				{
                    RandomInt = 1;
                }
                else
                {
                    RandomInt = Random.Range(1, 5);

                    if (setWBIType == WoodBlockItemController.WBITypes.Rectangle 
                        || setWBIType == WoodBlockItemController.WBITypes.Triangle)
                    {
                        RandomInt = Random.Range(1, 3);
                    }
                    else if (setWBIType == WoodBlockItemController.WBITypes.Polygon)
                    {
                        RandomInt = Random.Range(1, 4);
                    }
                    else
                    {
                        if (setWBIType == WoodBlockItemController.WBITypes.Circle && RandomInt == 3)
						{
                            RandomInt = 4;
                        }
                    }
				}
				wbic.setWBIFragmentParts(RandomInt);
				wbic.GenerateWBItem ();
			}

            // The board moves in only after every place has its item.
            MoveWoodBlockToLevel();
        } else
        {
            Debug.Log("Error WoodBlockItemPlacesCount: " + WoodBlockItemPlaces.Length);
        }
    }
}
