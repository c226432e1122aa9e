/*
 * Each physics step, moves the child pupil named "goz" toward the object tagged KartopAktif, or
 * toward the player when no such object exists.
 */
using UnityEngine;

public class Goz : MonoBehaviour {
	private GameObject pupil;
	public float GozCap=0.04f;
	// Use this for initialization
	void Start () {
	
		foreach ( Transform child in transform ){
			if(child.name=="goz") 
				pupil=child.gameObject;
		}
	}
	
	void FixedUpdate () {
		GameObject kartop=GameObject.FindGameObjectWithTag("KartopAktif");
		Vector3 kartopPos;
		
		if(kartop!=null){
			kartopPos=kartop.transform.position;
		}else{
			kartopPos=GameObject.FindGameObjectWithTag("Player").transform.position;
		}
		
		Vector3 yaris=(kartopPos-pupil.transform.position);
		yaris=Vector3.ClampMagnitude(yaris,GozCap);
		
		// The clamped offset is added to the eye's centre rather than the pupil's position, so the
		// pupil never strays more than GozCap from the centre.
		Vector3 hedef=transform.position+yaris;
		
		pupil.transform.position=hedef;
	}
}
