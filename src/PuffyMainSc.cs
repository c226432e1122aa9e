/*
 * Holds the level's shared state. Awake spawns the "Kontroller" prefab from Resources under that
 * name so other scripts can find it. Start lays out the ball counter and level label and counts
 * the objects tagged "Kotu", and the counters then fall as TopAzalt and KotuAzalt are called. When
 * the last counted enemy goes, it starts the win sequence on Puffy, AtmaNoktasi and KontrolerSc,
 * and calls OyunuKazandi again two seconds later.
 */
using UnityEngine;
using System.Collections;

public class PuffyMainSc : MonoBehaviour {
	GameObject SayacGo,TopSayar;
	int Kotusay,OluKotu;
	public int TopSayisi=5;
	// Use this for initialization
	void Awake () {
		GameObject kontroller=Instantiate(Resources.Load("Kontroller",typeof(GameObject))) as GameObject;
		kontroller.transform.position=Vector3.zero;
		kontroller.name="Kontroller";
	}
	
	void Start () {
		Physics2D.gravity=new Vector2(0,-9.81f);
		foreach(Transform go in transform){
			if (go.name=="KotuSay"){
				SayacGo=go.gameObject;
				SayacGo.transform.position=new Vector3(0.05f,0.98f,0);
			}
			if (go.name=="topsayar"){
				TopSayar=go.gameObject;
			}
		}
		// Detached after the walk: a child that leaves during it makes the walk skip the next one.
		SayacGo.transform.parent=null;
		SpriteRenderer s=TopSayar.GetComponent<SpriteRenderer>();
		Vector3 bas=Camera.main.ScreenToWorldPoint(new Vector3(0,0,5));
		Vector3 bit=Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height,5));
		Vector3 topf=new Vector3();
		// The ball icon is inset from the screen's top-left corner by 0.7 of its sprite size. The
		// counter text goes slightly up and right of the icon and is converted to viewport
		// coordinates, which GUIText positions use.
		topf.x=bas.x+s.sprite.bounds.size.x*0.7f;
		topf.y=bit.y-s.sprite.bounds.size.y*0.7f;
		TopSayar.transform.position=topf;
		topf=TopSayar.transform.position;
		topf.y+=s.sprite.bounds.size.y*0.4f;
		topf.x+=s.sprite.bounds.size.x*0.2f;
		topf=Camera.main.WorldToViewportPoint(topf);
		SayacGo.transform.position=topf;
		GameObject[] kotular=GameObject.FindGameObjectsWithTag("Kotu");
		Kotusay=kotular.Length;
		SayacGo.guiText.text=TopSayisi.ToString();

		GameObject levelSay=Instantiate(SayacGo,transform.position,Quaternion.identity) as GameObject;
		levelSay.name="LevelSay";
		levelSay.transform.position=new Vector3(0.5f,0.98f,0);
		string levelismi=Application.loadedLevelName;
		if (levelismi=="ilkLevel"){
			levelSay.guiText.text=string.Empty;
		}else{
			levelismi=levelismi.Replace("level","Level: ");
			levelSay.guiText.text=levelismi;
		}
		//text boyutlarini artir
		int fontBoyu=Screen.width/50;
		// Font size scales with screen width: 1280 px gives 25, and 600 px gives 12, which is
		// raised to the minimum of 15.
		if (fontBoyu<15){
			fontBoyu=15;
		}
		SayacGo.guiText.fontSize=fontBoyu;
		levelSay.guiText.fontSize=fontBoyu;
	}

	/// <summary>
	/// Returns the count from before the decrement: 5 becomes 4, shows "4" and returns 5. At 0 the
	/// count goes to -1, the label keeps "0" and 0 is returned.
	/// </summary>
	public int TopAzalt(){
		TopSayisi--;
		if (TopSayisi>=0){
			SayacGo.guiText.text=TopSayisi.ToString();
		}
		return TopSayisi+1;
	}
	public void KotuAzalt(){
		OluKotu++;
		if (Kotusay==OluKotu){
			StartCoroutine(NextLevel(2.0f));
			GameObject puffy=GameObject.Find("Puffy");
			puffy.GetComponent<PuffySc>().LevelKazandi();
			GameObject atmanok=GameObject.Find("AtmaNoktasi");
			atmanok.GetComponent<DaireOk>().OyunBitti=true;
			atmanok.GetComponent<DaireOk>().ToplariGizle();
			GameObject kont=GameObject.Find("Kontroller");
			kont.GetComponent<KontrolerSc>().OyunuKazandi();

		}
		
	}
	IEnumerator NextLevel(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		NextMenu();
	}
	
	private void NextMenu(){

			GameObject kontroller=GameObject.Find("Kontroller");
			KontrolerSc kontrolsc= kontroller.GetComponent<KontrolerSc>();
		kontrolsc.OyunuKazandi();
	}
}
