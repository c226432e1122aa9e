using UnityEngine;

public class HikayeBitti : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// KontrolerMain sends the player to "Hikaye1" until this key is 1.
		PlayerPrefs.SetInt("HikayeOk",1);
	}
}
