/*
 * Plays a hit clip when a body with a Rigidbody2D strikes at KartopSesHizi or faster. VurmaSesNo
 * picks the clip, and 0 selects the default clip 5.
 */
using UnityEngine;

public class KotuDustu : MonoBehaviour {
	
	public int VurmaSesNo;
	public int DusmeSesNo;
	
	public float KartopSesHizi = 2;
	void OnCollisionEnter2D(Collision2D kim)
	{
		Vector2 hiz=Vector2.zero;
			Rigidbody2D rb2d=kim.gameObject.GetComponent<Rigidbody2D>();
			if(rb2d==null)return;
			hiz = rb2d.velocity;
			if(hiz==Vector2.zero)return;
				float h =hiz.magnitude;
				if(h<KartopSesHizi)return;
					if(VurmaSesNo!=0){
						GameObject.Find("Kontroller").GetComponent<KontrolerSc>().SesVer(VurmaSesNo);
					}else{
						GameObject.Find("Kontroller").GetComponent<KontrolerSc>().SesVer(5);
					}
	}
}
