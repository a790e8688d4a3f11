/*
 * Drives the level progress bar from the player's position. On retry it respawns the player at the
 * last checkpoint or reloads the scene. Outside gameplay it fills a meter that grants fruit
 * rewards, with an ad every fifth fill.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameplayManager : Singleton <GameplayManager> {

	public GameObject player;
	public GameObject playerPrefab;
	public int health;
	public Image lineFill;
	private Vector3 positionSpawn;
	public GameObject checkPointBox;
	public bool isGameplay;

	public bool maju;
	public bool samping;
	public bool mundur;
	public bool mundurPositif;

	public float toboxMeter;

	public void StartGameplay(){
		checkPointBox = null;
		// Clearing the checkpoint makes the next retry reload the scene instead of respawning.
		health = 1;
	}

	// Update is called once per frame
	void Update () {
		if (player != null) {
			if(maju == true){
				float jarak = player.transform.position.z;
				// The axis flags pick the direction the level runs; at z = -75 the bar reads 0.5,
				// and when several flags are set the last one checked wins.
				lineFill.fillAmount = jarak / 150 * -1;
			}
			if(samping == true){
				float jarak = player.transform.position.x;
				lineFill.fillAmount = jarak / 150 * -1;
			}
			if(mundur == true){
				float jarak = player.transform.position.z;
				lineFill.fillAmount = jarak / 150 * -1;
			}
			if(mundurPositif == true){
				float jarak = player.transform.position.z;
				lineFill.fillAmount = jarak / 150 * 1;
			}
		}
	}
	public void retry(){
		if (checkPointBox != null) {
			positionSpawn = checkPointBox.transform.position;
			// Spawns a new player from the prefab; the player field is not updated here.
			Instantiate (playerPrefab, positionSpawn, Quaternion.identity);
		} else {
			Application.LoadLevel (Application.loadedLevel);
		}
		health = 1;
	}

	public void IncreaseToboxMeter(){
		if (isGameplay == false) {
			// Each call adds 0.0005, so about 2000 calls fill the meter once.
			toboxMeter += 0.0005f;
			UIManager.Instance.fillToboxMeter.fillAmount = toboxMeter;
			if (toboxMeter >= 1) {
				toboxMeter = 0;
				UIManager.Instance.fillToboxMeter.fillAmount = toboxMeter;
				UIManager.Instance.adsRunCount = UIManager.Instance.adsRunCount + 1;
				// Fills one to four each give one fruit; the fifth shows an ad, gives five fruit
				// and resets the count to 0.
				if (UIManager.Instance.adsRunCount < 5) {
					SaveManager .Instance.AddToboxFruit ();
					UIManager.Instance.ShowPopUp (2, 1);
                    SaveManager.Instance.AddLeaderBoard();
				}else if (UIManager.Instance.adsRunCount >= 5) {
					AdsManager.Instance.ShowAdTobox5 (string.Empty);
					SaveManager .Instance.Add5ToboxFruit ();
					UIManager.Instance.ShowPopUp (2, 5);
					UIManager.Instance.adsRunCount = 0;
                    SaveManager.Instance.AddLeaderBoard();
				}

			}
			if (UIManager.Instance.adsRunCount <= 4) {
				UIManager.Instance.valueToboxMeter [0].SetActive (true);
				UIManager.Instance.valueToboxMeter [1].SetActive (false);
			} else if (UIManager.Instance.adsRunCount >= 5) {
				UIManager.Instance.valueToboxMeter [0].SetActive (false);
				UIManager.Instance.valueToboxMeter [1].SetActive (true);
			}
		}
	}
}
