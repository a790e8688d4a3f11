/*
 * Sets up the app when the first scene starts and signs the user in to Google Play Games, then
 * shows or hides the login screen's buttons according to the sign-in result.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GoogleManager : MonoBehaviour {

	public UIManager ui;

	public GameObject buttonLogin;
	public GameObject enterGameButton;
	public GameObject loginText;

	// Use this for initialization
	void Start () {
		
		// Keeps this object and the audio manager alive across scene loads.
		DontDestroyOnLoad (this.gameObject);
		DontDestroyOnLoad (AudioManager .Instance.gameObject);
		Application .targetFrameRate = 30;
		StartCoroutine(UIManager .Instance.SplashScreen());	

		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ()
			.EnableSavedGames ()
			.RequestEmail ()
			.RequestServerAuthCode (false)
			.RequestIdToken ()
			.Build ();
		// Activate makes Play Games the handler behind Social, which Login relies on.
		PlayGamesPlatform.InitializeInstance (config);
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate ();

		// Loops the login text width between 150 and 300 forever.
		LeanTween.size (loginText.GetComponent<RectTransform> (), new Vector2(300,80),1).setEase (LeanTweenType .easeInQuad)
			.setFrom (new Vector3(150,80,0)).setRepeat(-1).setSpeed(0.5f);
	}
	

	public void Login(){
		Social.localUser.Authenticate (ConnectionGet);
	}
	void ConnectionGet (bool success){
		if (success) {
			buttonLogin.SetActive (false);
			loginText.SetActive (false);
            enterGameButton.SetActive (true);
		}
		else {
			buttonLogin.SetActive (true);
			loginText.SetActive (false);
			enterGameButton.SetActive (false);
		}
	}
}
