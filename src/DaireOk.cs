/*
 * Runs the slingshot. A press within 2.5 units of this object starts a drag that moves the hand
 * ball Eltop around the rest point ilk, aims the Ok arrow and stretches the CizgiGo line; release
 * throws a ball with velocity opposite to the pull. Each release spends a ball through
 * PuffyMainSc.TopAzalt, and dynamite and Makineli modes change what is thrown and how many. After
 * the last ball, oyunuKaybettiMi polls once a second until things settle, then calls
 * KontrolerSc.OyunuKaybetti.
 */
using UnityEngine;

public class DaireOk : Pooler {
	GameObject puffik;
	GameObject Ok;
	GameObject Kartopu;
	GameObject Eltop;
	GameObject DinamitTop;
	GameObject EltopD;
	Vector2 ilk;
    private PuffySc PuffiKod;    
	PuffyMainSc MainsC;
	bool gitti;
	public bool OyunBitti;
	public bool DinamitAktif;
	public bool Makineli;
	int KotuTekrarSay;
	bool MakineliBasladi ;
	int MakineliAtti;
	int MakineliMermisi = 5;
	bool TopBitti;
	GameObject CizgiGo;
	bool Basladi;
	float AtmaCarpan= 10;
	float lineWidth = 0.4f;
	Vector3 SonYer;
	
	public void ToplariGizle()
	{
		EltopD.SetActive(false);
		Eltop.SetActive(false);
	}
	void KartopBeklemeSonu(GameObject go)
	{
		go.AddComponent<KartopEriyor>();
	}
	/// <summary>
	/// When DinamitAktif is already set in the inspector, EltopD becomes the hand ball and Kartopu
	/// keeps the Kartopu child, which dinamitGizle later shows in its place.
	/// </summary>
	void Start () 
	{
		DepoDoldur("top" , 25 , true);
		foreach(Transform T in transform)
		{
			if(T.name=="Ok")
				Ok = T.gameObject ;
			if(T.name=="Kartopu")
				Kartopu = T.gameObject;
			if(T.name=="Eltop")
			{
				Eltop= T.gameObject;
				Eltop.SetActive(false);
			}
			if(T.name=="EltopD")
				EltopD = T.gameObject;
			if(T.name=="Dinamitli")
				DinamitTop = T.gameObject;
			
		}
		Ok.SetActive(false);
		if(DinamitAktif)
			Eltop = EltopD;
		else
		{
			EltopD.SetActive(false);
			Eltop.SetActive(true);
		}
		DinamitTop.SetActive(false);
		Kartopu.SetActive(false);
		ilk.x = transform.position.x;
		ilk.y = transform.position.y;
		puffik = GameObject.Find("Puffy");
		PuffiKod = puffik.GetComponent<PuffySc>() ;
		MainsC = transform.parent.gameObject.GetComponent<PuffyMainSc>();    		
	}
	
	/// <summary>
	/// Saves the current hand ball in Kartopu so dinamitGizle can restore it, then makes EltopD the
	/// hand ball and arms the next throw as dynamite.
	/// </summary>
	public void dinamitGoster()
	{
		
		Kartopu = Eltop;
		Eltop.SetActive(false);
		EltopD.SetActive(true);
		Eltop = EltopD;
		DinamitAktif = true;
	}
	public void dinamitGizle()
	{
		
		Kartopu.transform.position = EltopD.transform.position;
		EltopD.SetActive(false);
		Kartopu.SetActive(true);
		Eltop = Kartopu;
	}
	void ParmakDown(Vector3 ParmakYeri)
	{
		
		if (TopBitti) return;
		CizgiGo.SetActive(true);
		gitti = false ;
		Ok.SetActive(true);
		Eltop.SetActive(true);
		Eltop.transform.position = ParmakYeri;
		PuffiKod.MutluEt();
	}
	void ParmakDrag(Vector3 ParmakYeri)
	{
		if(gitti) return;
		if (TopBitti) return;
		Vector3 Hedef = Vector3.one;
        Vector3 newpos = ParmakYeri;
        newpos.z = 1;

        Hedef.x = (newpos.x - ilk.x);
        Hedef.y = (newpos.y - ilk.y);

		// A squared distance over 4 means the pull exceeds 2 units, so the ball is put back on the
		// 2-unit circle at the same angle; an offset of (3,4) becomes (1.2,1.6).
		if(Hedef.x*Hedef.x+Hedef.y*Hedef.y>4)
		{
			float angle1 = Mathf.Atan2(Hedef.y,Hedef.x);
			
			newpos.x= 2 * Mathf.Cos(angle1) + ilk.x;
			newpos.y= 2 * Mathf.Sin(angle1) + ilk.y;
			
		}
		
		Eltop.transform.position = newpos ;
		Vector2 fark = new Vector2(ilk.x - Eltop.transform.position.x,ilk.y - Eltop.transform.position.y);
		float olcek = fark.magnitude ;
		if(olcek<0.5f) olcek=0.5f;
		if (olcek>1.5f) olcek = 1.5f;
		Ok.transform.localScale = new Vector3(olcek,olcek,olcek);
		Vector3 yon = Eltop.transform.localPosition.normalized;
		// Get direction
		float directionAngle = Mathf.Atan2(yon.y,  yon.x) * Mathf.Rad2Deg + 90;
		
		// Set the rotation solely in the Z direction
		
		// And apply the slerped rotation to the transform
		Ok.transform.rotation = Quaternion.Slerp( Ok.transform.rotation, Quaternion.Euler(0, 0, directionAngle) , 1.0f); 
	}
	/// <summary>
	/// A dynamite throw clones DinamitTop and swaps the hand straight back to a normal ball, so
	/// dynamite lasts one throw. Otherwise the ball comes from DepodanAl; one still carrying
	/// KartopEriyor from an earlier throw has Yoket called and its scale reset.
	/// </summary>
	void TekTopAt()
	{
		GameObject go;
		if(DinamitAktif)
		{
			go =  Instantiate(DinamitTop ,  transform.position , Quaternion.identity ) as GameObject;
			DinamitAktif = false;
			dinamitGizle();
		}
		else
		{
			go = DepodanAl();
			KartopEriyor KED = go.GetComponent<KartopEriyor>() ;
			if(KED!=null)
			{
				KED.Yoket();
				go.transform.localScale = Vector3.one;
			}
		}
		if(go==null) return;
		
		Vector2 fark = new Vector2(ilk.x - Eltop.transform.position.x,
										  ilk.y - Eltop.transform.position.y);
		
		go.SetActive(true);
		go.rigidbody2D.isKinematic = false ;
		// Velocity is the pull reversed and multiplied by AtmaCarpan. Pulling 2 units left of ilk
		// gives (20,0), the top speed the 2-unit clamp allows.
		go.rigidbody2D.velocity = fark * AtmaCarpan;
		go.tag = "KartopAktif";
		go.transform.position = transform.position;
		KartopBeklemeSonu(go);
	}
	/// <summary>
	/// Runs every 0.25 s in machine mode. After the fifth extra throw it cancels itself, turns
	/// Makineli off so the mode is spent, and resets the aim.
	/// </summary>
	void Countdown()
	{
		if(MakineliBasladi)
		{
			TekTopAt();
			if(--MakineliAtti == 0)
			{
				MakineliBasladi = false;
				Makineli = false;
				Ok.SetActive(false);
				CancelInvoke("Countdown");
				DurumResetle();
				gitti = false ;
			}
		}
	}
	/// <summary>
	/// Re-invokes itself every second while any KartopAktif or temp ball moves faster than 0.01, or
	/// any Hareketli object faster than 0.02; each of these resets KotuTekrarSay. After that, each
	/// check that finds a Kotu object still moving adds one to the count. Once the count passes 3,
	/// or no Kotu object moves, it calls OyunuKaybetti, so Kotu motion adds at most four more
	/// checks.
	/// </summary>
	void oyunuKaybettiMi()
	{
		if(OyunBitti) 
		{
			return;
		}
		Vector2 Hiz;
		Hiz = Vector2.zero;
		
		GameObject[] KotuCocuk = GameObject.FindGameObjectsWithTag("Kotu");
		GameObject[] Hareketli = GameObject.FindGameObjectsWithTag("Hareketli");
		GameObject[] Kartop = GameObject.FindGameObjectsWithTag("KartopAktif");
		GameObject[] KartopT = GameObject.FindGameObjectsWithTag("temp");
		foreach(GameObject Go in Kartop)
		{
			Hiz = Go.GetComponent<Rigidbody2D>().velocity;
			if(Hiz.magnitude > 0.01f)
			{	
				KotuTekrarSay =0;
				Invoke("oyunuKaybettiMi",1);
				return;
			}
		}
		foreach(GameObject Go in KartopT)
		{
			Hiz = Go.GetComponent<Rigidbody2D>().velocity;
			if(Hiz.magnitude > 0.01f)
			{	
				KotuTekrarSay =0;
				Invoke("oyunuKaybettiMi",1);
				return;
			}
		}
		foreach(GameObject Go in Hareketli)
		{
			Hiz = Go.GetComponent<Rigidbody2D>().velocity;
			if(Hiz.magnitude > 0.02f)
			{	
				KotuTekrarSay =0;
				Invoke("oyunuKaybettiMi",1);
				return;
			}
		}
		
		if(KotuTekrarSay>3)
		{
            OyunBitti = true;
			GameObject.Find("Kontroller").GetComponent<KontrolerSc>().OyunuKaybetti();
			return;
		}
		foreach(GameObject Go in KotuCocuk)
		{
			Hiz = Go.GetComponent<Rigidbody2D>().velocity;
			if(Hiz.magnitude > 0.01f)
			{	
				KotuTekrarSay++;
				Invoke("oyunuKaybettiMi",1);
				return;
			}
		}
		
		GameObject.Find("Kontroller").GetComponent<KontrolerSc>().OyunuKaybetti();
		
	}
	
	/// <summary>
	/// Runs 0.1 s after the release that returned 1, so that release's throw still goes out before
	/// TopBitti blocks input. The first end check comes 3 s later.
	/// </summary>
	void DukkaniKapat()
	{
		TopBitti =true;
		Invoke("oyunuKaybettiMi" , 3 );
	}
	void ParmakUp(Vector2 SonVektor)
	{
		if(TopBitti) return;
		int TopSayisi = MainsC.TopAzalt();
		// A return of 1 still throws now and closes input shortly after; a return of 0 throws
		// nothing and shuts the slingshot at once.
		if( TopSayisi ==1)
		{
			Invoke("DukkaniKapat" ,0.1f);
		}
		if( TopSayisi ==0)
		{
			Ok.SetActive(false);
			Eltop.SetActive(false);
			EltopD.SetActive(false);
			PuffiKod.MutsuzEt();
			CizgiGo.SetActive(false);
			TopBitti = true;
			return;
		}
		if(gitti) return;
		
		// Machine mode throws one ball now and five more at 0.25 s intervals, all for one
		// TopAzalt. gitti blocks further throws until Countdown finishes.
		if(Makineli)
		{
			if(!MakineliBasladi)
			{
				TekTopAt();
				MakineliAtti = MakineliMermisi ;
				MakineliBasladi = true;
				gitti = true;
				InvokeRepeating("Countdown" , 0.25f , 0.25f );
				
			}
			return;
		}
		// Older balls are retagged temp, so only the newest throw carries KartopAktif;
		// oyunuKaybettiMi and CatlakBuz accept both tags.
		GameObject[] Eles = GameObject.FindGameObjectsWithTag("KartopAktif");
		if(Eles.Length>0)
		{
			foreach(GameObject Ele in Eles)
				Ele.tag="temp";
		}
		
		TekTopAt();
		PuffiKod.TrailerCiz();
        Eltop.SetActive(false);
		DurumResetle();
		gitti = true;
	}
	void KolSalladi()
	{
		Eltop.SetActive(true);
		Eltop.transform.localPosition = new Vector3(-0.9269099f, -0.0732758f, 0);
	}
	void DurumResetle()
	{
		Ok.SetActive(false);
		PuffiKod.MutsuzEt();
		Invoke("KolSalladi" , 0.4f);
	}
	
	void Awake()
	{
		CizgiGo =  Instantiate(Resources.Load("CizgiCiz",typeof(GameObject)))as GameObject;
		CizgiGo.SetActive(false);
		KenarDeadEnds();
	}
	
	/// <summary>
	/// Stretches CizgiGo between the two points: it sits at the midpoint, its up axis lies along
	/// the segment and its y scale is 3.2 per unit of length.
	/// </summary>
	public void DrawLine(Vector3 from,Vector3 to)
	{
		
		if(TopBitti) return;
		Vector3 FarkVektoru =   to - from;
		
		CizgiGo.transform.position = from + (FarkVektoru /2);
		
		CizgiGo.transform.up = FarkVektoru.normalized; 
		
		CizgiGo.transform.localScale = new Vector3(lineWidth , FarkVektoru.magnitude * 3.2f , lineWidth);
	}
	
	void Update () 
	{
		if(KontrolerSc.GamePaused) return;
		if(Input.touchCount>0)
		{
			Vector3 ParmakYeri = Camera.main.ScreenToWorldPoint( Input.GetTouch(0).position ) ;
			ParmakYeri.z = 0;
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				float Limit = Vector3.Distance( ParmakYeri , transform.position);
				if( Limit < 2.5)
				{
					Basladi= true;
					ParmakDown(ParmakYeri);
				}
			}
			if(Basladi)
			{
				ParmakDrag(ParmakYeri);
				DrawLine(transform.position ,Eltop.transform.position);
			}			
			
			
			if(Basladi)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					CizgiGo.SetActive(false);
					ParmakUp(ParmakYeri);
					Basladi = false;
				}
			}
		}
		else
		{
			Vector3 ParmakYeri = Camera.main.ScreenToWorldPoint( Input.mousePosition ) ;
			ParmakYeri.z = 0;
			if(Input.GetMouseButtonDown(0))
			{
				
				float Limit = Vector3.Distance( ParmakYeri , transform.position);
				if( Limit < 2.5)
				{
					Basladi= true;
					ParmakDown(ParmakYeri);
				}
			}
			if(Basladi)
			{
				ParmakDrag(ParmakYeri);
				DrawLine(transform.position ,Eltop.transform.position);
			}
			
			if (Basladi && Input.GetMouseButtonUp(0) )
			{
				CizgiGo.SetActive(false);
				SonYer = Camera.main.ScreenToWorldPoint( Input.mousePosition ) ;
				ParmakUp(SonYer);
				Basladi = false;
			}
		}
	}
	/// <summary>
	/// Builds four DeadEnd walls around the camera view, measured at depth 5. The side walls are 6
	/// units past the screen edges, 32 tall and raised 9; the bottom wall is 2 below the view and
	/// the top wall 19 above, both 25 wider than the view. Instantiate clones carry the collider
	/// and DeadEnd too.
	/// </summary>
	void KenarDeadEnds()
	{
		Vector3 solAlt = Camera.main.ScreenToWorldPoint(new Vector3(0,0,5));
		Vector3 sagUst = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 5));
		float genislik = sagUst.x - solAlt.x ;
		Vector3 pos = Camera.main.transform.position;
		
		
		GameObject duvarSol = new GameObject();
		duvarSol.transform.position = pos;
		duvarSol.AddComponent<BoxCollider2D>().isTrigger = true;
		duvarSol.AddComponent<DeadEnd>();
		GameObject duvarSag  = (GameObject)GameObject.Instantiate(duvarSol);
		GameObject duvarUst  = (GameObject)GameObject.Instantiate(duvarSol);
		GameObject duvarAlt  = (GameObject)GameObject.Instantiate(duvarSol);
		duvarSol.name = "DuvarSol";
		duvarSag.name = "DuvarSag";
		duvarAlt.name = "DuvarAlt";
		duvarUst.name = "DuvarUst";
		
		duvarSol.transform.localScale = new Vector3(1, 32, 1);
		duvarSag.transform.localScale = new Vector3(1, 32, 1);
		duvarSol.transform.position = new Vector3(solAlt.x - 6, pos.y + 9, 5);
		duvarSag.transform.position = new Vector3(sagUst.x + 6, pos.y + 9, 5);
		
		duvarAlt.transform.localScale = new Vector3(genislik + 25, 1, 1);
		duvarUst.transform.localScale = new Vector3(genislik + 25, 1, 1);
		duvarUst.transform.position = new Vector3(pos.x, sagUst.y + 19, 5);
		duvarAlt.transform.position = new Vector3(pos.x, solAlt.y - 2, 5);
		// Only the top wall is solid rather than a trigger, so bodies collide with it instead of
		// entering it.
		duvarUst.GetComponent<BoxCollider2D>().isTrigger = false;
	}
	
}
