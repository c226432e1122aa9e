/*
 * Acts as a bomb that deactivates itself once it falls below y = -10. Its first trigger contact
 * sets the "Ucak" object's Bombaladi flag to false, shows the "Patlama" child, flings nearby
 * "Kotu" bodies and adds a FadeBuyut at speed 10. The patladi flag turns later contacts into
 * no-ops.
 */
using UnityEngine;

public class NukeSc : MonoBehaviour {
	GameObject[] gos;
	bool patladi;
	GameObject patlama;
	public float DaireCapi=1.5f;
	public float HIZ=20f;
	// Use this for initialization
	void Start () {
		foreach (Transform go in transform) {
			if (go.name == "Patlama") {
				patlama = go.gameObject;
				patlama.SetActive(false);
			}
		}
	}
	
		void FixedUpdate () {
			if (gameObject.transform.position.y < -10f) {
				gameObject.SetActive(false);
		}
	}
	void OnDrawGizmosSelected(){
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere(transform.position,DaireCapi);

	}

	void OnTriggerEnter2D(Collider2D kim){

		if (!patladi) {
			GameObject.Find ("Ucak").GetComponent<UcakSc> ().Bombaladi = false;
		patladi = true;
		patlama.SetActive (true);
				Vector2 YON;
				LayerMask enemyMask = 1<<LayerMask.NameToLayer("Kotu");
				Collider2D[] kotular = Physics2D.OverlapCircleAll(transform.position, DaireCapi, enemyMask);
				foreach(Collider2D k in kotular){
			if (k.tag=="Kotu"){
						Rigidbody2D kotu = k.gameObject.GetComponent<Rigidbody2D>();

						if (kotu!=null){
							YON.x=k.gameObject.transform.position.x-transform.position.x;
							// The direction runs from the bomb to the body and is lifted by 0.2 so
							// hits lean upward. For a body 1 unit to the right at equal height
							// this gives (1, 0.2), normalized to about (0.98, 0.20), which at HIZ
							// 20 becomes velocity (19.6, 3.9).
							YON.y=k.gameObject.transform.position.y-transform.position.y+0.2f;
							YON.Normalize();
							kotu.velocity=YON*HIZ;
							kotu.AddTorque(HIZ*5);
						}
					}
				}

			gameObject.AddComponent<FadeBuyut>().Hiz=10;
		} 
	}
}
