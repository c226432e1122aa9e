/*
 * While a touch rests on this object's 2D collider, eases the main camera toward a point 10 units
 * to the left or right, as SolaGit selects. Movement stays between the x positions of the SolSinir
 * and SagSinir objects.
 */
using UnityEngine;

public class KameraGit : MonoBehaviour {
	public bool SolaGit=true;
	private float outerLeft=-10;
	private float outerRight=10;
	// Use this for initialization
	void Start () {
		outerLeft=GameObject.Find("SolSinir").transform.position.x;
		outerRight=GameObject.Find("SagSinir").transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
	    if (Input.touchCount > 0){
			Debug.Log(SolaGit+"test"+Time.deltaTime);
		    Vector3 touchPos= Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPos2D= new Vector2(touchPos.x,touchPos.y);
			if(collider2D.OverlapPoint(touchPos2D)){
				Vector3 hedef=Camera.main.transform.position;
				if(SolaGit){
					hedef.x-=10;
				}else{
					hedef.x+=10;
				}
				// The limits are tested against the 10-unit target, not against the camera's own
				// position.
				if(hedef.x>outerLeft && hedef.x<outerRight){
					Camera.main.transform.position=Vector3.Lerp(Camera.main.transform.position,hedef,Time.deltaTime);
				}
			}
		}
	}
	
}
