/*
 * Gives each "yildiz" child a random scale from 0.2 to 1.0 and a z rotation of 0 to 179 degrees.
 */
using UnityEngine;

public class SamanYolu : MonoBehaviour {
void Awake(){
		foreach (Transform go in transform){	
			if (go.name=="yildiz"){
			float buyut=Random.Range(1,10)*0.1f+0.1f;
				go.localScale=new Vector3(buyut,buyut,buyut);
			float rotasyonsz=Random.Range(0,180);
			go.Rotate(0,0,rotasyonsz);
			}
		}
	}
}
