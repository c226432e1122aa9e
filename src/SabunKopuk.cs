/*
 * Makes a floating pickup that bobs above its start position. On its first trigger contact with an
 * object tagged "temp" or "KartopAktif", it plays sound 1, grants the bonus named by its first
 * child and fades out with FadeBuyut.
 */
using UnityEngine;

public class SabunKopuk : MonoBehaviour {
	protected Vector3 ilkyer;
	protected bool TriggerOkey;
	protected GameObject Atmanokta;
	protected string Childismi;
void Start(){
		ilkyer=transform.position;
		Atmanokta=GameObject.Find("AtmaNoktasi");
		// The first child's name decides the bonus: "dinamit", "kartop" or "yildiz".
		GameObject child=gameObject.transform.GetChild(0).gameObject;
		Childismi=child.name;
	}

	void Update(){
		// The pickup rises 0.1 units over one second and falls back over the next, a two-second
		// cycle.
		float saat=Mathf.PingPong(Time.time*0.1f,0.1f);
		saat=ilkyer.y+saat;
		transform.position=new Vector3(ilkyer.x,saat,ilkyer.z);
	}

	void OnTriggerEnter2D(Collider2D kim){
		if (TriggerOkey){return;}
		if (kim.gameObject.tag=="temp"|| kim.gameObject.tag=="KartopAktif" ){
			TriggerGeldi();
			TriggerOkey=true;
		}
	}

	void TriggerGeldi(){
		GameObject kont=GameObject.Find("Kontroller");
		kont.GetComponent<KontrolerSc>().SesVer(1);
		DaireOk atmaok= Atmanokta.GetComponent<DaireOk>();
		if (Childismi=="dinamit"){
			atmaok.dinamitGoster();
		}
		if (Childismi=="kartop"){
			atmaok.Makineli=true;
		}
		if (Childismi=="yildiz"){
			KontrolerSc.ToplamYildiz++;
		}
		gameObject.AddComponent<FadeBuyut>().Hiz=4;

	}
}
