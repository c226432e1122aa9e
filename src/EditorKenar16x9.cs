/*
 * Draws a blue editor outline of a 16:9 frame as tall as the main orthographic camera's view.
 */
using UnityEngine;

public class EditorKenar16x9 : MonoBehaviour {

	public virtual void OnDrawGizmos() {
        Gizmos.color = Color.blue;
		
		float height = Camera.main.orthographicSize * 2.0f;
	
		float width = height * 16.0f / 9.0f;
		
		Gizmos.DrawWireCube(Camera.main.transform.position, new Vector3(width, height, 0));
		
    }
}
