using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Writes shininess to the image material's _Size every frame, so changes show on the next frame.
/// </summary>
public class BlurSettings : MonoBehaviour {

	public Image rend;
	public float shininess;

	// Update is called once per frame
	void Update () {
		rend.material.SetFloat("_Size", shininess);
	}
}
