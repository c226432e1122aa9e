/*
 * Moves each cloud in Buluts 0.005 units left every physics step. A cloud whose centre is more
 * than half its sprite width left of the BulutSol marker jumps back to the BulutSagUst x, at a
 * random height between the BulutSagAlt and BulutSagUst markers.
 */
using UnityEngine;

public class Bulutlar : MonoBehaviour {
	
	public GameObject[] Buluts;
	Vector3 SolKenar;
	Vector3 SagUst;
	Vector3 SagAlt;
	
	void Start () 
	{
		foreach(Transform T in transform)
		{
			if(T.name=="BulutSol")
				SolKenar =	T.transform.position;
			if(T.name=="BulutSagAlt")
				SagAlt =  T.transform.position;
			if(T.name=="BulutSagUst")
				SagUst =   T.transform.position;
		}
	}
	
	void FixedUpdate()
	{
		SpriteRenderer SR;
		Vector3 POS;
		foreach(GameObject T in Buluts)
		{
			SR = T.GetComponent<SpriteRenderer>();
			POS = T.transform.position;
			POS.x -=0.005f;
			T.transform.position = POS ;
			if(T.transform.position.x  < SolKenar.x  - SR.sprite.bounds.size.x*0.5f)
			{
				POS.y = Random.Range( SagAlt.y ,  SagUst.y) ;
				POS.x = SagUst.x ;
				T.transform.position =POS;
			}
		}
	}
}
