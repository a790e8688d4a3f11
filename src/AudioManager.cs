/*
 * Plays the background track and short sound effects through one shared bgm source. It switches
 * tracks by fading the volume down in 0.1 steps, swapping the clip, then fading back up to volume.
 * Each effect gets its own AudioSource on the sfx object, and a coroutine removes it after a fixed
 * time, so overlapping effects do not cut each other off. The lose/retry pair keeps the old pitch
 * in savedPitch and the credits pair keeps the replaced clip in clipTemp, so each pair must be
 * called in order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : Singleton <AudioManager>
{
	public AudioSource bgm;
	public GameObject sfx;

	public AudioClip world1Music;
	public AudioClip world2Music;
	public AudioClip world3Music;
	public AudioClip world4Music;
	public AudioClip chaseMusic;
	public AudioClip breakObjectSfx;
	public AudioClip explosion;
	public AudioClip countdown;
	public AudioClip ost;

	public float volume;
	public float savedPitch;

	/// <summary>
	/// Track that was playing before PlayOst; CloseBgmCredit fades back to it, so it is null until
	/// PlayOst has run once.
	/// </summary>
	private AudioClip clipTemp;

	public void PlayStart(){
		bgm.Play();
	}

	public void PlayBreak(){
		AudioSource temp = null;
		temp = sfx.AddComponent<AudioSource> ();
		temp.volume = volume;

		// The 0.7 scale multiplies the source volume, and the component is destroyed 0.7 seconds
		// later.
		temp.PlayOneShot (breakObjectSfx, 0.7f);
		StartCoroutine(destroyBreak(temp));
	}
	IEnumerator destroyBreak(AudioSource au){
		yield return new WaitForSeconds(0.7f);
		Destroy (au);
	}

	public void PlayNitro(){
		AudioSource temp = null;
		temp = sfx.AddComponent<AudioSource> ();
		temp.volume = volume;

		// Fully 3D sound that is loud within 1 unit and fades linearly to silence at 10 units from
		// the sfx object.
		temp.spatialBlend = 1.0f;
		temp.dopplerLevel = 5.0f;
		temp.spread = 360.0f;
		temp.rolloffMode = AudioRolloffMode.Linear;
		temp.minDistance = 1.0f;
		temp.maxDistance = 10.0f;

		temp.PlayOneShot (explosion, 2f);
		StartCoroutine(destroyNitro(temp));
	}
	IEnumerator destroyNitro(AudioSource au){
		yield return new WaitForSeconds(2f);
		Destroy (au);
	}

	public void PlayWorld1Music(){
			StartCoroutine(fadeOut(world1Music));
	}
	public void PlayWorld2Music(){
		StartCoroutine(fadeOut(world2Music));
	}
	public void PlayWorld3Music(){
			StartCoroutine(fadeOut(world3Music));
	}
	public void PlayWorld4Music(){
		StartCoroutine(fadeOut(world4Music));
	}
	public void PlayWorldCahaseMusic(){
		StartCoroutine(fadeOutChase(chaseMusic));
	}

	public void PlayOst(){
		clipTemp = bgm.clip;
		StartCoroutine(fadeOutOst(ost, clipTemp));
	}
	public void CloseBgmCredit(){
		StartCoroutine(fadeOutCloseCredit(clipTemp));
	}

	public void PlayLoseMusic(){
		// The current pitch is kept so PlayRetry or the 8 second timer in ToLose can restore it
		// after the slowdown to 0.5.
		savedPitch = bgm.pitch;
		StartCoroutine (ToLose (savedPitch));
	}
	public void PlayRetry(){
		StartCoroutine (AfterLose (savedPitch));
	}

	IEnumerator fadeOut(AudioClip au){
		
		// Each call lowers the volume once and starts a fresh copy of itself; from 1.0 it takes
		// ten steps before the clip is swapped.
		if (bgm.volume > 0){
			yield return new WaitForSeconds(0.01f);
			bgm.volume -= 0.1f;
			StartCoroutine(fadeOut(au));
		}
		else{
			bgm.clip = au;
			StartCoroutine(fadeIn(au));	
			bgm.pitch = 1f;
			bgm.Play();
				
		}
	}
	IEnumerator fadeIn(AudioClip au){
		// Stops once volume is reached or passed; with volume 0.55 it goes 0.5 then 0.6.
		if (bgm.volume < volume){
			yield return new WaitForSeconds(0.01f);
			bgm.volume += 0.1f;
			StartCoroutine(fadeIn(au));

		}

	}

	IEnumerator fadeOutChase(AudioClip au){
		if (bgm.volume > 0){
			yield return new WaitForSeconds(0.01f);
			bgm.volume -= 0.1f;
			StartCoroutine(fadeOutChase(au));
			bgm.pitch = 2f;
		}
		else{
			bgm.clip = au;
			StartCoroutine(fadeInChase(au));	
			bgm.pitch = 2f;
			bgm.Play();
	
		}
	}
	IEnumerator fadeInChase(AudioClip au){
		if (bgm.volume < volume){
			yield return new WaitForSeconds(0.01f);
			bgm.volume += 0.1f;
			StartCoroutine(fadeInChase(au));
			bgm.pitch = 2f;
		}

	}

	IEnumerator ToLose(float pitch){
		bgm.pitch = 0.5f;
		yield return new WaitForSeconds (8f);
		// The pitch is restored here only when UIManager reports willGiveUp; otherwise it stays at
		// 0.5 until PlayRetry runs.
		if (UIManager.Instance.willGiveUp) {
			StartCoroutine(AfterLose(pitch));
		}
	}
	IEnumerator AfterLose(float pitch){
        yield return new WaitForFixedUpdate();
		bgm.pitch = pitch;
	}


	IEnumerator fadeOutOst(AudioClip au, AudioClip temp){

		if (bgm.volume > 0){
			yield return new WaitForSeconds(0.01f);
			bgm.volume -= 0.1f;
			StartCoroutine(fadeOutOst(au, temp));
		}
		else{
			bgm.clip = au;
			StartCoroutine(fadeInOst(au, temp));	
			bgm.pitch = 1f;
			bgm.Play();

		}
	}
	IEnumerator fadeInOst(AudioClip au, AudioClip temp){
		if (bgm.volume < volume){
			yield return new WaitForSeconds(0.01f);
			bgm.volume += 0.1f;
			StartCoroutine(fadeInOst(au, temp));

		}

	}

	IEnumerator fadeOutCloseCredit(AudioClip au){

		if (bgm.volume > 0){
			yield return new WaitForSeconds(0.01f);
			bgm.volume -= 0.1f;
			StartCoroutine(fadeOutCloseCredit(au));
		}
		else{
			bgm.clip = au;
			StartCoroutine(fadeInCloseCredit(au));	
			bgm.pitch = 1f;
			bgm.Play();

		}
	}
	IEnumerator fadeInCloseCredit(AudioClip au){
		if (bgm.volume < volume){
			yield return new WaitForSeconds(0.01f);
			bgm.volume += 0.1f;
			StartCoroutine(fadeInCloseCredit(au));

		}

	}
}
