using UnityEngine;
public class LevelKontrol : MonoBehaviour {
	private int Tumyildizlar;
	public int ToplamLevel=60;
	public int GelinenLevel=1;
	// Use this for initialization
	void Awake(){

		// "level_0" is the template. It is cloned as level_1 to level_ToplamLevel, then hidden.
		GameObject asset = GameObject.Find("level_0");
		
		GameObject go;
		Vector3 pos = asset.transform.position;
		
		float y1=.7f;
		float y2=-2.7f;


		float x1=-7.7f;
		float x2=-7.7f;

		int say = 1;
		for(say=1;say<=ToplamLevel;say++){

			
			// Odd levels go in the top row (y 0.7) and even levels in the bottom row (y -2.7).
			if(say%2==0)
			{
				
				pos.y=y2;
			}else
			{
				pos.y=y1;
			}
			go=Instantiate(asset,pos,Quaternion.identity) as GameObject;
			go.name="level_"+say;
			go.SetActive(true);
		 
			// x is set after the clone, so it applies to the next level. Each odd/even pair after
			// level 1 shares a column, 2.5 units apart; level 1 keeps the template's x.
			if(say%2==0)
			{
				x2+=2.5f;
				pos.x=x2;
			}else
			{
				pos.x=x1;
				x1+=2.5f;
			}
			// From level 51 on, every column sits 4 units further right, which leaves a wider gap.
			if(say==49){
				x2+=4.0f;
				x1+=4.0f;
			}
				
		}
		asset.SetActive(false);
	}
	
	void Start(){
		// The buttons are made in Awake; the stars saved for each level are added up here.
		for(int say=1;say<=ToplamLevel;say++){
			YildizArtir(PlayerPrefs.GetInt("level"+say+"star"));
		}
		SandikGoster();
	}
	
	public void YildizArtir(int Say){
		Tumyildizlar+=Say;
	}
	public void SandikGoster(){
		int Tam50yegeldi=PlayerPrefs.GetInt("Tam50yegeldi");
		if(Tam50yegeldi==1){
			
			// Below 140 stars the "yildizlar" object is hidden; otherwise the total is saved. The
			// counter shows the total out of 140.
			if(Tumyildizlar<140){
				GameObject goYild = GameObject.Find("yildizlar");
				goYild.SetActive(false);
			}else{
				PlayerPrefs.SetInt("Tumyildizlar",Tumyildizlar);
			}
			GameObject goSayac = GameObject.Find("Sayac");
			goSayac.guiText.text= Tumyildizlar.ToString()+" / 140 Star";
		}
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		// Escape returns to "AnaMenu".
		Application.LoadLevel("AnaMenu");
		}
	}
}
