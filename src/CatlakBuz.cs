/*
 * Shatters when an object tagged KartopAktif or temp enters its trigger. Its hidden child pieces
 * are shown, detached and sent off, and this object is deactivated.
 */
using UnityEngine;

public class CatlakBuz : MonoBehaviour {
	
	public GameObject [] Parcalar;
	bool Catladi;
	void Start () 
	{
		Parcalar = new GameObject[4];
		int Say = 0;
		foreach(Transform PARCA in transform)
		{
			Parcalar[Say] = PARCA.gameObject;
			Parcalar[Say].SetActive(false);
			Say++;
		}
	}
	
	void OnTriggerEnter2D(Collider2D kim) 
	{
		if(!Catladi)
		{
			if(kim.gameObject.tag=="KartopAktif" || kim.gameObject.tag=="temp")
			{
				float MultX = 1;
				if( kim.transform.position.x > transform.position.x)
					MultX = -1;
				
				foreach(GameObject Par in Parcalar)
				{
					// The int overload of Random.Range excludes its upper bound, so each piece
					// gets an equal speed of 0 to 4 on both axes, negated when the hitter is to
					// the right.
					float SpX = Random.Range(0 , 5 )*MultX;
					Par.SetActive(true);
					Par.rigidbody2D.velocity = new Vector2(SpX,SpX);
					Par.transform.parent = null;
				}
				Catladi = true;
				gameObject.SetActive(false);
			}
		}
	}
}
