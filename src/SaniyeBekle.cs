using UnityEngine;

public class SaniyeBekle : MonoBehaviour {
public float Saniye=3;
	// Use this for initialization
	void Start () {
		// Invoke follows scaled time, so a pause with timeScale 0 delays the hide.
		Invoke("Gizle",Saniye);
	}

	void Gizle(){
		gameObject.SetActive(false);
	}
}
