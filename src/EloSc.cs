/*
 * Swaps this sprite every 0.3 seconds between its own image and the image of its hidden child
 * Elo2, giving a two-frame loop.
 */
using UnityEngine;

public class EloSc : MonoBehaviour {

	Sprite Sprit;
	Sprite Sprit2;
	GameObject Elo2;
	bool Ustte;
	
	void Start () {
		Sprit = GetComponent<SpriteRenderer>().sprite;
		foreach(Transform T in transform)
		{
			if(T.name == "Elo2")
			{
				Elo2 = T.gameObject;
				Sprit2 = T.GetComponent<SpriteRenderer>().sprite;
				Elo2.SetActive(false);
			}
		}
		
		InvokeRepeating("Degistir" , 0.3f , 0.3f );
	}
	
	void Degistir()
	{
		Ustte = !Ustte;
		
		SpriteRenderer SR = GetComponent<SpriteRenderer>();
		if(Ustte)
			SR.sprite  = Sprit;
		else
			SR.sprite = Sprit2;
	}
}
