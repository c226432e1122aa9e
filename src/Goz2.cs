/*
 * Each physics step, spins the child pupil named "goz" 5 degrees, with Ters choosing the
 * direction.
 */
using UnityEngine;

public class Goz2 : MonoBehaviour {
	private GameObject pupil;
	public bool Ters;
	void Start () {
		foreach ( Transform child in transform ){
			if(child.name=="goz") 
				pupil=child.gameObject;
		}
	}
	 
	void FixedUpdate () {
		if(Ters){
			pupil.transform.Rotate(0,0,5);
		}else{
			pupil.transform.Rotate(0,0,-5);	
		}
	}
}
