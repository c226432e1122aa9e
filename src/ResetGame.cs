/*
 * Reloads the current scene when this object's collider is clicked.
 */
using UnityEngine;

public class ResetGame : MonoBehaviour {
	void OnMouseDown () {
		Application.LoadLevel(Application.loadedLevel);
	}
}
