/*
 * Clicking this object's collider loads the scene named AnaMenu.
 */
using UnityEngine;

public class AnamenuyeGit : MonoBehaviour {

	void OnMouseDown () {
		Application.LoadLevel("AnaMenu");
	}
}
