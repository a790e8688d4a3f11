/*
 * Runs the tutorial's scripted steps, mostly by toggling objects and animators held on the
 * TutorialTrigger singleton, which must exist when these methods run. Delayed steps start a
 * coroutine, so the public methods return at once and the change appears later: step 1 after 2 s,
 * the others after 0.5 s. EnableStep4 is reached from TutorialTrigger once enough boxes have been
 * hit.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class Tutorial : Singleton <Tutorial> {


    public GameObject gameObjectTutorial;
    public  GameObject GameObjectstep1;
    public GameObject GameObjectstep4;

    

    /// <summary>
    /// Unity's null check is false both when nothing is assigned and when the object was already
    /// destroyed, so the Destroy call is skipped in either case.
    /// </summary>
    public void  DestroyTutorial()
    {
        
        if (gameObjectTutorial != null)
        {
            Destroy(gameObjectTutorial);
        }
    }

   

	public void Tutorial1(){
	
			
		StartCoroutine (startStep1 ());

    }

    public void EnableProp1()
    {
        Singleton<TutorialTrigger>.Instance.tutorial1Prop.gameObject.SetActive(true);
        Singleton<TutorialTrigger>.Instance.tutorial1Prop.Play("TutorialProp");
    }
    /// <summary>
    /// The first collider is hidden before the second prop is shown and played.
    /// </summary>
    public void EnableProp2()
    {
        Singleton<TutorialTrigger>.Instance.collider1.gameObject.SetActive(false);
        Singleton<TutorialTrigger>.Instance.tutorial2Prop.gameObject.SetActive(true);
        Singleton<TutorialTrigger>.Instance.tutorial2Prop.Play("TutorialProp2");
    }

    public void EnableProp3()
    {
        Singleton<TutorialTrigger>.Instance.tutorial3Prop.gameObject.SetActive(true);
        Singleton<TutorialTrigger>.Instance.tutorial3Prop.Play("TutorialProp3");
    }

    private IEnumerator startStep1()
	{
        yield return new WaitForSeconds(2f);
		GameObjectstep1.SetActive (true);
        EnableProp1();
    }

    public void EnableStep4()
    {
        StartCoroutine(startStep4());
    }

    private IEnumerator startStep4()
	{
		yield return new WaitForSeconds (0.5f);
		GameObjectstep4.SetActive (true);
        EnableProp3();
    }

    public void EnableDrMagico()
    {
        Singleton<TutorialTrigger>.Instance.fxFIrst.gameObject.SetActive(true);
        StartCoroutine(StartDrMagico());
    }

    private IEnumerator StartDrMagico()
    {


        yield return new WaitForSeconds(0.5f);
        Singleton<TutorialTrigger>.Instance.drMagico.gameObject.SetActive(true);
        Singleton<TutorialTrigger>.Instance.drMagicoAnim.Play("idle");
    }

    /// <summary>
    /// The Second effect appears at once. Dr Magico and the second collider disappear 0.5 s later.
    /// </summary>
    public void DisableDrMagico()
    {
        Singleton<TutorialTrigger>.Instance.Second.gameObject.SetActive(true);
        StartCoroutine(StopDrMagico());
    }

    private IEnumerator StopDrMagico()
    {


        yield return new WaitForSeconds(0.5f);
        Singleton<TutorialTrigger>.Instance.drMagico.gameObject.SetActive(false);
        Singleton<TutorialTrigger>.Instance.collider2.gameObject.SetActive(false);
    }

}
