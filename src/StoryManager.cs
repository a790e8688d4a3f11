/*
 * Shows one of four story objects on request. Each StartStoryN, called by StageManager after a
 * world loads, starts a coroutine that activates the matching object half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class StoryManager : Singleton<StoryManager>
{
	public GameObject story1;
    public GameObject story2;
    public GameObject story3;
    public GameObject story4;


    public void StartStory1()
    {
        StartCoroutine (ToStartStory1 ());
	}

	/// <summary>
	/// The 0.5 s delay begins after the caller's loading screen has hidden. A second call just
	/// activates the same object again.
	/// </summary>
	private IEnumerator ToStartStory1()
	{
		yield return new WaitForSeconds (0.5f);
		story1.SetActive (true);
    }


    public void StartStory2()
    {
        StartCoroutine(ToStartStory2());
    }

    private IEnumerator ToStartStory2()
    {
        yield return new WaitForSeconds(0.5f);
        story2.SetActive(true);
    }



    public void StartStory3()
    {
        StartCoroutine(ToStartStory3());

    }

    private IEnumerator ToStartStory3()
    {
        yield return new WaitForSeconds(0.5f);
       story3.SetActive(true);
    }

    public void StartStory4()
    {
        StartCoroutine(ToStartStory4());

    }

    private IEnumerator ToStartStory4()
    {


        yield return new WaitForSeconds(0.5f);


        story4.SetActive(true);
    }


}
