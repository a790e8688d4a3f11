/*
 * Holds the scene references used by Tutorial and removes itself on enable once the tutorial is
 * marked done. It also counts box hits and starts tutorial step 4 from the second hit on.
 */
using UnityEngine;
using UnityEngine.UI;




public class TutorialTrigger : Singleton<TutorialTrigger> {

    public Animator tutorial1Prop;
    public Animator tutorial2Prop;
    public Animator tutorial3Prop;

    public GameObject collider1;
    public GameObject collider2;

    public GameObject drMagico;
    public Animator drMagicoAnim;

    public GameObject fxFIrst;
    public GameObject Second;

    int To4;



    void OnEnable()
    {
        if (Singleton<SaveManager>.Instance.isTutorial >= 1 )
        {
            Destroy(this.gameObject);
        }
    }

    void GotoTutorial4()
    {
        
            Singleton<Tutorial>.Instance.EnableStep4();

        

    }

    public void AddTo4()
    {
        // Never reset, so the second call and every later call each start step 4 again.
        To4 +=1;

        if(To4 >=2)
        {
            GotoTutorial4();
        }
 
    }

}
