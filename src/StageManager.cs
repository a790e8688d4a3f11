/*
 * Moves the player between four worlds by turning one world root on and the rest off, with a timed
 * loading screen around the swap. GoToWorldN always starts the transition and also refreshes ads
 * and music. GoToWorldNMap skips the transition when that world is already current, and it always
 * closes the maps panel. Each transition coroutine sets worldNumber, shows loading, swaps worlds,
 * moves the player to a shared spawn, sets the skybox and world-name sprite, then hides loading
 * and may start that world's story. StageSelection fills the world array at Start, so that must
 * run before any transition.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;

public class StageManager : Singleton<StageManager>{


    public GameObject gameplayWorld;
    public GameObject tutorialWorld;
    public string enterStage;
	public int stageNumber;


    /// <summary>
    /// Current world, 1 to 4. It changes as soon as a transition's first fixed-update wait ends,
    /// not when the loading screen hides.
    /// </summary>
    public int worldNumber ;

    // Boss Saved
    public string boss1Saved;
    public string boss2Saved;
    public string boss3Saved;
    public string boss4Saved;




    public GameObject[] portalStage;
    public GameObject[] portalBoss;



    /// <summary>
    /// World roots indexed 0 to 3 for worlds 1 to 4. Every transition indexes all four slots, so
    /// the array must hold at least four entries.
    /// </summary>
    public GameObject[] world;

    /// <summary>
    /// Indexed like world: skybox[0] for world 1 through skybox[3] for world 4.
    /// </summary>
    public Material[] skybox;


    

    /// <summary>
    /// Reloads even when world 1 is already current. The ads and music calls run at once, while the
    /// world swap happens over the next few seconds in the coroutine.
    /// </summary>
    public void GoToWorld1()
    {
   
        StartCoroutine(StartToWorld1());


        Singleton<AdsManager>.Instance.RefreshAds();
        Singleton<AudioManager>.Instance.PlayWorld1Music();
    }

    public void GoToWorld2()
    {

        StartCoroutine(StartToWorld2());


        Singleton<AdsManager>.Instance.RefreshAds();
        Singleton<AudioManager>.Instance.PlayWorld2Music();
    }
    public void GoToWorld3()
    {
  
        StartCoroutine(StartToWorld3());

        Singleton<AdsManager>.Instance.RefreshAds();
        Singleton<AudioManager>.Instance.PlayWorld3Music();
    }

    public void GoToWorld4()
    {
        
        StartCoroutine(StartToWorld4());

        Singleton<AdsManager>.Instance.RefreshAds();
        Singleton<AudioManager>.Instance.PlayWorld4Music();

    }
  



    /// <summary>
    /// Reloading and music are skipped when world 1 is current. Because worldNumber changes early
    /// in a transition, picking world 1 again during its own loading screen is skipped too.
    /// </summary>
    public void GoToWorld1Map()
    {
        if (worldNumber != 1)
        {
            StartCoroutine(StartToWorld1());
            Singleton<AudioManager>.Instance.PlayWorld1Music();
        }

        Singleton<UIManager>.Instance.CloseMaps();


    }
    public void GoToWorld2Map()
    {
        if (worldNumber != 2)
        {
            StartCoroutine(StartToWorld2());
            Singleton<AudioManager>.Instance.PlayWorld2Music();
        }

        Singleton<UIManager>.Instance.CloseMaps();

    }
    public void GoToWorld3Map()
    {
        if (worldNumber != 3)
        {
            StartCoroutine(StartToWorld3());
            Singleton<AudioManager>.Instance.PlayWorld3Music();
        }

        Singleton<UIManager>.Instance.CloseMaps();

    }
    public void GoToWorld4Map()
    {
        if (worldNumber != 4)
        {
            StartCoroutine(StartToWorld4());
            Singleton<AudioManager>.Instance.PlayWorld4Music();
        }

        Singleton<UIManager>.Instance.CloseMaps();

    }



    /// <summary>
    /// Timeline: one fixed-update wait, then the loading screen, the swap and spawn 1 s later, and
    /// 4 s more before loading hides, about 5 s in total.
    /// </summary>
    private IEnumerator StartToWorld1()
    {

        yield return new WaitForFixedUpdate();



        worldNumber = 1;
        Singleton<UIManager>.Instance.StartLoading();

        yield return new WaitForSeconds(1);


        // Exactly one world root stays active.
        world[0].SetActive(true);
        world[1].SetActive(false);
        world[2].SetActive(false);
        world[3].SetActive(false);




        int savedBoss = PlayerPrefs.GetInt(boss1Saved, 0);

        // All four worlds use this same spawn point, relative to the player's parent.
        Singleton<GameplayManager>.Instance.player.transform.localPosition = new Vector3(-106.523f, -259.1567f, -4.791464f);

        RenderSettings.skybox = skybox[0];
        Singleton<UIManager>.Instance.spriteWorldName.sprite = Singleton<SpriteManager>.Instance.GetSpriteWorld(1);




        yield return new WaitForSeconds(4);

        Singleton<UIManager>.Instance.StopLoading();

        // The story starts only once the tutorial flag is at least 1 and only while this world's
        // story flag is still 0. Neither flag is changed here.
        if (Singleton<SaveManager>.Instance.isTutorial >= 1)
        {
            if (Singleton<SaveManager>.Instance.isStory1 == 0)
            {
                Singleton<StoryManager>.Instance.StartStory1();
            }
            else if (Singleton<SaveManager>.Instance.isStory1 != 0)
            {
            }
        }



    }



    /// <summary>
    /// Same timeline as StartToWorld1, using world[1], skybox[1], sprite index 3 and story 2.
    /// </summary>
    private IEnumerator StartToWorld2()
    {


        yield return new WaitForFixedUpdate();



        worldNumber = 2;

        Singleton<UIManager>.Instance.StartLoading();

        yield return new WaitForSeconds(1);


        world[0].SetActive(false);
        world[1].SetActive(true);
        world[2].SetActive(false);
        world[3].SetActive(false);





        int savedBoss = PlayerPrefs.GetInt(boss2Saved, 0);

        Singleton<GameplayManager>.Instance.player.transform.localPosition = new Vector3(-106.523f, -259.1567f, -4.791464f);

        RenderSettings.skybox = skybox[1];
        Singleton<UIManager>.Instance.spriteWorldName.sprite = Singleton<SpriteManager>.Instance.GetSpriteWorld(3);


        yield return new WaitForSeconds(4);

        Singleton<UIManager>.Instance.StopLoading();


        if (Singleton<SaveManager>.Instance.isTutorial >= 1)
        {
            if (Singleton<SaveManager>.Instance.isStory2 == 0)
            {
                Singleton<StoryManager>.Instance.StartStory2();
            }
            else if (Singleton<SaveManager>.Instance.isStory2 != 0)
            {
            }
        }



    }






    /// <summary>
    /// Same timeline, using world[2], skybox[2], sprite index 5 and story 3.
    /// </summary>
    private IEnumerator StartToWorld3()
    {

        yield return new WaitForFixedUpdate();




        worldNumber = 3;
        Singleton<UIManager>.Instance.StartLoading();

        yield return new WaitForSeconds(1);


        world[0].SetActive(false);
        world[1].SetActive(false);
        world[2].SetActive(true);
        world[3].SetActive(false);







        int savedBoss = PlayerPrefs.GetInt(boss3Saved, 0);

        Singleton<GameplayManager>.Instance.player.transform.localPosition = new Vector3(-106.523f, -259.1567f, -4.791464f);

        RenderSettings.skybox = skybox[2];
        Singleton<UIManager>.Instance.spriteWorldName.sprite = Singleton<SpriteManager>.Instance.GetSpriteWorld(5);


        yield return new WaitForSeconds(4);

        Singleton<UIManager>.Instance.StopLoading();


        if (Singleton<SaveManager>.Instance.isTutorial >= 1)
        {
            if (Singleton<SaveManager>.Instance.isStory3 == 0)
            {
                Singleton<StoryManager>.Instance.StartStory3();
            }
            else if (Singleton<SaveManager>.Instance.isStory3 != 0)
            {
            }
        }
    }


    /// <summary>
    /// Same timeline, using world[3], skybox[3], sprite index 7 and story 4.
    /// </summary>
    private IEnumerator StartToWorld4()
    {


        yield return new WaitForFixedUpdate();



 
        worldNumber = 4;
        Singleton<UIManager>.Instance.StartLoading();

        yield return new WaitForSeconds(1);


        world[0].SetActive(false);
        world[1].SetActive(false);
        world[2].SetActive(false);
        world[3].SetActive(true);






        Singleton<GameplayManager>.Instance.player.transform.localPosition = new Vector3(-106.523f, -259.1567f, -4.791464f);

        RenderSettings.skybox = skybox[3];

        Singleton<UIManager>.Instance.spriteWorldName.sprite = Singleton<SpriteManager>.Instance.GetSpriteWorld(7);

        yield return new WaitForSeconds(4);

        Singleton<UIManager>.Instance.StopLoading();



        if (Singleton<SaveManager>.Instance.isTutorial >= 1)
        {
            if (Singleton<SaveManager>.Instance.isStory4 == 0)
            {
                Singleton<StoryManager>.Instance.StartStory4();
            }
            else if (Singleton<SaveManager>.Instance.isStory4 != 0)
            {
            }
        }
    }


}
