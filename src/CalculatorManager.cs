/*
 * Empty component: its Start and Update methods do nothing when Unity calls them.
 */
using UnityEngine;

public class CalculatorManager : MonoBehaviour {
	void Start () {
		
	}
	
	void Update () {
		
	}
}
