/*
 * Turns the object's 2D collider into a sprite button. A mouse or touch press over it grows the
 * object to 1.1 times its starting x scale and tints the first child's sprite light grey. Release
 * runs an action chosen by the object's own name: resume or pause through the "Kontroller"
 * object's KontrolerSc and Time.timeScale, load the next level, the main menu or the same level,
 * or toggle sound. For the "ses" object, Start finds the "acik" and "kapali" children and shows
 * the one matching KontrolerSc.SesAcik.
 */
using UnityEngine;

public class PauseSc : MonoBehaviour {
	float Orjinalboy=0.9f;Color Bey=Color.white,Kir=Color.red;
	public int ToplamLevel=60;
	/// <summary>
	/// DokunmaID holds the finger that pressed the button, or -1 when none does, so only that
	/// finger's release fires the action.
	/// </summary>
	Vector3 wp3;Vector2 wp2;SpriteRenderer Sr;public int DokunmaID=-1;
	GameObject SesAktifGo,SesKapaliGo;
	// Use this for initialization
	void Start () {
		Kir=new Color(0.8f,0.8f,0.8f,1);
		if (transform.childCount>0){
			Sr=transform.GetChild(0).gameObject.GetComponent("SpriteRenderer") as SpriteRenderer;
		}
		DokunmaID=-1;
		// Scale is always set uniformly from this x value, so a button with unequal axes becomes
		// uniform after its first press.
		Orjinalboy=transform.localScale.x;
		if (name=="ses"){
			foreach(Transform t in transform){
				if (t.name=="acik"){
					SesAktifGo=t.gameObject;
				}
				if (t.name=="kapali"){
					SesKapaliGo=t.gameObject;
				}
			}
			if (KontrolerSc.SesAcik){
				SesAc();
			}else{
				SesKapat();
			}
		}
	}

	void SesKapat(){
		SesAktifGo.SetActive(false);
		SesKapaliGo.SetActive(true);
		GameObject kontrol=GameObject.Find("Kontroller");
		kontrol.GetComponent<KontrolerSc>().audio.Stop();
	}

	void SesAc(){
		SesAktifGo.SetActive(true);
		SesKapaliGo.SetActive(false);
		GameObject kontrol=GameObject.Find("Kontroller");
		kontrol.GetComponent<KontrolerSc>().audio.Play();
	}

	// Update is called once per frame
	void Update () {
		if (gameObject.collider2D!=null){   
		// With no touches the mouse is used instead, and the press and the release each count only
		// if the pointer is over the collider in that frame.
		if (Input.touchCount<1){//mouse olayi
				Vector3 fareYeri=Camera.main.ScreenToWorldPoint(Input.mousePosition);
				if (Input.GetMouseButtonDown(0) && collider2D.OverlapPoint(new Vector2( fareYeri.x,fareYeri.y))){
					Basladi();
				} 
				if (Input.GetMouseButtonUp(0) && collider2D.OverlapPoint(new Vector2( fareYeri.x,fareYeri.y))){
					DokunmaBitti();
				} 
			}else{//dokunmatik olayi
			for (int i=0;i<Input.touchCount;i++){
					wp3 = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
					wp2 = new Vector2(wp3.x,wp3.y);
				if (gameObject.collider2D.OverlapPoint(wp2)){
					if (Input.GetTouch(i).phase==TouchPhase.Began){
						DokunmaID=Input.GetTouch(i).fingerId;
						Basladi();
					}
					if (Input.GetTouch(i).phase==TouchPhase.Moved){
						DokunmaID=Input.GetTouch(i).fingerId;
						Surtundu();
					}
				}else{
					// A tracked finger that drags off the collider shrinks the button and drops
					// its id, so lifting that finger later runs no action.
					if (Input.GetTouch(i).phase==TouchPhase.Moved){
						if (Input.GetTouch(i).fingerId==DokunmaID){
							UzakSurtundu();
							DokunmaID=-1;
						}
					}
				}
				if (Input.GetTouch(i).phase==TouchPhase.Ended){
					if (Input.GetTouch(i).fingerId==DokunmaID){
							DokunmaBitti();
							DokunmaID=-1;
					}
				}
				}
			}
		}
	}

	void Buyut(){
		float boy=Orjinalboy*1.1f;
		Vector3 boyut=new Vector3(boy,boy,boy);
		gameObject.transform.localScale=boyut;
		if (Sr) Sr.color=Kir;
	}

	void Kucult(){
		Vector3 boyut=new Vector3(Orjinalboy,Orjinalboy,Orjinalboy);
		gameObject.transform.localScale=boyut;
		if (Sr) Sr.color=Bey;
	}

	public void Basladi(){
		Buyut();
	}

	public void Surtundu(){
		Buyut();
	}

	public void UzakSurtundu(){
		Kucult();
	}
	public void DokunmaBitti(){
		if (name=="LevelBasla"){
			Time.timeScale=1;
			Kucult();			
			GameObject kontroller=GameObject.Find("Kontroller");
			KontrolerSc kontrolsc= kontroller.GetComponent<KontrolerSc>();
			kontrolsc.OyunDevam();

		}
		if (name=="PauseButt"){
			Kucult();
			GameObject kontroller=GameObject.Find("Kontroller");
			KontrolerSc kontrolsc=kontroller.GetComponent<KontrolerSc>();
			kontrolsc.OyunuDondur();
			kontrolsc.MenuAcik=true;
			Time.timeScale=0;
		}
		if (name=="continue"){
			Time.timeScale=1;
			Kucult();
			GameObject kontroller=GameObject.Find("Kontroller");
			KontrolerSc kontrolsc= kontroller.GetComponent<KontrolerSc>();
			kontrolsc.OyunDevam();
			}
		if (name=="next"){
			KontrolerSc.GamePaused=false;
			Time.timeScale=1;
			Kucult();
			string SLevel=Application.loadedLevelName;
			if (SLevel=="ilkLevel"){
				Application.LoadLevel("level1");
				return;
			}
			// After level50, the next level opens only if the stars saved for levels 1 to
			// ToplamLevel add up to at least 140; otherwise the "LevelSec" scene loads.
			if (SLevel=="level50"){
				int top=0,say=0;
				for (int i=1;i<=ToplamLevel;i++){
					say=PlayerPrefs.GetInt("level"+i.ToString()+"star");
					top+=say;
				}
				if (top<140){
					Application.LoadLevel("LevelSec");
					return;
				}
			}

			// In every other case the number after "level" is incremented, so "level7" becomes
			// "level8".
			SLevel= SLevel.Replace("level","");
			int levelo=int.Parse(SLevel);
			levelo++;
			string yenilevelno=levelo.ToString();
			SLevel="level"+yenilevelno;
			Application.LoadLevel(SLevel);
			}
		if (name=="home"){		
			KontrolerSc.GamePaused=false;
			Time.timeScale=1;Kucult();
			Application.LoadLevel("AnaMenu");
			}
		if (name=="reply"){			
			KontrolerSc.GamePaused=false;
			Time.timeScale=1;Kucult();
			Application.LoadLevel(Application.loadedLevel);
			}
		if (name=="ses"){
			Kucult();
			if (KontrolerSc.SesAcik==false){
					SesAc ();
				KontrolerSc.SesAcik=true; 
				// The saved sound setting is 1 for on and 2 for off.
				PlayerPrefs.SetInt("Sesvar",1);
				PlayerPrefs.Save();
				}else{
				SesKapat ();
				SesKapaliGo.SetActive(true);
					KontrolerSc.SesAcik=false;
				PlayerPrefs.SetInt("Sesvar",2);
				PlayerPrefs.Save();
				}
			}
		}

		
}
