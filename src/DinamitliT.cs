/*
 * Explodes on the first collider that enters its trigger, with no speed or layer check. The blast
 * shows the child Patlama, pushes rigidbodies on layers 8 and 12 within DaireCapi outward at speed
 * HIZ with a torque of five times HIZ, and adds a FadeBuyut with Hiz 10.
 */
using UnityEngine;

public class DinamitliT : MonoBehaviour {
	public float DaireCapi = 1.5f;
	public float HIZ = 20.0f;
	private GameObject[] gos;
	bool patladi;
	private GameObject patlama;
	// Use this for initialization
	void Start () {
		foreach(Transform T in transform)
		{
			if(T.name == "Patlama")
			{
				patlama = T.gameObject;
				patlama.SetActive(false);
			}
		}
	}
	void OnDrawGizmosSelected() {
        
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, DaireCapi);
    }
	void OnTriggerEnter2D(Collider2D kim) 
	{
       if( !patladi ) 
		{
			patladi = true;
			patlama.SetActive(true);
			Vector2 Kuvvet = Vector2.zero;
			LayerMask LMask = (1<<12)  |  (1<<8);
			Collider2D[] colliders = Physics2D.OverlapCircleAll(transform.position, DaireCapi ,LMask );
			foreach (Collider2D hit in colliders) { 
				Rigidbody2D hitRb = hit.gameObject.GetComponent<Rigidbody2D>(); 
				if( hitRb != null ){ 
					Kuvvet.x =  hit.gameObject.transform.position.x - transform.position.x ;
					// The 0.2 upward offset is added before normalizing, so pushes lean upward
					// while their speed stays exactly HIZ.
					Kuvvet.y =  hit.gameObject.transform.position.y - transform.position.y +0.2f;
					Kuvvet.Normalize();
					hitRb.velocity = Kuvvet * HIZ; 
					hitRb.AddTorque(HIZ*5 );
				} 
			} 
			gameObject.AddComponent<FadeBuyut>().Hiz = 10;
		}
    }
}
