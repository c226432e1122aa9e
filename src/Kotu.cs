/*
 * Starts its animator frozen and lets it play after a random delay of 1 to 19 whole seconds. A
 * colliding body moving at SesHizi or faster plays clip 5 through the Kontroller object.
 */
using UnityEngine;

public class Kotu : MonoBehaviour {
	
	private Animator anim;
	private int Animbasla;
	private float ilkZaman;
	private bool GOZbasladi=false;
	public float SesHizi = 2;
	// Use this for initialization
	void Start () {
		anim=GetComponent<Animator>();
		anim.speed = 0;
		ilkZaman=Time.time;
		Animbasla=Random.Range ( 1, 20 );
	}
	
	void OnCollisionEnter2D(Collision2D kim)
	{
		Vector2 hiz=Vector2.zero;
			Rigidbody2D rb2d=kim.gameObject.GetComponent<Rigidbody2D>();
			if(rb2d==null)return;
			hiz = rb2d.velocity;
			if(hiz==Vector2.zero)return;
				float h =hiz.magnitude;
				if(h<SesHizi)return;
		GameObject.Find("Kontroller").GetComponent<KontrolerSc>().SesVer(5);
	}
	// Update is called once per frame
	void Update () {
		if(!GOZbasladi){
			if(Time.time>ilkZaman+Animbasla){
				anim.speed = 1;
				GOZbasladi=true;
			}
		}
	}
}
