/*
 * A box that, on any trigger entry, spawns its prefab at its own position, reports the hit to
 * TutorialTrigger and plays a 3D explosion sound on the spawned copy. It can optionally hide
 * itself after timer seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialBox : MonoBehaviour {

	public TutorialTrigger tutorial;
    public GameObject prefab;
    Vector3 positionInstiante;

    public bool disableAfterCollide;
    public float timer;

	public GameObject outPrefab;

    void OnTriggerEnter()
    {


        positionInstiante = this.gameObject.transform.position;



        // This must come before PlayNitro, which attaches its AudioSource to outPrefab. Each entry
        // spawns a new copy and overwrites this field.
        outPrefab = Instantiate(prefab, positionInstiante, Quaternion.identity);

        tutorial.AddTo4();

        if (disableAfterCollide)
        {
            StartCoroutine(countDisable());
        }
        this.PlayNitro();

    }

    IEnumerator countDisable()
    {
        yield return new WaitForSeconds(timer);

        gameObject.SetActive(false);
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
        // Linear rolloff from 1 to 10 units gives full volume within 1 unit and silence beyond 10.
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
