/*
 * Re-fits the orthographic camera on each click on this object. It uses the same visibility search
 * as the story screen, but with a configurable step count and a debug log line for each step.
 */
using UnityEngine;

public class HizaOranla : MonoBehaviour {
    public int iterations=32;  
    public float distanceMultiplier = 0.1f;
    void OnMouseDown(){
        KameraHizala();
    }
    void KameraHizala(){
        Vector3[] visiblePointsVector=InvisiblePoints();
        if(visiblePointsVector.Length==0)return;
        // Each click starts from the current size, so repeated clicks keep oscillating around the
        // point where the KameraAyar objects leave the screen. With 32 steps of 0.1, one click
        // moves the size by at most 3.2.
        for(int i=0;i<iterations;i++){
             Debug.Log("iteration:"+i);
            if(AreVisible(visiblePointsVector)){
                // move camera closer
                Debug.Log("Yaklas "+Time.time);
                Camera.main.orthographicSize -= distanceMultiplier;
            }
            else{
                // move camera back
                Debug.Log("Uzaklas "+Time.time);
                Camera.main.orthographicSize +=distanceMultiplier;
            }
        }
    }

    bool AreVisible (Vector3[] points)
	{
	    for (int i = 0; i < points.Length; ++i) {
	        Vector3 screenPoint = Camera.main.WorldToScreenPoint(points[i]);
			if ((screenPoint.x >= 0) && (screenPoint.x < Screen.width) && (screenPoint.y > 0) && (screenPoint.y < Screen.height)) {
					Debug.Log("Gorunur "+Time.time);
     	           return true;
        	}
   		}
   		  Debug.Log("Gizli "+Time.time);
   		 return false;
	}
	Vector3[] InvisiblePoints() {
	    var invisiblePoints = GameObject.FindGameObjectsWithTag("KameraAyar");
	    Vector3[] visiblePointsVector=new Vector3[invisiblePoints.Length];
	    for(var i = 0; i <invisiblePoints.Length; ++i) {
	        visiblePointsVector[i] = invisiblePoints[i].transform.position;
	    }
	    return visiblePointsVector;
	}
}
