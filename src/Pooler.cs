/*
 * Reuses copies of DepoNesnesi. DepoDoldur must run first to create the inactive copies; DepodanAl
 * then returns the first inactive one, a fresh copy if growth is allowed, or else null.
 */
using UnityEngine;
using System.Collections.Generic;

public class Pooler : MonoBehaviour {
	public GameObject DepoNesnesi;
	bool DiziBuyuyebilir;
	List <GameObject> DepoDizisi;
	string Kopyaismi;
	// Use this for initialization
	protected void DepoDoldur(string ismi="kopya",int KopyaSay=25,bool Buyuyebilir=false) {
		Kopyaismi=ismi;
		DiziBuyuyebilir=Buyuyebilir;
		DepoDizisi=new List<GameObject>();
		for (int i=0;i<KopyaSay;i++){
		GameObject kopya=Instantiate(DepoNesnesi) as GameObject;
		kopya.name=ismi;
		kopya.SetActive(false);
			DepoDizisi.Add(kopya);
		}
	}
	/// <summary>
	/// The returned copy is not activated here, so until the caller activates it the same copy is
	/// handed out again.
	/// </summary>
	protected GameObject DepodanAl(){
		for (int i=0;i<DepoDizisi.Count;i++){ 
			if (DepoDizisi[i].activeInHierarchy==false){
				return DepoDizisi[i];
			}
			}
		if (DiziBuyuyebilir==true){
			GameObject kopya=Instantiate(DepoNesnesi) as GameObject;
			kopya.name=Kopyaismi;
			DepoDizisi.Add(kopya);
			return kopya;
		}
		return null;
	}
}
