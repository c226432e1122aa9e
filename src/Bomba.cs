/*
 * Explodes once, when a body on layer 8, 11 or 12 enters its trigger fast enough. The blast shows
 * the child named pat, calls SesVer(0) on the Kontroller object's KontrolerSc and pushes every
 * rigidbody on layers 8 and 12 within DaireCapi away from its centre. It then adds a FadeBuyut
 * component, and patladi keeps the blast to a single time.
 */
using UnityEngine;

public class Bomba : MonoBehaviour {
	public float DaireCapi = 1.5f;
	public float HIZ = 20.0f;
	private GameObject[] gos;
	
	public float PatlamaKuvveti = 1;
	public GameObject PatlamaGO;
	LayerMask LMask;
	bool patladi;

	/// <summary>
	/// The child named pat is the blast visual and stays hidden until the explosion; if several
	/// children share that name, the last one found is used.
	/// </summary>
	void Start () {
		foreach(Transform T in transform)
		{
			if(T.name=="pat")
				PatlamaGO = T.gameObject;
		}
		PatlamaGO.SetActive(false);
		
	}
	void OnDrawGizmosSelected() {
		
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere(transform.position, DaireCapi);
	}
	void OnTriggerEnter2D(Collider2D kim) 
	{
		int Katman = kim.gameObject.layer;
		if(Katman==12||Katman==8||Katman==11)
		{
			if( !patladi ) 
			{
				Vector2 Carpma = Vector2.zero;
				Rigidbody2D rb = kim.GetComponent<Rigidbody2D>();
				if(rb==null) return;
				Carpma = rb.velocity;
				if(Carpma==Vector2.zero) return;
				float Hiz = Carpma.magnitude;
				// Bodies slower than PatlamaKuvveti leave the bomb armed; with the default 1, a
				// hit at speed 0.8 returns here and a later, faster hit can still set it off.
				if(Hiz<PatlamaKuvveti) return;
				
				patladi = true;
				
				PatlamaGO.SetActive(true);
				GameObject.Find("Kontroller") .GetComponent<KontrolerSc>().SesVer(0);
				LMask = (1<<12) | (1<<8) ;
				Vector2 Yon;
				
				Collider2D[] colliders = Physics2D.OverlapCircleAll(transform.position, DaireCapi, LMask );
				foreach (Collider2D hit in colliders) { 
					Rigidbody2D hitRb = hit.gameObject.GetComponent<Rigidbody2D>(); 
					if( hitRb != null ){ 
						Yon.x = hit.gameObject.transform.position.x - transform.position.x;
						// The 0.3 is added before normalizing, so a body level with the bomb is
						// thrown slightly upward, and every push has a speed of exactly HIZ.
						Yon.y = hit.gameObject.transform.position.y - transform.position.y + 0.3f;
						Yon.Normalize();
						hitRb.velocity = Yon * HIZ; 
						hitRb.AddTorque(HIZ*3);

					} 
				} 
				gameObject.AddComponent<FadeBuyut>().Hiz = 8;
			}
		}
	}
}
