/*
 * Draws a dotted trail behind the thrown object from a pool of 50 copies of the "trailer" prefab,
 * held through Pooler. TrailerCiz hides objects tagged "Trailer" and targets the object tagged
 * "KartopAktif". From then on, each physics step may drop a marker named "Trail_" plus TrailSay at
 * the target's position. The animator methods set the win and mood states.
 */
using UnityEngine;
public class PuffySc : Pooler{
	private Animator anim;
	GameObject Trailer;bool TrailerAktif;float minPixelAralik=0.4f;
	public GameObject OncekiGo; GameObject AttigiGo;int TrailSay;


	void Awake(){
		Trailer=Instantiate(Resources.Load("trailer",typeof(GameObject))) as GameObject;
		DepoNesnesi=Trailer;
		Trailer.SetActive(false);
	}
		void Start () {
		DepoDoldur("trail",50,false);
		anim = GetComponent<Animator>();
	}

	public void TrailerCiz(){
		GameObject[] trail=GameObject.FindGameObjectsWithTag("Trailer");
		foreach (GameObject go in trail){
			go.SetActive(false);
		}
		AttigiGo=GameObject.FindGameObjectWithTag("KartopAktif");
		TrailerAktif=true;
	}

	void FixedUpdate () {
		if (TrailerAktif){
			// Finds the newest marker by name. GameObject.Find skips inactive objects, so after
			// TrailerCiz hides the markers this returns null and the same number is reused.
			OncekiGo=GameObject.Find("Trail_"+TrailSay.ToString());
			if(OncekiGo==null){
				GameObject yeni=DepodanAl();
				if (yeni==null){
					return;
				}
				Vector3 dist=transform.position-AttigiGo.transform.position;
				if (dist.sqrMagnitude>minPixelAralik+0.1f){
					yeni.transform.position=AttigiGo.transform.position;
					yeni.name="Trail_"+TrailSay.ToString();
					yeni.SetActive(true);
				}
			}else{
				if(AttigiGo!=null){
					if (!Gorunur(AttigiGo.transform.position)){
						return;
					}
					OncekiGo=GameObject.Find("Trail_"+TrailSay.ToString());
				Vector3 dist=AttigiGo.transform.position-OncekiGo.transform.position;
				// A new marker needs a squared gap above 0.4, about 0.63 units, and is only placed
				// while the target is on screen.
				if (dist.sqrMagnitude>minPixelAralik){
					GameObject yeni=DepodanAl();
					if (yeni==null){
						return;
					}
					yeni.transform.position=AttigiGo.transform.position;
					yeni.SetActive(true);
					TrailSay+=1;
					yeni.name="Trail_"+TrailSay.ToString();
					}
				}
			}
		}
	}

	bool Gorunur(Vector3 point){
		Vector3 viewpos;
		viewpos=Camera.main.WorldToScreenPoint(point);
		if(viewpos.x<0||viewpos.x>=Screen.width||viewpos.y<=0||viewpos.y>=Screen.height){
			return false;
		}
		return true;
	}

	public void LevelKazandi(){
		anim.SetBool("levelbitti",true);
		}
	public void MutluEt(){
		anim.SetBool("mutlu",true);
	}
	public void MutsuzEt(){
		anim.SetBool("mutlu",false);
		anim.SetTrigger("kolsalla");
	}
	public virtual void OnDrawGizmos(){
		Gizmos.color=Color.yellow;
		Gizmos.DrawWireCube(Camera.main.transform.position,new Vector3(Camera.main.orthographicSize*Camera.main.aspect*2f,Camera.main.orthographicSize*Camera.main.aspect*1.5f,0));
	}
}
