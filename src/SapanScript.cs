/*
 * Builds collider-only walls at the left and right screen edges, hides the top template and spawns
 * an active copy of it at this object's origin. Uretec can be called again for another copy, and
 * Escape quits the application.
 */
using UnityEngine;

public class SapanScript : MonoBehaviour {
	public GameObject top;
	public void Uretec(){
		GameObject top1=Instantiate(this.top,Vector3.zero,Quaternion.identity) as GameObject;
		top1.transform.parent=gameObject.transform;
		top1.transform.localPosition=Vector3.zero;
		top1.SetActive(true);
	}
	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
		
			}
	void Start () {
		KenarDuvarlar();
		top.SetActive(false);
		Uretec();
	}
	

void KenarDuvarlar(){
		Vector3 leftmaxXY,rightmaxXY;
			leftmaxXY=Camera.main.ScreenToWorldPoint(new Vector3(0,0,5));
			rightmaxXY=Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height,5));
			// This is the world height of the view at depth 5. Each wall is scaled to 0.3 by this
			// height and sits at that depth on its screen edge.
			float duvaruzunlugu=rightmaxXY.y-leftmaxXY.y;
			Vector3 duvarpoz=Camera.main.transform.position;
			GameObject duvar=new GameObject();
			duvar.AddComponent<BoxCollider2D>();
			duvar.transform.position=Camera.main.transform.position;
			GameObject duvar2=(GameObject)Instantiate(duvar);
		duvar.transform.position=duvarpoz;
		duvar2.transform.position=duvarpoz;
			duvar.transform.localScale=new Vector3(0.3f,duvaruzunlugu,1);
			duvar2.transform.localScale =new Vector3(0.3f,duvaruzunlugu,1);
			duvar.transform.position=new Vector3(leftmaxXY.x,duvarpoz.y,5f);
			duvar2.transform.position=new Vector3(rightmaxXY.x,duvarpoz.y,5f);
			duvar.name="DuvarSol";duvar2.name="DuvarSag";
	}
}
