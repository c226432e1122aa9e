using UnityEngine;

public class UcakSc : MonoBehaviour {
	public bool Bombaladi;
	// The nuke to copy: an inactive child below the plane, so a copy starts where it leaves the plane.
	public GameObject Nuke;

	void OnMouseDown () {
		// One nuke at a time, and none while paused; NukeSc clears Bombaladi when it blows.
		if(Bombaladi||KontrolerSc.GamePaused)return;
		Bombaladi=true;
		GameObject nuke=Instantiate(Nuke) as GameObject;
		nuke.SetActive(true);
	}
}
