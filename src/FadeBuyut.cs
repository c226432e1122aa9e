/*
 * Turns its object into a one-shot fade effect. Start removes every component except the sprite
 * renderer, transform, audio source and this script. Each frame then grows the object toward
 * HedefBoyut times its starting scale while easing alpha to zero.
 */
using UnityEngine;
public class FadeBuyut : MonoBehaviour {
	public float HedefBoyut=3;
	public float Hiz=2;
	private Vector3 baseScale;
	private SpriteRenderer sR;
	private Color sonRenk;
	private Vector3 hedefScale;
	

	void Start () {
		hedefScale=transform.localScale*HedefBoyut;
		sR=gameObject.GetComponent<SpriteRenderer>();
		sonRenk=sR.color;
		sonRenk.a=0;
		Component[] comps;
		comps=GetComponents(typeof(Component));
		foreach(Component comp in comps){
			if(comp.GetType()!=typeof(SpriteRenderer) &&
			   comp.GetType()!=typeof(Transform) &&
			   comp.GetType()!=typeof(FadeBuyut) &&
			   comp.GetType()!=typeof(AudioSource)){
				Destroy(comp);
			}
		}
	}
	
	void Update () {
		transform.localScale=Vector3.Lerp(transform.localScale,hedefScale,Hiz*Time.deltaTime);
		sR.color=Color.Lerp(sR.color,sonRenk,Hiz*Time.deltaTime);
		// Lerp only approaches zero alpha and never reaches it, so this 0.05 cutoff is what ends
		// the effect.
		if(sR.color.a<0.05)
			gameObject.SetActive(false);
	}
}
