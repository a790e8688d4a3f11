/*
 * Mirrors the player's saved progress from PlayerPrefs into public int fields, derives crystal
 * totals from it, writes those totals and two counters into UIManager text fields, and reports
 * results through Unity's Social API. RefreshSaveData is the hub: it reads every key, sums
 * per-level values into per-world and overall totals, refreshes the live and tobox counters, then
 * reports a leaderboard score and achievements. Every mutator writes its new value to PlayerPrefs
 * before calling the matching Refresh method, and that Refresh rereads or resets the stored key,
 * so PlayerPrefs holds the value that lasts. UIManager.Instance must exist before any refresh
 * runs.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class SaveManager : Singleton<SaveManager>
{
    //Save and Load Data
    public int isTutorial;

    /// <summary>
    /// Story completion flags, set to 1 by the matching FinishStory method and loaded from keys
    /// isStory1 to isStory4 with 0 as default.
    /// </summary>
    public int isStory1;
    public int isStory2;
    public int isStory3;
    public int isStory4;

    private GameObject lastPortal;
    /// <summary>
    /// Live counter persisted under key live and shown in LiveBoxValueUI; it is held at 5 until
    /// isTutorial is above 0, see RefreshBabolLive.
    /// </summary>
    public int babolLive;
    /// <summary>
    /// Tobox counter persisted under key tobox and shown in toboxValueUI, with the same tutorial
    /// rule as babolLive.
    /// </summary>
    public int toboxFruit;

    /// <summary>
    /// Overall totals rebuilt on every RefreshSaveData; green, red and blue sum levels 1 to 20, and
    /// yellow sums the four boss flags.
    /// </summary>
    public int greenCrystalTotal;
    public int redCrystalTotal;
    public int blueCrystalTotal;
    public int yellowCrystalTotal;


    /// <summary>
    /// Per-world sums: world 1 covers levels 1 to 5, world 2 levels 6 to 10, world 3 levels 11 to
    /// 15 and world 4 levels 16 to 20.
    /// </summary>
    [Header("CountCrystalPerWorld")]
    public int world1GreenCrystal;
    public int world1RedCrystal;
    public int world1BlueCrystal;

    public int world2GreenCrystal;
    public int world2RedCrystal;
    public int world2BlueCrystal;

    public int world3GreenCrystal;
    public int world3RedCrystal;
    public int world3BlueCrystal;

    public int world4GreenCrystal;
    public int world4RedCrystal;
    public int world4BlueCrystal;

    /// <summary>
    /// Boss flags loaded from keys levelBoss1 to levelBoss4; CheckAchievement treats exactly 1 as
    /// cleared, and each flag adds its value to yellowCrystalTotal.
    /// </summary>
    [Header("Boss Stage")]
    public int savedLevelBoss1;
    public int savedLevelBoss2;
    public int savedLevelBoss3;
    public int savedLevelBoss4;

    /// <summary>
    /// Per-level values loaded from keys Level1Green to Level25Green; only levels 1 to 20 feed the
    /// totals and per-world sums.
    /// </summary>
    [Header("Green Box(Screet Item)")]
    public int savedLevel1Green;
    public int savedLevel2Green;
    public int savedLevel3Green;
    public int savedLevel4Green;
    public int savedLevel5Green;
    public int savedLevel6Green;
    public int savedLevel7Green;
    public int savedLevel8Green;
    public int savedLevel9Green;
    public int savedLevel10Green;
    public int savedLevel11Green;
    public int savedLevel12Green;
    public int savedLevel13Green;
    public int savedLevel14Green;
    public int savedLevel15Green;
    public int savedLevel16Green;
    public int savedLevel17Green;
    public int savedLevel18Green;
    public int savedLevel19Green;
    public int savedLevel20Green;
    public int savedLevel21Green;
    public int savedLevel22Green;
    public int savedLevel23Green;
    public int savedLevel24Green;
    public int savedLevel25Green;



    /// <summary>
    /// Loaded from keys Level1Blue to Level25Blue; as with green, only levels 1 to 20 are summed.
    /// </summary>
    [Header("Blue Box(Screet Item)")]
    public int savedLevel1Blue;
    public int savedLevel2Blue;
    public int savedLevel3Blue;
    public int savedLevel4Blue;
    public int savedLevel5Blue;
    public int savedLevel6Blue;
    public int savedLevel7Blue;
    public int savedLevel8Blue;
    public int savedLevel9Blue;
    public int savedLevel10Blue;
    public int savedLevel11Blue;
    public int savedLevel12Blue;
    public int savedLevel13Blue;
    public int savedLevel14Blue;
    public int savedLevel15Blue;
    public int savedLevel16Blue;
    public int savedLevel17Blue;
    public int savedLevel18Blue;
    public int savedLevel19Blue;
    public int savedLevel20Blue;
    public int savedLevel21Blue;
    public int savedLevel22Blue;
    public int savedLevel23Blue;
    public int savedLevel24Blue;
    public int savedLevel25Blue;

    /// <summary>
    /// Loaded from keys Level1Red to Level25Red; only levels 1 to 20 are summed.
    /// </summary>
    [Header("Red Box(Screet Item)")]
    public int savedLevel1Red;
    public int savedLevel2Red;
    public int savedLevel3Red;
    public int savedLevel4Red;
    public int savedLevel5Red;
    public int savedLevel6Red;
    public int savedLevel7Red;
    public int savedLevel8Red;
    public int savedLevel9Red;
    public int savedLevel10Red;
    public int savedLevel11Red;
    public int savedLevel12Red;
    public int savedLevel13Red;
    public int savedLevel14Red;
    public int savedLevel15Red;
    public int savedLevel16Red;
    public int savedLevel17Red;
    public int savedLevel18Red;
    public int savedLevel19Red;
    public int savedLevel20Red;
    public int savedLevel21Red;
    public int savedLevel22Red;
    public int savedLevel23Red;
    public int savedLevel24Red;
    public int savedLevel25Red;


    /// <summary>
    /// Loads all saved progress and redraws the counters by running one full RefreshSaveData.
    /// </summary>
    public void StartGame()
    {

        RefreshSaveData();

    }
    /// <summary>
    /// Order matters here: isTutorial is loaded first because RefreshBabolLive and
    /// RefreshToboxFruit branch on it, and those two run before CheckAchievement so its 99 checks
    /// see current counters. Each call resends the leaderboard score and every achievement already
    /// reached.
    /// </summary>
    public void RefreshSaveData()
    {
        //Save Data
        isTutorial = PlayerPrefs.GetInt("isTutorial", 0);
        isStory1 = PlayerPrefs.GetInt("isStory1", 0);
        isStory2 = PlayerPrefs.GetInt("isStory2", 0);
        isStory3 = PlayerPrefs.GetInt("isStory3", 0);
        isStory4 = PlayerPrefs.GetInt("isStory4", 0);

        savedLevelBoss1 = PlayerPrefs.GetInt("levelBoss1", 0);
        savedLevelBoss2 = PlayerPrefs.GetInt("levelBoss2", 0);
        savedLevelBoss3 = PlayerPrefs.GetInt("levelBoss3", 0);
        savedLevelBoss4 = PlayerPrefs.GetInt("levelBoss4", 0);

        savedLevel1Green = PlayerPrefs.GetInt("Level1Green", 0);
        savedLevel2Green = PlayerPrefs.GetInt("Level2Green", 0);
        savedLevel3Green = PlayerPrefs.GetInt("Level3Green", 0);
        savedLevel4Green = PlayerPrefs.GetInt("Level4Green", 0);
        savedLevel5Green = PlayerPrefs.GetInt("Level5Green", 0);
        savedLevel6Green = PlayerPrefs.GetInt("Level6Green", 0);
        savedLevel7Green = PlayerPrefs.GetInt("Level7Green", 0);
        savedLevel8Green = PlayerPrefs.GetInt("Level8Green", 0);
        savedLevel9Green = PlayerPrefs.GetInt("Level9Green", 0);
        savedLevel10Green = PlayerPrefs.GetInt("Level10Green", 0);
        savedLevel11Green = PlayerPrefs.GetInt("Level11Green", 0);
        savedLevel12Green = PlayerPrefs.GetInt("Level12Green", 0);
        savedLevel13Green = PlayerPrefs.GetInt("Level13Green", 0);
        savedLevel14Green = PlayerPrefs.GetInt("Level14Green", 0);
        savedLevel15Green = PlayerPrefs.GetInt("Level15Green", 0);
        savedLevel16Green = PlayerPrefs.GetInt("Level16Green", 0);
        savedLevel17Green = PlayerPrefs.GetInt("Level17Green", 0);
        savedLevel18Green = PlayerPrefs.GetInt("Level18Green", 0);
        savedLevel19Green = PlayerPrefs.GetInt("Level19Green", 0);
        savedLevel20Green = PlayerPrefs.GetInt("Level20Green", 0);
        savedLevel21Green = PlayerPrefs.GetInt("Level21Green", 0);
        savedLevel22Green = PlayerPrefs.GetInt("Level22Green", 0);
        savedLevel23Green = PlayerPrefs.GetInt("Level23Green", 0);
        savedLevel24Green = PlayerPrefs.GetInt("Level24Green", 0);
        savedLevel25Green = PlayerPrefs.GetInt("Level25Green", 0);


        savedLevel1Blue = PlayerPrefs.GetInt("Level1Blue", 0);
        savedLevel2Blue = PlayerPrefs.GetInt("Level2Blue", 0);
        savedLevel3Blue = PlayerPrefs.GetInt("Level3Blue", 0);
        savedLevel4Blue = PlayerPrefs.GetInt("Level4Blue", 0);
        savedLevel5Blue = PlayerPrefs.GetInt("Level5Blue", 0);
        savedLevel6Blue = PlayerPrefs.GetInt("Level6Blue", 0);
        savedLevel7Blue = PlayerPrefs.GetInt("Level7Blue", 0);
        savedLevel8Blue = PlayerPrefs.GetInt("Level8Blue", 0);
        savedLevel9Blue = PlayerPrefs.GetInt("Level9Blue", 0);
        savedLevel10Blue = PlayerPrefs.GetInt("Level10Blue", 0);
        savedLevel11Blue = PlayerPrefs.GetInt("Level11Blue", 0);
        savedLevel12Blue = PlayerPrefs.GetInt("Level12Blue", 0);
        savedLevel13Blue = PlayerPrefs.GetInt("Level13Blue", 0);
        savedLevel14Blue = PlayerPrefs.GetInt("Level14Blue", 0);
        savedLevel15Blue = PlayerPrefs.GetInt("Level15Blue", 0);
        savedLevel16Blue = PlayerPrefs.GetInt("Level16Blue", 0);
        savedLevel17Blue = PlayerPrefs.GetInt("Level17Blue", 0);
        savedLevel18Blue = PlayerPrefs.GetInt("Level18Blue", 0);
        savedLevel19Blue = PlayerPrefs.GetInt("Level19Blue", 0);
        savedLevel20Blue = PlayerPrefs.GetInt("Level20Blue", 0);
        savedLevel21Blue = PlayerPrefs.GetInt("Level21Blue", 0);
        savedLevel22Blue = PlayerPrefs.GetInt("Level22Blue", 0);
        savedLevel23Blue = PlayerPrefs.GetInt("Level23Blue", 0);
        savedLevel24Blue = PlayerPrefs.GetInt("Level24Blue", 0);
        savedLevel25Blue = PlayerPrefs.GetInt("Level25Blue", 0);

        savedLevel1Red = PlayerPrefs.GetInt("Level1Red", 0);
        savedLevel2Red = PlayerPrefs.GetInt("Level2Red", 0);
        savedLevel3Red = PlayerPrefs.GetInt("Level3Red", 0);
        savedLevel4Red = PlayerPrefs.GetInt("Level4Red", 0);
        savedLevel5Red = PlayerPrefs.GetInt("Level5Red", 0);
        savedLevel6Red = PlayerPrefs.GetInt("Level6Red", 0);
        savedLevel7Red = PlayerPrefs.GetInt("Level7Red", 0);
        savedLevel8Red = PlayerPrefs.GetInt("Level8Red", 0);
        savedLevel9Red = PlayerPrefs.GetInt("Level9Red", 0);
        savedLevel10Red = PlayerPrefs.GetInt("Level10Red", 0);
        savedLevel11Red = PlayerPrefs.GetInt("Level11Red", 0);
        savedLevel12Red = PlayerPrefs.GetInt("Level12Red", 0);
        savedLevel13Red = PlayerPrefs.GetInt("Level13Red", 0);
        savedLevel14Red = PlayerPrefs.GetInt("Level14Red", 0);
        savedLevel15Red = PlayerPrefs.GetInt("Level15Red", 0);
        savedLevel16Red = PlayerPrefs.GetInt("Level16Red", 0);
        savedLevel17Red = PlayerPrefs.GetInt("Level17Red", 0);
        savedLevel18Red = PlayerPrefs.GetInt("Level18Red", 0);
        savedLevel19Red = PlayerPrefs.GetInt("Level19Red", 0);
        savedLevel20Red = PlayerPrefs.GetInt("Level20Red", 0);
        savedLevel21Red = PlayerPrefs.GetInt("Level21Red", 0);
        savedLevel22Red = PlayerPrefs.GetInt("Level22Red", 0);
        savedLevel23Red = PlayerPrefs.GetInt("Level23Red", 0);
        savedLevel24Red = PlayerPrefs.GetInt("Level24Red", 0);
        savedLevel25Red = PlayerPrefs.GetInt("Level25Red", 0);


        // Values are added as stored, so a level key holding 2 counts twice; keys for levels 21 to
        // 25 are loaded but not added here.
        greenCrystalTotal = savedLevel1Green + savedLevel2Green + savedLevel3Green + savedLevel4Green + savedLevel5Green +
                            savedLevel6Green + savedLevel7Green + savedLevel8Green + savedLevel9Green + savedLevel10Green +
                            savedLevel11Green + savedLevel12Green + savedLevel13Green + savedLevel14Green + savedLevel15Green +
                            savedLevel16Green + savedLevel17Green + savedLevel18Green + savedLevel19Green + savedLevel20Green;

        blueCrystalTotal = savedLevel1Blue  + savedLevel2Blue  + savedLevel3Blue  + savedLevel4Blue  + savedLevel5Blue +
                           savedLevel6Blue  + savedLevel7Blue  + savedLevel8Blue  + savedLevel9Blue  + savedLevel10Blue +
                           savedLevel11Blue + savedLevel12Blue + savedLevel13Blue + savedLevel14Blue + savedLevel15Blue +
                           savedLevel16Blue + savedLevel17Blue + savedLevel18Blue + savedLevel19Blue + savedLevel20Blue;

        redCrystalTotal = savedLevel1Red + savedLevel2Red + savedLevel3Red + savedLevel4Red + savedLevel5Red +
                          savedLevel6Red + savedLevel7Red + savedLevel8Red + savedLevel9Red + savedLevel10Red +
                          savedLevel11Red + savedLevel12Red + savedLevel13Red + savedLevel14Red + savedLevel15Red +
                          savedLevel16Red + savedLevel17Red + savedLevel18Red + savedLevel19Red + savedLevel20Red;

        // Each boss flag adds its stored value, so with bosses 1 and 3 at 1 and the rest at 0 the
        // yellow total is 2.
        yellowCrystalTotal = savedLevelBoss1 + savedLevelBoss2 + savedLevelBoss3 + savedLevelBoss4;

        //Update Level per World
        world1GreenCrystal = savedLevel1Green + savedLevel2Green + savedLevel3Green + savedLevel4Green + savedLevel5Green;
        // Example: with Level3Green and Level8Green at 1 and all others at 0, world1GreenCrystal
        // is 1, world2GreenCrystal is 1 and greenCrystalTotal is 2.
        world2GreenCrystal = savedLevel6Green + savedLevel7Green + savedLevel8Green + savedLevel9Green + savedLevel10Green;
        world3GreenCrystal = savedLevel11Green + savedLevel12Green + savedLevel13Green + savedLevel14Green + savedLevel15Green;
        world4GreenCrystal = savedLevel16Green + savedLevel17Green + savedLevel18Green + savedLevel19Green + savedLevel20Green;


        world1BlueCrystal = savedLevel1Blue + savedLevel2Blue + savedLevel3Blue + savedLevel4Blue + savedLevel5Blue;
        world2BlueCrystal = savedLevel6Blue + savedLevel7Blue + savedLevel8Blue + savedLevel9Blue + savedLevel10Blue;
        world3BlueCrystal = savedLevel11Blue + savedLevel12Blue + savedLevel13Blue + savedLevel14Blue + savedLevel15Blue;
        world4BlueCrystal = savedLevel16Blue + savedLevel17Blue + savedLevel18Blue + savedLevel19Blue + savedLevel20Blue;

        world1RedCrystal = savedLevel1Red + savedLevel2Red + savedLevel3Red + savedLevel4Red + savedLevel5Red;
        world2RedCrystal = savedLevel6Red + savedLevel7Red + savedLevel8Red + savedLevel9Red + savedLevel10Red;
        world3RedCrystal = savedLevel11Red + savedLevel12Red + savedLevel13Red + savedLevel14Red + savedLevel15Red;
        world4RedCrystal = savedLevel16Red + savedLevel17Red + savedLevel18Red + savedLevel19Red + savedLevel20Red;

        // These run after isTutorial is loaded above; each also writes its counter into the UI.
        RefreshBabolLive();
        RefreshToboxFruit();

        //Update Hold Crystal
        UIManager.Instance.greenTotal.text = (greenCrystalTotal + " / 20");
        // Totals display over a fixed maximum, e.g. 7 green shows as "7 / 20" and 3 bosses as "3 /
        // 4".
        UIManager.Instance.redTotal.text = (redCrystalTotal + " / 20");
        UIManager.Instance.blueTotal.text = (blueCrystalTotal + " / 20");
        UIManager.Instance.yellowTotal.text = (yellowCrystalTotal + " / 4");


        AddLeaderBoard();
        CheckAchievement();
    }
    #region Leaderboard GPGS
    public void AddLeaderBoard()
    {
        // Reports the constant score 10 on every call; the callback ignores whether the report
        // succeeded.
        Social.ReportScore(10L, "LEADERBOARD_ID_PLACEHOLDER", (bool success) =>
        {
        });
    }
    #endregion
    #region Achievement GPGS
    /// <summary>
    /// Every check uses exact equality: a colour total must be exactly 20 and a counter exactly 99,
    /// so 100 lives does not report. Progress 100 marks the achievement complete, and all callbacks
    /// ignore the result.
    /// </summary>
    public void CheckAchievement()
    {
        //Check crystal collection totals
        if (greenCrystalTotal == 20)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_GREEN_CRYSTAL_PLACEHOLDER", 100, (bool success) =>
            {
            });
        }
        if (redCrystalTotal == 20)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_RED_CRYSTAL_PLACEHOLDER", 100, (bool success) =>
            {
            });
        }
        if (blueCrystalTotal == 20)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_BLUE_CRYSTAL_PLACEHOLDER", 100, (bool success) =>
            {
            });
        }


        // check boss stage
        if (savedLevelBoss1 == 1)
        {
            // A boss flag of exactly 1 completes the matching world achievement; any other value,
            // including 2, does not.
            Social.ReportProgress("ACHIEVEMENT_ID_WORLD_1_PLACEHOLDER", 100, (bool success) =>
            {
            });
        }
        if (savedLevelBoss2 == 1)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_WORLD_2_PLACEHOLDER", 100, (bool success) =>
            {
            });
        }
        if (savedLevelBoss3 == 1)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_WORLD_3_PLACEHOLDER", 100, (bool success) =>
            {
            });
        }
        if (savedLevelBoss4 == 1)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_WORLD_4_PLACEHOLDER", 100, (bool success) =>
            {
            });
        }


        if (toboxFruit == 99)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_TOBOX_MASTER_PLACEHOLDER", 100, (bool success) =>
            {
            });
        }

        if (babolLive == 99)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_LIVE_MASTER_PLACEHOLDER", 100, (bool success) =>
            {
            });
        }
    }
    #endregion
    /// <summary>
    /// Before the tutorial flag is set, the counter is forced to 5 and written back, overriding any
    /// value a caller just stored; afterwards the stored live key is read with 0 as default.
    /// </summary>
    public void RefreshBabolLive()
    {
        if (isTutorial > 0)
        {
            babolLive = PlayerPrefs.GetInt("live", 0);
        }
        else
        {
            // Example: AddBabolLive before the tutorial stores 6, then this branch resets it to 5.
            babolLive = 5;
            PlayerPrefs.SetInt("live", babolLive);
        }

        UIManager.Instance.LiveBoxValueUI.text = babolLive.ToString();
    }
    /// <summary>
    /// Same rule as RefreshBabolLive, applied to the tobox key and toboxValueUI.
    /// </summary>
    public void RefreshToboxFruit()
    {
        if (isTutorial > 0)
        {
            toboxFruit = PlayerPrefs.GetInt("tobox", 0);
        }
        else
        {
            toboxFruit = 5;
            PlayerPrefs.SetInt("tobox", toboxFruit);
        }

        UIManager.Instance.toboxValueUI.text = toboxFruit.ToString();
    }
    /// <summary>
    /// Mutators follow write-then-refresh: the change is persisted first so the refresh, which
    /// rereads the key once the tutorial is done, shows the new value.
    /// </summary>
    public void AddBabolLive()
    {
        babolLive++;
        PlayerPrefs.SetInt("live", babolLive);
        RefreshBabolLive();
    }
    public void AddToboxFruit()
    {
        toboxFruit++;
        PlayerPrefs.SetInt("tobox", toboxFruit);
        RefreshToboxFruit();
    }

    /// <summary>
    /// Decrements only while above 0, so the count cannot drop below 0 through this method; at 0
    /// nothing is written or redrawn.
    /// </summary>
    public void SubsBabolLive()
    {
        if (babolLive > 0)
        {
            babolLive--;
            PlayerPrefs.SetInt("live", babolLive);
            RefreshBabolLive();
        }
    }

    /// <summary>
    /// Same zero guard as SubsBabolLive, applied to the tobox counter.
    /// </summary>
    public void SubsToboxFruit()
    {
        if (toboxFruit > 0)
        {
            toboxFruit--;
            PlayerPrefs.SetInt("tobox", toboxFruit);
            RefreshToboxFruit();
        }
    }

    /// <summary>
    /// Adds 5, e.g. 3 becomes 8, then persists and redraws.
    /// </summary>
    public void Add5ToboxFruit()
    {
        toboxFruit = toboxFruit + 5;
        PlayerPrefs.SetInt("tobox", toboxFruit);

        RefreshToboxFruit();
    }

    /// <summary>
    /// Decrements without the zero check used by SubsBabolLive; from 0 the stored value becomes -1.
    /// </summary>
    public void UseLive()
    {
        babolLive--;
        PlayerPrefs.SetInt("live", babolLive);
        RefreshBabolLive();
    }
    /// <summary>
    /// Decrements with no zero check, like UseLive.
    /// </summary>
    public void UseTobox()
    {
        toboxFruit--;
        PlayerPrefs.SetInt("tobox", toboxFruit);
        RefreshToboxFruit();
    }

    /// <summary>
    /// Setting the flag before RefreshSaveData switches both counters from the forced 5 to the
    /// stored live and tobox keys, which already hold 5 if any refresh ran before the tutorial.
    /// </summary>
    public void FinishTutorial()
    {
        isTutorial = 1;
        PlayerPrefs.SetInt("isTutorial", isTutorial);
        RefreshSaveData();

    }

    /// <summary>
    /// Each story method sets its flag to 1, persists it and runs a full RefreshSaveData, which
    /// also reloads totals and resends reports.
    /// </summary>
    public void FinishStory1()
    {
        isStory1 = 1;
        PlayerPrefs.SetInt("isStory1", isStory1);
        RefreshSaveData();

    }
    public void FinishStory2()
    {
        isStory2 = 1;
        PlayerPrefs.SetInt("isStory2", isStory2);
        RefreshSaveData();
    }

    public void FinishStory3()
    {
        isStory3 = 1;
        PlayerPrefs.SetInt("isStory3", isStory3);
        RefreshSaveData();

    }

    public void FinishStory4()
    {
        isStory4 = 1;
        PlayerPrefs.SetInt("isStory4", isStory4);
        RefreshSaveData();

    }


    /// <summary>
    /// Adds 40 to the live counter, persists it and redraws.
    /// </summary>
    public void Add10BabolLive()
    {
        babolLive = babolLive + 40;
        PlayerPrefs.SetInt("live", babolLive);
        RefreshBabolLive();
    }

    /// <summary>
    /// Adds 40 to the tobox counter.
    /// </summary>
    public void Add10ToboxFruit()
    {
        toboxFruit = toboxFruit + 40;
        PlayerPrefs.SetInt("tobox", toboxFruit);
        RefreshToboxFruit();
    }
    /// <summary>
    /// Adds 80 to the live counter.
    /// </summary>
    public void Add25BabolLive()
    {
        babolLive = babolLive + 80;
        PlayerPrefs.SetInt("live", babolLive);
        RefreshBabolLive();
    }

    /// <summary>
    /// Adds 80 to the tobox counter.
    /// </summary>
    public void Add25ToboxFruit()
    {
        toboxFruit = toboxFruit + 80;
        PlayerPrefs.SetInt("tobox", toboxFruit);
        RefreshToboxFruit();
    }


    /// <summary>
    /// Daily rewards alternate counters: odd days add the day number to tobox (1, 3, 5) and even
    /// days add it to lives (2, 4, 6).
    /// </summary>
    public void RewardDay1()
    {
        toboxFruit = toboxFruit + 1;

        PlayerPrefs.SetInt("tobox", toboxFruit);
        RefreshToboxFruit();


    }

    public void RewardDay2()
    {
        babolLive = babolLive + 2;
        PlayerPrefs.SetInt("live", babolLive);
        RefreshBabolLive();
    }

    public void RewardDay3()
    {
        toboxFruit = toboxFruit + 3;
        PlayerPrefs.SetInt("tobox", toboxFruit);
        RefreshToboxFruit();
    }

    public void RewardDay4()
    {
        babolLive = babolLive + 4;
        PlayerPrefs.SetInt("live", babolLive);
        RefreshBabolLive();
    }

    public void RewardDay5()
    {
        toboxFruit = toboxFruit + 5;
        PlayerPrefs.SetInt("tobox", toboxFruit);
        RefreshToboxFruit();
    }

    public void RewardDay6()
    {
        babolLive = babolLive + 6;
        PlayerPrefs.SetInt("live", babolLive);
        RefreshBabolLive();
    }


}
