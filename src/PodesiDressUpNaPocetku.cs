/*
 * Restores the player's saved character and room customization when the scene starts. Start reads
 * PlayerPrefs indices for the outfit, glasses and four rooms, then applies each one. Materials get
 * a texture loaded from Resources by index, with tiling or colour taken from the matching
 * dressDnevna, dressKuhinja, dressKupatilo or dressSpavaca component, so those must be assigned
 * before Start runs. Furniture choices turn on the object at that index in each paired array and
 * turn off the rest. After each texture swap, the helpers call Resources.UnloadUnusedAssets so the
 * texture that was replaced can be freed.
 */
using UnityEngine;

public class PodesiDressUpNaPocetku : MonoBehaviour {

	#region DressUP

	public GameObject[] Naocare;
	public Material Odelo;
	private int BrojIzabranSkin;
	private int BrojIzabranoOdelo;
	/// <summary>
	/// -1 means no glasses are worn; it matches no array index, so the loop in SrediDressUp hides
	/// every glasses object.
	/// </summary>
	private int BrojIzabraneNaocare = -1;
	public GameObject DiamondEfekat;
	/// <summary>
	/// Picks which texture goes on Odelo: the skin texture when true, the outfit texture when
	/// false.
	/// </summary>
	private bool zadnjePromenioSkin = true;
	
	#endregion

	#region Dnevna

	public Material ZidMat;
	private int BrojIzabranZid;

	public Material PodMat;
	private int BrojIzabranPod;

	public Material TepihMat;
	private int BrojIzabranTepih;

	public GameObject[] Regali;
	public GameObject[] RegaliDress;
	private int BrojIzabranRegal;

	public GameObject[] Police;
	public GameObject[] PoliceDress;
	private int BrojIzabranaPolica;

	public DressSoba1 dressDnevna;

	#endregion

	#region Kuhinja

	public Material ZidMatKuhinja;
	private int BrojIzabranZidkuhinja;

	public Material StoMat;
	private int BrojIzabranSto;

	public GameObject[] Frizideri;
	public GameObject[] FrizideriDress;
	private int BrojIzabranFrizider;

	public DressUpKuhinja dressKuhinja;

	#endregion

	#region Kupatilo

	public Material ZidMatKupatilo;
	public Material ZidMat2Kupatilo;
	private int BrojIzabranZidKupatilo;
	
	public Material PodMatKupatilo;
	public Material PodMat2Kupatilo;
	public Material PodMat3Kupatilo;
	private int BrojIzabranPodKupatilo;
	
	public Material VrataMat;
	private int BrojIzabranaVrata;
	
	public Material TepihMatKupatilo;
	private int BrojIzabranTepihKupatilo;
	
	/// <summary>
	/// These multipliers scale the bathroom floor tiling returned by dressKupatilo, one pair for
	/// each of the three floor materials.
	/// </summary>
	private float PomPodX = 16f;
	private float PomPodY = 8f;
	
	private float PomPPlocice1X = 20f;
	private float PomPPlocice1Y = 20f;
	
	private float PomPPlociceStraneX = 5f;
	private float PomPPlociceStraneY = 20f;

	public DressUpKupatila dressKupatilo;

	#endregion

	#region Spavaca

	public Material ZidMatSpavaca;
	private int BrojIzabranZidSpavaca;

	public Material PosteljinaMat;
	public Material JastukMat;
	private int BrojIzabranaPosteljina;

	public GameObject[] Lampe;
	public GameObject[] LampeDress;
	private int BrojIzabranaLampa;

	public DressUpSpavaca dressSpavaca;

	#endregion

	/// <summary>
	/// The character is restored first, then each room. Each room step reads only its own
	/// PlayerPrefs keys.
	/// </summary>
	void Start () {

		SrediDressUp ();

		SrediDnevnu ();
		SrediKuhinju ();
		SrediKupatilo ();
		SrediSpavacu ();

	}

	void SrediDressUp(){
		BrojIzabranoOdelo = PlayerPrefs.GetInt ("odelo");
		// The default of -1 applies when the key is missing, so a new player shows no glasses.
		BrojIzabraneNaocare = PlayerPrefs.GetInt ("naocare", -1);
		BrojIzabranSkin = PlayerPrefs.GetInt ("skin");
		// The flag is stored as a string, and a missing key counts as "da", so the skin texture is
		// the default.
		if (PlayerPrefs.GetString ("zadnjePromenioSkin", "da") == "da") {
			zadnjePromenioSkin = true;
		} else {
			zadnjePromenioSkin = false;
		}
		// Exactly one glasses object stays active when the index is in range. With -1 or an
		// out-of-range index, all of them are hidden.
		for (int i = 0;i < Naocare.Length;i++) {
			if(i == BrojIzabraneNaocare) 
			{ 
				Naocare[i].SetActive(true); 
			} else { 
				Naocare[i].SetActive(false); 
			}
		}
		// The path is built from the index, for example skin 3 gives "Odela/Textura3". If nothing
		// is found, Resources.Load returns null and the material is left without a texture.
		if (zadnjePromenioSkin == true)
			Odelo.mainTexture = Resources.Load ("Odela/Textura" + BrojIzabranSkin.ToString ()) as Texture;
		else
			Odelo.mainTexture = Resources.Load ("Odela/Outfit" + BrojIzabranoOdelo.ToString ()) as Texture;
		// The diamond effect shows only for skin 9, and only while the skin, not an outfit, was
		// the last thing changed.
		if (BrojIzabranSkin == 9 && zadnjePromenioSkin == true)
			DiamondEfekat.SetActive (true);
		else
			DiamondEfekat.SetActive (false);

	}

	#region Dnevna

	void SrediDnevnu(){
		// Every living room key falls back to index 0 when it has not been saved.
		BrojIzabranZid = PlayerPrefs.GetInt ("SelektovanZid", 0);
		BrojIzabranPod = PlayerPrefs.GetInt ("SelektovanPod", 0);
		BrojIzabranTepih = PlayerPrefs.GetInt ("SelektovanTepih", 0);
		BrojIzabranRegal = PlayerPrefs.GetInt ("SelektovanRegalDnevna", 0);
		BrojIzabranaPolica = PlayerPrefs.GetInt ("SelektovanaPolicaDnevna", 0);
		PrebaciSlikuZid(BrojIzabranZid);
		PrebaciSlikuPod(BrojIzabranPod);
		PrebaciSlikuTepih(BrojIzabranTepih);
		PrebaciSlikuRegal (BrojIzabranRegal);
		PrebaciSlikuPolica (BrojIzabranaPolica);
	}

	/// <summary>
	/// PoliceDress is indexed in parallel with Police, so it must be at least as long or the loop
	/// throws. An index outside the range hides every shelf.
	/// </summary>
	void PrebaciSlikuPolica(int broj){
		for (int i = 0;i < Police.Length;i++) {
			if(i == broj) 
			{ 
				Police[i].SetActive(true); 
				PoliceDress[i].SetActive(true); 
			} else { 
				Police[i].SetActive(false); 
				PoliceDress[i].SetActive(false);
			}
		}
		// This frees assets that are no longer referenced, such as textures and objects dropped by
		// earlier swaps.
		Resources.UnloadUnusedAssets ();
	}

	void PrebaciSlikuRegal(int broj){
		for (int i = 0;i < Regali.Length;i++) {
			if(i == broj) 
			{ 
				Regali[i].SetActive(true); 
				RegaliDress[i].SetActive(true); 
			} else { 
				Regali[i].SetActive(false); 
				RegaliDress[i].SetActive(false);
			}
		}
		Resources.UnloadUnusedAssets ();
	}

	void PrebaciSlikuZid(int broj){
		
		// For example, broj 4 loads "SobeDressUp/ZidoviPaterni/PaternZid4", and dressDnevna
		// supplies the tiling for that same index.
		ZidMat.mainTexture = Resources.Load ("SobeDressUp/ZidoviPaterni/PaternZid" + broj.ToString ()) as Texture2D;
		ZidMat.mainTextureScale = dressDnevna.VratiTilingZid (broj);
		Resources.UnloadUnusedAssets ();
		
	}

	void PrebaciSlikuPod(int broj){
		PodMat.mainTexture = Resources.Load ("SobeDressUp/PodoviPaterni/Patern" + broj.ToString ()) as Texture2D;
		PodMat.mainTextureScale = dressDnevna.VratiTilingPod (broj);
		Resources.UnloadUnusedAssets ();
	}

	/// <summary>
	/// The carpet swaps its texture only and keeps the material's current tiling.
	/// </summary>
	void PrebaciSlikuTepih(int broj){
		TepihMat.mainTexture = Resources.Load ("SobeDressUp/Tepisi/Tepih" + broj.ToString ()) as Texture2D;
		Resources.UnloadUnusedAssets ();
	}

	#endregion

	#region Kuhinja

	void SrediKuhinju(){
		// The kitchen wall defaults to pattern 15 and uses the same wall pattern folder as the
		// living room.
		BrojIzabranZidkuhinja = PlayerPrefs.GetInt ("SelektovanZidKuhinja", 15);
		BrojIzabranSto = PlayerPrefs.GetInt ("SelektovanStoKuhinja", 0);
		BrojIzabranFrizider = PlayerPrefs.GetInt ("SelektovanFriziderKuhinja", 0);
		PrebaciSlikuZidKuhinja (BrojIzabranZidkuhinja);
		PrebaciSlikuSto (BrojIzabranSto);
		PrebaciSlikuFrizider (BrojIzabranFrizider);
	}

	/// <summary>
	/// This uses the same pairing rule as the shelves: FrizideriDress must match Frizideri index
	/// for index.
	/// </summary>
	void PrebaciSlikuFrizider(int broj){
		for (int i = 0;i < Frizideri.Length;i++) {
			if(i == broj) 
			{ 
				Frizideri[i].SetActive(true); 
				FrizideriDress[i].SetActive(true); 
			} else { 
				Frizideri[i].SetActive(false); 
				FrizideriDress[i].SetActive(false);
			}
		}
		Resources.UnloadUnusedAssets ();
	}

	void PrebaciSlikuZidKuhinja(int broj){
		ZidMatKuhinja.mainTexture = Resources.Load ("SobeDressUp/ZidoviPaterni/PaternZid" + broj.ToString ()) as Texture2D;
		ZidMatKuhinja.mainTextureScale = dressKuhinja.VratiTilingZidKuhinja (broj);
		Resources.UnloadUnusedAssets ();
	}

	void PrebaciSlikuSto(int broj){
		// The tablecloth texture comes from its own folder, with tiling from dressKuhinja for the
		// same index.
		StoMat.mainTexture = Resources.Load ("KuhinjaStoljnjaci/Stoljnjak" + broj.ToString ()) as Texture2D;
		StoMat.mainTextureScale = dressKuhinja.VratiTilingSto (broj);
		Resources.UnloadUnusedAssets ();
	}

	#endregion

	#region Kupatilo

	void SrediKupatilo(){
		// The bathroom wall and floor default to index 1, and the door and rug default to 0.
		BrojIzabranZidKupatilo = PlayerPrefs.GetInt ("SelektovanZidKupatilo", 1);
		BrojIzabranPodKupatilo = PlayerPrefs.GetInt ("SelektovanPodKupatilo", 1);
		BrojIzabranaVrata = PlayerPrefs.GetInt ("SelektovanaVrataKupatilo", 0);
		BrojIzabranTepihKupatilo = PlayerPrefs.GetInt ("SelektovanTepihKupatilo", 0);
		PrebaciSlikuTepihKupatilo(BrojIzabranTepihKupatilo);
		PrebaciSlikuZidKupatilo(BrojIzabranZidKupatilo);
		PrebaciSlikuPodKupatilo(BrojIzabranPodKupatilo);
		PrebaciSlikuVrata(BrojIzabranaVrata);
	}

	void PrebaciSlikuTepihKupatilo(int broj){
		TepihMatKupatilo.mainTexture = Resources.Load ("KupatiloDressUp/Tepisi/Tepih" + broj.ToString ()) as Texture2D;
		Resources.UnloadUnusedAssets ();
	}

	/// <summary>
	/// One wall texture is loaded into two materials with different scaling. If the tiling is
	/// (2,1), the first becomes (6,3) and the second becomes (1,3).
	/// </summary>
	void PrebaciSlikuZidKupatilo(int broj){
		Vector2 temp = dressKupatilo.VratiTilingZidKupatilo (broj);
		
		ZidMatKupatilo.mainTexture = Resources.Load ("SobeDressUp/ZidoviPaterni/PaternZid" + broj.ToString ()) as Texture2D;
		ZidMat2Kupatilo.mainTexture = Resources.Load ("SobeDressUp/ZidoviPaterni/PaternZid" + broj.ToString ()) as Texture2D;
		ZidMatKupatilo.mainTextureScale = new Vector2(temp.x*3,temp.y*3);
		ZidMat2Kupatilo.mainTextureScale = new Vector2(temp.x/2,temp.y*3);
		Resources.UnloadUnusedAssets ();
	}

	/// <summary>
	/// If the tiling is (1,0.5), the three floor materials become (20,10), (5,10) and (16,4)
	/// through the Pom multipliers.
	/// </summary>
	void PrebaciSlikuPodKupatilo(int broj){
		Vector2 temp = dressKupatilo.VratiTilingPodKupatilo (broj);
		
		PodMatKupatilo.mainTexture = Resources.Load ("KupatiloDressUp/Plocice/Plocice" + broj.ToString ()) as Texture2D;
		PodMat2Kupatilo.mainTexture = Resources.Load ("KupatiloDressUp/Plocice/Plocice" + broj.ToString ()) as Texture2D;
		PodMat3Kupatilo.mainTexture = Resources.Load ("KupatiloDressUp/Plocice/Plocice" + broj.ToString ()) as Texture2D;
		PodMatKupatilo.mainTextureScale = new Vector2(temp.x*PomPPlocice1X,temp.y*PomPPlocice1Y);
		PodMat2Kupatilo.mainTextureScale = new Vector2(temp.x*PomPPlociceStraneX,temp.y*PomPPlociceStraneY);
		PodMat3Kupatilo.mainTextureScale = new Vector2(temp.x*PomPodX,temp.y*PomPodY);
		Resources.UnloadUnusedAssets ();
	}
	
	/// <summary>
	/// The door changes colour only, so no texture is loaded and nothing is unloaded.
	/// </summary>
	void PrebaciSlikuVrata(int broj){
		VrataMat.color = dressKupatilo.vratiBoju (broj);
	}

	#endregion

	#region Spavaca

	void SrediSpavacu(){
		// The bedroom wall defaults to pattern 2, and the bedding and lamp default to 0.
		BrojIzabranZidSpavaca = PlayerPrefs.GetInt ("SelektovanZidSpavaca", 2);
		BrojIzabranaPosteljina = PlayerPrefs.GetInt ("SelektovanaPosteljina", 0);
		BrojIzabranaLampa = PlayerPrefs.GetInt ("SelektovanaLampaSpavaca", 0);
		PrebaciSlikuZidSpavaca (BrojIzabranZidSpavaca);
		PrebaciSlikuPosteljina (BrojIzabranaPosteljina);
		PrebaciSlikuLampa (BrojIzabranaLampa);
	}

	void PrebaciSlikuLampa(int broj){
		for (int i = 0;i < Lampe.Length;i++) {
			if(i == broj) 
			{ 
				Lampe[i].SetActive(true); 
				LampeDress[i].SetActive(true); 
			} else { 
				Lampe[i].SetActive(false); 
				LampeDress[i].SetActive(false);
			}
		}
		Resources.UnloadUnusedAssets ();
	}

	void PrebaciSlikuZidSpavaca(int broj){
		ZidMatSpavaca.mainTexture = Resources.Load ("SobeDressUp/ZidoviPaterni/PaternZid" + broj.ToString ()) as Texture2D;
		ZidMatSpavaca.mainTextureScale = dressSpavaca.VratiTilingZidSpavaca (broj);
		Resources.UnloadUnusedAssets ();
	}

	/// <summary>
	/// The bedding and pillow get the same texture and the same tiling, so they always match.
	/// </summary>
	void PrebaciSlikuPosteljina(int broj){
		Vector2 temp = dressSpavaca.VratiTilingPosteljina (broj);
		PosteljinaMat.mainTexture = Resources.Load ("Posteljine/Posteljina" + broj.ToString ()) as Texture2D;
		PosteljinaMat.mainTextureScale = temp;
		JastukMat.mainTexture = Resources.Load ("Posteljine/Posteljina" + broj.ToString ()) as Texture2D;
		JastukMat.mainTextureScale = temp;
		Resources.UnloadUnusedAssets ();
	}

	#endregion

}
