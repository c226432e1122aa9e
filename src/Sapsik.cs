using UnityEngine;

public class Sapsik : MonoBehaviour {
	private bool grounded ;
	private Animator anim;
	private GameObject groundCheck;
	float ZiplamaGucu=5.0f;
	// Use this for initialization
	void Awake () {
		anim = GetComponent<Animator>();
	}
void Start () {

		foreach (Transform go in transform){	
			if (go.name=="floor"){
				groundCheck=go.gameObject;
			}
		}
	}
	
	void Ziplama () {
		rigidbody2D.velocity=new Vector2(0,ZiplamaGucu);
	}

		void FixedUpdate () {
			// Grounded when the line to the "floor" child crosses the "zemin" layer.
			grounded = Physics2D.Linecast(transform.position,groundCheck.transform.position, 1 << LayerMask.NameToLayer("zemin"));
		
			if (grounded){
			// Jumps only when at rest vertically and no jump is waiting. The animation starts now
			// and the velocity is applied 0.2 seconds later.
			if (rigidbody2D.velocity.y==0 && !IsInvoking("Ziplama")){
					anim.SetTrigger("sapsizip");
					Invoke("Ziplama",0.2f);
				}	

		}
	}
}
