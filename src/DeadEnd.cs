/*
 * The boundary walls use this to deactivate anything that enters their trigger. Objects tagged
 * Kotu are first reported to PuffyMainSc.KotuAzalt.
 */
using UnityEngine;

public class DeadEnd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject obj = GameObject.Find("PuffyMain");
		if (obj != null)
		{
			PuffmainSC = obj.GetComponent<PuffyMainSc>();
		}
	}
	void OnTriggerEnter2D(Collider2D kim) 
	{
		if(kim.tag == "Kotu")
		{
			PuffmainSC.KotuAzalt();
		}
		kim.gameObject.SetActive(false);
	}
	
	PuffyMainSc PuffmainSC;
}
