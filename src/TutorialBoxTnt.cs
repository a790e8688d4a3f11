/*
 * A TNT box that plays its countdown animation and sound on trigger entry. Three seconds later it
 * spawns its prefab where it then stands, plays an explosion there, hides itself and counts one
 * hit toward TutorialTrigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialBoxTnt : MonoBehaviour
{

    public TutorialTrigger tutorial;
    public GameObject prefab;
    Vector3 position;

    public GameObject outPrefab;

    /// <summary>
    /// Each entry restarts the TNTcount animation and starts another 3 s countdown and another
    /// countdown AudioSource.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        this.gameObject.GetComponent<Animator>().Play("TNTcount");
        StartCoroutine(startCountTnt());
        PlayTnt();
    }

    private IEnumerator startCountTnt()
    {
            yield return new WaitForSeconds(3);

        // Read after the wait, so the spawn happens where the box is at that moment.
        position = this.gameObject.transform.position;



        // PlayNitro attaches its sound to outPrefab, so this assignment must come first.
        outPrefab = Instantiate(prefab, position, Quaternion.identity);

        PlayNitro();
        this.gameObject.SetActive(false);
        tutorial.AddTo4();
    }

    

    /// <summary>
    /// The countdown source goes on this box itself, unlike the explosion source, which goes on the
    /// spawned copy.
    /// </summary>
    public void PlayTnt()
    {
        AudioSource a = null;
        a = this.gameObject.AddComponent<AudioSource>();
        a.clip = Singleton<AudioManager>.Instance.countdown;
        a.Play();
        a.volume = Singleton<AudioManager>.Instance.volume;
        a.spatialBlend = 1f;
        a.dopplerLevel = 5f;
        a.spread = 360f;
        a.rolloffMode = AudioRolloffMode.Linear;
        a.minDistance = 1f;
        a.maxDistance = 10f;
        StartCoroutine(destroyTnt(a));
    }
    private IEnumerator destroyTnt(AudioSource au)
    {
        yield return new WaitForSeconds(5);
        Destroy(au);
    }

    public void PlayNitro()
    {
        AudioSource a = null;
        a = outPrefab.AddComponent<AudioSource>();
        a.clip = Singleton<AudioManager>.Instance.explosion;
        a.Play();
        a.volume = Singleton<AudioManager>.Instance.volume;
        a.spatialBlend = 1f;
        a.dopplerLevel = 5f;
        a.spread = 360f;
        a.rolloffMode = AudioRolloffMode.Linear;
        a.minDistance = 1f;
        a.maxDistance = 10f;
        StartCoroutine(destroyNitro(a));
    }
    private IEnumerator destroyNitro(AudioSource au)
    {
        yield return new WaitForSeconds(2);
        Destroy(au);
    }
}
