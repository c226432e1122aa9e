/*
 * Level controller. Start resets static state, records the level number, finds the menu children
 * and sizes the pause button. The win, lose and pause methods each open one menu and set
 * GamePaused, guarded by MenuAcik so only the first runs until OyunDevam clears it. Each level
 * start, win or loss also advances a saved ad counter.
 */
using UnityEngine;

public class KontrolerSc : MonoBehaviour {
	/// <summary>
	/// These statics outlive scene loads, so Start resets ToplamYildiz and GamePaused.
	/// </summary>
	public static bool GamePaused;
	public static bool SesAcik=true;
	public static int ToplamYildiz=0;
	public bool MenuAcik;
	public AudioClip[] Sesler;
	
	
	private int Reklamsay=0;
	private GameObject PauseMenu;
	private GameObject PauseButt;
	private GameObject LostMenu;
	private GameObject NextMenu;
	private GameObject OpenMenu;
	
	
	private GameObject ZamanGo;
	/// <summary>
	/// Cycles the saved Reklamsay counter through 1 to 5. A stored 2 becomes 3 and preloads an
	/// interstitial. A stored 4 becomes 5, shows the ad only when the scene index exceeds 6, then
	/// stores 1. A stored 5 wraps straight to 1.
	/// </summary>
	void interstYukle(){
		
		int yalnizSaymaMaxLevel=6;
		int sayimasiMax=5;
		Reklamsay=PlayerPrefs.GetInt("Reklamsay");
		
		Reklamsay++;
		if(Reklamsay>sayimasiMax)Reklamsay=1;

		if(Reklamsay==sayimasiMax-2){
			AdmobAd.Instance().LoadInterstitialAd (true);
		}
		if(Reklamsay==sayimasiMax){
			int level=Application.loadedLevel;
			if(level>yalnizSaymaMaxLevel)
				AdmobAd.Instance().ShowInterstitialAd();
			Reklamsay=1;
		}
		PlayerPrefs.SetInt("Reklamsay",Reklamsay);
	}
	public void SesVer(int SesNo){
		if(!SesAcik)
			return;
		// SesNo indexes Sesler directly, so callers must pass a valid clip index.
		AudioSource.PlayClipAtPoint(Sesler[SesNo],transform.position);
	}
	void MenuGel(GameObject go){
		
			
			Vector3 menupos=Camera.main.transform.position;
			menupos.z=0;
				go.transform.position=menupos;
	}
	void MenuGit(){
	}
	public void OyunuKaybetti(){
		if(MenuAcik)
			return;
		MenuAcik=true;
		interstYukle();
		if(SesAcik)
			SesVer(4);
		LostMenu.SetActive(true);
		MenuGel(LostMenu);
		GamePaused=true;
	}
	public void OyunuKazandi(){
		if(MenuAcik)
			return;
		MenuAcik=true;
		interstYukle();
		if(SesAcik)
			SesVer(3);
		NextMenu.SetActive(true);
		GamePaused=true;
		NextMenu.GetComponent<NextMenuSc>().YildizYap();
		MenuGel(NextMenu);
	} 
	public void OyunuDondur(){
		if(MenuAcik)
			return;
		MenuAcik=true;
		PauseMenu.SetActive(true);
		GamePaused=true;
		// Only the pause path freezes time; Start sets timeScale to 1 when a scene loads.
		Time.timeScale=0;
		Vector3 menupos=Camera.main.transform.position;
		menupos.z=0;
		PauseMenu.transform.position=menupos;
		MenuGel(PauseMenu);
	}
	public void OyunDevam(){
		MenuAcik=false;
		PauseMenu.SetActive(false);
		OpenMenu.SetActive(false);
		LostMenu.SetActive(false);
		GamePaused=false;	
	}
	void Start () {
		ToplamYildiz=0;
		Time.timeScale = 1f;
		interstYukle();
		if(SesAcik){
			audio.Play();
		}
		string levelismi=Application.loadedLevelName;
		// A scene named like "level12" yields 12, saved as KaldigimLevel. The text left after
		// removing "level" must be all digits for int.Parse.
		if(levelismi.Contains("level")){
			levelismi=levelismi.Replace("level", string.Empty);
			int kacinciLevel=int.Parse(levelismi);
			PlayerPrefs.SetInt("KaldigimLevel",kacinciLevel);
		}
		foreach ( Transform child in transform ){
			if(child.name=="OpenMenu") 
				OpenMenu=child.gameObject;
			if(child.name=="PauseMenu") 
				PauseMenu=child.gameObject;
			if(child.name=="PauseButt") 
				PauseButt=child.gameObject;
			if(child.name=="LostMenu") 
				LostMenu=child.gameObject;
			if(child.name=="NextMenu") 
				NextMenu=child.gameObject;
		}
		// Menus are enlarged by a quarter when the camera shows a larger area.
		if(Camera.main.orthographicSize>4){
			Vector3 buyukluk=Vector3.one*1.25f;
			NextMenu.transform.localScale=buyukluk;
			LostMenu.transform.localScale=buyukluk;
			PauseMenu.transform.localScale=buyukluk;
			
		}
		
		PauseMenu.SetActive(false);
		LostMenu.SetActive(false);
		NextMenu.SetActive(false);
		
		
		Oranla();
		
		string level=Application.loadedLevelName;
		// Only "ilkLevel" starts unpaused with its OpenMenu hidden; every other level starts with
		// GamePaused set.
		if(level=="ilkLevel"){
			OpenMenu.SetActive(false);
			GamePaused=false;
		}else{
			GamePaused=true;
		}
	
	}
	
	void Oranla(){
		float buttonsAcross = 10;	
		Vector3 topLeft= Camera.main.ScreenToWorldPoint(new Vector3(0,Camera.main.pixelHeight,0));
	
		Vector3 topRight = Camera.main.ScreenToWorldPoint (new Vector3 (Camera.main.pixelWidth, Camera.main.pixelHeight, 0));
		
		float screenWidth=Screen.width;
		// Pixel width picks how many button widths span the view: below 400 gives 6, below 700
		// gives 8, otherwise 10. For example, a 10-unit-wide view at 6 across gives a button size
		// of 1.67 and a scale of 0.8. The button is centred half a button in from the top-right
		// corner.
		if(screenWidth<400){
			buttonsAcross = 6;
		}else if(screenWidth<700){
			buttonsAcross = 8;

		}
		float worldScreenWidth = topRight.x - topLeft.x;
		
		float buttonSize = worldScreenWidth / buttonsAcross;
	
		Vector3 screenTopLeft = topLeft;
			screenTopLeft.x += (buttonSize*0.5f);
			screenTopLeft.y -=(buttonSize*0.5f);
			screenTopLeft.z = 0;
	
	
		Vector3 screenTopRight= topRight;
			screenTopRight.x -=(buttonSize*0.5f);
			screenTopRight.y -=(buttonSize*0.5f);
			screenTopRight.z = 0;
		
		Vector3 newScale = new Vector3 (buttonSize, buttonSize, 1f);
		newScale.x *=0.48f;
		newScale.y *=0.48f;
		newScale.z = 1;
		PauseButt.transform.localScale = newScale;
		PauseButt.transform.position = screenTopRight;
	
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			OyunuDondur();
		}
		
	}
}
