/*
 * Story screen. On Start it fits the orthographic camera to the objects tagged "KameraAyar". A tap
 * or click on this object's 2D collider then loads the scene named in GelecekLevel. Touch input
 * takes precedence, and the mouse is checked only when no finger is down.
 */
using UnityEngine;

public class Hikaye : MonoBehaviour {
	public string GelecekLevel="Hikaye2";
	private int iterations=64; 
	private float distanceMultiplier = 0.1f;
	void Update () {
		if(collider2D==null)return;
		if(Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began) 
			{
				Vector3 touchPos= Vector3.zero;
				touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				if(collider2D.OverlapPoint(new Vector2(touchPos.x,touchPos.y))){
					
					
					Tiklandi();
				}
			  
			}
		}else if(Input.GetMouseButtonDown(0))
		{
			Vector3 touchPos= Vector3.zero;
			touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

			if(collider2D.OverlapPoint(new Vector2(touchPos.x,touchPos.y))){
				Tiklandi();
			}
		}
	}
	void Tiklandi(){
		Application.LoadLevel(GelecekLevel);
	}
	void Start () {
		KameraHizala();
	}
     
	//Kamera Hizalama Fonksiyonları
	bool AreVisible (Vector3[] points)
	{
	    // Returns true as soon as any single point projects inside the screen rectangle. It
	    // returns false only when every point lies off screen.
	    for (int i = 0; i < points.Length; ++i) {
	        Vector3 screenPoint = Camera.main.WorldToScreenPoint(points[i]);
			if ((screenPoint.x >= 0) && (screenPoint.x < Screen.width) && (screenPoint.y > 0) && (screenPoint.y < Screen.height)) {
     	           return true;
        	}
   		}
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
	void KameraHizala(){
	    Vector3[] visiblePointsVector=InvisiblePoints();
	    if(visiblePointsVector.Length==0)return;
	    // Runs a fixed 64 steps of 0.1. The size shrinks while some point is visible and grows
	    // once none is, so it ends hovering around that threshold. The total change is at most 6.4
	    // units.
	    for(int i=0;i<iterations;i++){
	        if(AreVisible(visiblePointsVector)){
	            // move camera closer
	            Camera.main.orthographicSize -= distanceMultiplier;
	        }
	        else{
	            // move camera back
	            Camera.main.orthographicSize +=distanceMultiplier;
	        }
	    }
	}
}
