/*
 * Melts a snowball. Seven seconds after Start it shrinks toward a tenth of unit scale, and once
 * below 0.2 it deactivates, resets to unit scale and removes this component. Calling Yoket first
 * removes the component, so the melt never starts.
 */
using UnityEngine;
using System.Collections;

public class KartopEriyor : MonoBehaviour {
	private Vector3 hedefScale;
	
	private bool Basladi=false;

	private float ErimeHIZI=1;
	private float BeklemeSuresi=7;
	//yeni bir kartop
	void Start () {
		hedefScale=Vector3.one*0.1f;
		StartCoroutine(KartopErit(BeklemeSuresi));
	}
	IEnumerator KartopErit (float waitTime) {
		yield return new WaitForSeconds(waitTime);
		Basladi=true;
    }
	public void Yoket(){
		Destroy(this);
	}
	void FixedUpdate () {
		if(Basladi){
			transform.localScale=Vector3.Lerp(transform.localScale, hedefScale,ErimeHIZI*Time.deltaTime);
			if(transform.localScale.x<0.2){
				gameObject.SetActive(false);	
				gameObject.transform.localScale=Vector3.one;
				Destroy(this);
			}
		}
	}
}
