/*
 * Stretches this object to 1.1 height when an object tagged KartopAktif or temp enters its
 * trigger, and restores unit scale 0.2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class Lastik : MonoBehaviour {
	
	void OnTriggerEnter2D(Collider2D kim)
	{
		
		if(kim.gameObject.tag=="KartopAktif" || kim.gameObject.tag=="temp")
		{
			
			Vector3 artalt=Vector3.one;
			artalt.x=1;
			artalt.y=1.1f;
			
			transform.localScale=artalt;
			
			StartCoroutine(Gerial(0.2f));
		}
		
	}
	
	IEnumerator Gerial (float waitTime) {
				yield return new WaitForSeconds (waitTime);
				transform.localScale=Vector3.one;
         }
}
