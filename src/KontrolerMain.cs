/*
 * Main-menu controller. It hides its ExitMenu child and sends players without the saved HikayeOk
 * flag to the Hikaye1 story scene. Escape shows the exit menu, and its visibility is mirrored in
 * the static RenderAktif.
 */
using UnityEngine;

public class KontrolerMain : MonoBehaviour {
	public static bool RenderAktif=false;
	private GameObject ExitMenu;
	void Start () {
		RenderAktif=false;
		foreach ( Transform child in transform ){
			if(child.name=="ExitMenu") 
				ExitMenu=child.gameObject;
		}
		
		
		ExitMenu.SetActive(false);


		int hikayeOk=PlayerPrefs.GetInt("HikayeOk");
		if(hikayeOk!=1){
			Application.LoadLevel("Hikaye1");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ExitMenuGetir();

		}
	}
	public void ExitMenuGetir(){
		RenderAktif=true;
		ExitMenu.SetActive(true);
	}
	public void ExitMenuGotur(){
		RenderAktif=false;	
		ExitMenu.SetActive(false);
	}
	
}
