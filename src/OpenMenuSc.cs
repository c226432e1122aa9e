/*
 * Draws the level number and PuffyMainSc's ball count as digit sprites under this object, at the
 * local positions of the "LeveladPos" and "TopadPos" children. Nothing is drawn in "ilkLevel".
 * NumaraYaz builds one sprite per digit, and YukariCek puts each sprite on the "Menuler" sorting
 * layer at order 255 with 0.6 scale.
 */
using UnityEngine;

public class OpenMenuSc : MonoBehaviour {
public Sprite[] Sayilar;

	// Use this for initialization
	void Start () {
		Vector3 LeveladPos=Vector3.zero;
		Vector3 TopadPos=Vector3.zero;
		foreach(Transform t in transform){
			if (t.name=="LeveladPos"){
				LeveladPos=t.gameObject.transform.localPosition;
			}
			if (t.name=="TopadPos"){
				TopadPos=t.gameObject.transform.localPosition;
			}
		}
		int topsayi=GameObject.Find("PuffyMain").GetComponent<PuffyMainSc>().TopSayisi;
		string levelismi=Application.loadedLevelName;
		if (levelismi!="ilkLevel"){
			NumaraYaz(levelismi,LeveladPos);
		NumaraYaz(topsayi.ToString(),TopadPos);
		}
	}

	void NumaraYaz(string levelismi,Vector3 LeveladPos){
		// Strips "level", so "level23" becomes "23". Then sayi is 23 and the first digit 2 picks
		// Sayilar[2], so Sayilar is indexed by digit value.
		levelismi=levelismi.Replace("level",string.Empty);
		char[] rakamlar=levelismi.ToCharArray();
		string rakam=rakamlar[0].ToString();
		int sayi=int.Parse(levelismi);
		int harfsayi=int.Parse(rakam);
		GameObject go,go2=null,go3=null;
		//sayinin bir basamaklimi
		go=new GameObject();
		go.AddComponent<SpriteRenderer>().sprite=Sayilar[harfsayi];
		go.transform.parent = transform;
		go.transform.localPosition=LeveladPos;
		go.name="t_"+rakam;
		YukariCek (go);
		// Extra digits are spaced 0.4 apart from the given position: two digits sit at x offsets 0
		// and 0.4, three at 0, 0.4 and 0.8.
		if (sayi>9){
			//sayi iki basamakli
			rakam=rakamlar[1].ToString();
			harfsayi=int.Parse(rakam);
		go2=new GameObject();
		go2.AddComponent<SpriteRenderer>().sprite=Sayilar[harfsayi];
			go2.transform.parent = transform;
			go2.name = "t_"+ rakam;
			YukariCek (go2);
			if (sayi>99){
				//sayi 3 basamakli
				rakam=rakamlar[2].ToString();
				harfsayi=int.Parse(rakam);
				go3=new GameObject();
				go3.AddComponent<SpriteRenderer>().sprite=Sayilar[harfsayi];
				go3.transform.parent = transform;
				go3.name = "t_"+ rakam;
				go.transform.localPosition=LeveladPos;
				LeveladPos.x+=0.4f;
				go2.transform.localPosition=LeveladPos;
				LeveladPos.x+=0.4f;
				go3.transform.localPosition=LeveladPos;
				YukariCek (go3);

			}else{
				//iki basamakli sayidir
				go.transform.localPosition=LeveladPos;
				LeveladPos.x+=0.4f;
				go2.transform.localPosition=LeveladPos;
			}
			
		}
	}

	void YukariCek (GameObject go){
		SpriteRenderer sr=go.GetComponent<SpriteRenderer>();
		sr.sortingOrder=255;
		sr.sortingLayerName="Menuler";
		go.transform.localScale=Vector3.one*0.6f;
	}
}
