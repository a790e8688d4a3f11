using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Singleton that holds the menu and HUD objects: splash, loading, maps, popups, the crystal,
/// lives and tobox labels and the tobox meter.
/// </summary>
public class UIManager : Singleton <UIManager> {

	public GameObject splashScreen;
	public GameObject loading;
	public GameObject maps;

	public Text greenTotal;
	public Text redTotal;
	public Text blueTotal;
	public Text yellowTotal;
	public Text LiveBoxValueUI;
	public Text toboxValueUI;

	public Image spriteWorldName;

	public GameObject[] popUps;
	public Text[] popUpAmounts;

	public Image fillToboxMeter;
	public GameObject[] valueToboxMeter;
	public int adsRunCount;

	// When set, the music's pitch comes back by itself 8 s after a loss.
	public bool willGiveUp;

	/// <summary>
	/// The save is loaded while the splash shows.
	/// </summary>
	public IEnumerator SplashScreen(){
		splashScreen.SetActive (true);
		SaveManager.Instance.StartGame ();
		yield return new WaitForSeconds (2f);
		splashScreen.SetActive (false);
	}

	public void ShowPopUp(int popUp, int amount){
		popUps [popUp].SetActive (true);
		popUpAmounts [popUp].text = amount.ToString ();
	}

	public void StartLoading(){
		loading.SetActive (true);
	}
	public void StopLoading(){
		loading.SetActive (false);
	}

	public void CloseMaps(){
		maps.SetActive (false);
	}
}
