/*
 * Runs a room dress-up screen where the player pages through wall textures, bedding textures and
 * lamp objects, previews them and saves one choice per category to PlayerPrefs. Each category
 * keeps a previewed index and a saved index. Update turns a press and release on the same HUD
 * button into paging, category switching or saving. After each change, ProveriDeo compares the
 * previewed item with the saved one and with a level table, and shows one of three state buttons.
 * Enabling loads the saved indices; disabling reverts any unsaved preview.
 */
using UnityEngine;

public class DressUpSpavaca : MonoBehaviour {

	//svi objekti potrebni
	public GameObject CeloKuche;
	public ZvuciSve ctrlZvuka;
	public GameObject DugmiciGlavni; //glavni meni za presvlacenje
	public GameObject NewStuff;
	/// <summary>
	/// Indexed by state: 0 already chosen, 1 unlocked, 2 locked; PromeniDugme shows exactly one of
	/// the first three.
	/// </summary>
	public GameObject[] DugmiciSelect; //da li zakljucano ili otkljucano dugme
	public GameObject[] BeliDugmici;
	/// <summary>
	/// One highlight per category 0–2; Selektuj turns on only the one for the active category.
	/// </summary>
	public GameObject[] PlaviDugmici;
	public Camera HudCamera;
	/// <summary>
	/// Name hit on press, kept until release so the release can be matched against it.
	/// </summary>
	string rez = string.Empty;

	/// <summary>
	/// Picks the branch in PromeniLevo, PromeniDesno, IzaberiDeo and ProveriDeo; values outside 0–2
	/// make all of them do nothing.
	/// </summary>
	int TrenutnoSelektovan; //0 zid 1 posteljina 2 lampa

	/// <summary>
	/// Indexed by wall number, which wraps over 0–28, so both arrays need at least 29 entries.
	/// </summary>
	public float[] TilingXZid;
	public float[] TilingYZid;
	public Material ZidMat;
	/// <summary>
	/// Trenutan is the previewed wall, Izabran the saved one; they differ only while browsing.
	/// </summary>
	int	BrojTrenutanZid = 0;
	int	BrojIzabranZid;

	/// <summary>
	/// Indexed by bedding number 0–24, so both arrays need at least 25 entries.
	/// </summary>
	public float[] TilingXPosteljina;
	public float[] TilingYPosteljina;
	public Material PosteljinaMat;
	public Material JastukMat;
	int	BrojTrenutnaPosteljina = 0;
	int	BrojIzabranaPosteljina;

	/// <summary>
	/// Paired by index with LampeSveDress; PrebaciSlikuLampa loops over LampeSve.Length and indexes
	/// both, so LampeSveDress needs at least as many entries.
	/// </summary>
	public GameObject[] LampeSve;
	public GameObject[] LampeSveDress;
	int	BrojTrenutnaLampa = 0;
	int	BrojIzabrananaLampa;

	public TextMesh ZakljucanoDoLevel;

	/// <summary>
	/// Entry i is the minimum LevelKontroler.level for item i; the 29, 25 and 6 entries match the
	/// wrap ranges 0–28, 0–24 and 0–5. For example, wall 10 needs level 9. An entry of 1 never
	/// counts as newly unlocked.
	/// </summary>
	int[] ZidoviLeveli = {1,1,1,1,1,1,1,1,1,6,9,12,16,19,22,1,25,29,31,35,39,41,46,49,53,57,61,65,69};
	int[] PosteljineLeveli = {1,1,1,1,1,1,7,10,14,18,21,26,29,31,40,44,47,50,52,55,59,60,64,68,71};
	int OtkljucanoDoZid = 5;
	int OtkljucanoDoPosteljina = 3;
	int[] LampeLeveli = { 1, 1, 37, 48, 59, 67 };
	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Hides the main buttons and the house, reloads saved choices (bedding and lamp default to 0),
	/// and starts previews from them. Selektuj(0) then applies them and refreshes the buttons.
	/// </summary>
	private void OnEnable()
	{
		DugmiciGlavni.SetActive(false);
		CeloKuche.SetActive(false);
		BrojIzabranZid = PlayerPrefs.GetInt("SelektovanZidSpavaca", 2); //2 je default bela tapeta
		BrojTrenutanZid = BrojIzabranZid;
		BrojIzabranaPosteljina = PlayerPrefs.GetInt("SelektovanaPosteljina", 0);
		BrojTrenutnaPosteljina = BrojIzabranaPosteljina;
		BrojIzabrananaLampa = PlayerPrefs.GetInt("SelektovanaLampaSpavaca", 0);
		BrojTrenutnaLampa = BrojIzabrananaLampa;
		KontrolaMacke.DaLiJeUDressUPSoba = true;
		Selektuj(0);
	}
	/// <summary>
	/// Reverses OnEnable, so an item the player browsed to but never saved is not left on screen.
	/// </summary>
	private void OnDisable()
	{
		DugmiciGlavni.SetActive(true);
		CeloKuche.SetActive(true);
		KontrolaMacke.DaLiJeUDressUPSoba = false;
		VratiNaOdabrane();	//ako nije selektovao nista potrebam je da se vrati na to sta mu je ranije bilo
	}

	/// <summary>
	/// Casts up to 30 units through HudCamera and returns the hit object's name, or an empty
	/// string, so callers can use Contains without a null check.
	/// </summary>
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 30f))
			return hit.transform.name;
		return string.Empty;
	}

	/// <summary>
	/// Only Onoff 1 on a name containing "Duggme" does anything: it plays click_Button at double
	/// speed.
	/// </summary>
	void AnimateButton(GameObject btn, int Onoff)
	{
		if (Onoff == 1)
		{
			if (btn.name.Contains("Duggme"))
			{
				btn.GetComponent<Animation>()["click_Button"].speed = 2f;
				btn.GetComponent<Animation>().Play("click_Button");
			}
		}
		else
		{
			if (btn.name.Contains("Duggme"))
			{
			}
		}
	}

	// Update is called once per frame
	void Update () {
		// On press, remember what was hit and animate it if it is a button; the action waits for
		// release.
		if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			if (rez.Contains("Duggme"))
			{
				AnimateButton(GameObject.Find(rez), 1);
			}
		}
		else if (Input.GetMouseButtonUp(0) && rez.Contains("Duggme"))
		{
			// A button acts only if press and release hit the same name, so dragging off a button
			// cancels it.
			string rez2 = RaycastFunct(Input.mousePosition);
			if (rez == rez2)
			{
				// When the category is not active yet, Selektuj first reverts all previews to
				// saved choices, then the press steps one right. For example, with wall 2 saved,
				// pressing this from bedding shows wall 3.
				if (rez2 == "ZidDuggme")
				{
					ctrlZvuka.PustiZvuk(1);
					if (TrenutnoSelektovan == 0)
					{
						PromeniZidDesno();
						ProveriDeo();
					}
					else
					{
						Selektuj(0);
						PromeniZidDesno();
						ProveriDeo();
					}
				}
				else if (rez2 == "StoDuggme")
				{
					ctrlZvuka.PustiZvuk(1);
					if (TrenutnoSelektovan == 1)
					{
						PromeniPodDesno();
						ProveriDeo();
					}
					else
					{
						Selektuj(1);
						PromeniPodDesno();
						ProveriDeo();
					}
						
				}
				else if (rez2 == "LampeDuggme")
				{
					ctrlZvuka.PustiZvuk(1);
					if (TrenutnoSelektovan == 2)
					{
						PromeniLampuDesno();
						ProveriDeo();
					}
					else
					{
						Selektuj(2);
						PromeniLampuDesno();
						ProveriDeo();
					}
				}
				else if (rez2 == "StrelicaLevoDuggme")
				{
					ctrlZvuka.PustiZvuk(1);
					PromeniLevo();
					ProveriDeo();
				}
				else if (rez2 == "StrelicaDesnoDuggme")
				{
					ctrlZvuka.PustiZvuk(1);
					PromeniDesno();
					ProveriDeo();
				}
				else if (rez2 == "SveSelektovanoDuggme")
				{
				} 
				else if (rez2 == "OtkljucanoDuggme")
				{
					// Saves the previewed item; ProveriDeo then finds current equal to chosen and
					// shows state 0.
					IzaberiDeo();
					ProveriDeo();
				}
				else if(rez2 == "CloseDuggme")
				{
					// Closing plays sound 0, shows the main buttons and tells the "Glavni" object
					// to run UkljuciPrethodnu.
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);
					DugmiciGlavni.SetActive(true);
					GameObject.Find("Glavni").SendMessage("UkljuciPrethodnu");
					
				}
				else if (rez2 == "ZakljucanoDuggme")
				{
					// A locked item only plays a sound; nothing is saved.
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 43);
					
				}
			}
		}
	}

	public void PromeniLevo()
	{
		if (TrenutnoSelektovan == 0)
		{
			PromeniZidLevo();
		}
		else if (TrenutnoSelektovan == 1)
		{
			PromeniPodLevo();
		}
		else if (TrenutnoSelektovan == 2)
		{
			PromeniLampuLevo();
		}
	}

	public void PromeniDesno()
	{
		if (TrenutnoSelektovan == 0)
		{
			PromeniZidDesno();
		}
		else if (TrenutnoSelektovan == 1)
		{
			PromeniPodDesno();
		}
		else if (TrenutnoSelektovan == 2)
		{
			PromeniLampuDesno();
		}
	}

	/// <summary>
	/// Switches category and highlights its button. VratiNaOdabrane drops previews in every
	/// category, so an unsaved wall preview is lost when moving to bedding.
	/// </summary>
	public void Selektuj(int deo)
	{
		TrenutnoSelektovan = deo;
		for (int i = 0; i < 3; i++)
		{
			if (i == deo)
			{
				PlaviDugmici[i].SetActive(true);
			}
			else
			{
				PlaviDugmici[i].SetActive(false);
			}
		}
		VratiNaOdabrane();
		ProveriDeo();
	}

	/// <summary>
	/// Plays the click sound, then saves the previewed index of the active category.
	/// </summary>
	public void IzaberiDeo()
	{
		GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);
		if (TrenutnoSelektovan == 0)
		{
			IzaberiZid();
		}
		else if (TrenutnoSelektovan == 1)
		{
			IzaberiPosteljinu();
		}
		else if (TrenutnoSelektovan == 2)
		{
			IzaberiLampu();
		}	
	}

	/// <summary>
	/// Wraps 5 to 0; PromeniLampuLevo wraps 0 to 5.
	/// </summary>
	public void PromeniLampuDesno()
	{
		BrojTrenutnaLampa++;
		if (BrojTrenutnaLampa > 5) //maksimalno 6 lampi za sad
		{
			BrojTrenutnaLampa = 0;
		}
		PrebaciSlikuLampa(BrojTrenutnaLampa);
	}

	public void PromeniLampuLevo()
	{
		BrojTrenutnaLampa--;
		if (BrojTrenutnaLampa < 0) //maksimalno 6 lampi za sad
		{
			BrojTrenutnaLampa = 5;
		}
		PrebaciSlikuLampa(BrojTrenutnaLampa);
	}

	void IzaberiLampu()
	{
		BrojIzabrananaLampa = BrojTrenutnaLampa;
		PlayerPrefs.SetInt("SelektovanaLampaSpavaca", BrojIzabrananaLampa);
	}

	/// <summary>
	/// Activates only index broj in both lamp arrays and deactivates the rest; a broj outside the
	/// range leaves every lamp off.
	/// </summary>
	void PrebaciSlikuLampa(int broj)
	{
		for (int i = 0; i < LampeSve.Length; i++)
		{
			if (i == broj)
			{
				LampeSve[i].SetActive(true);
				LampeSveDress[i].SetActive(true);
			}
			else
			{
				LampeSve[i].SetActive(false);
				LampeSveDress[i].SetActive(false);
			}
		}
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Wraps 24 to 0; PromeniPodLevo wraps 0 to 24.
	/// </summary>
	public void PromeniPodDesno()
	{
		BrojTrenutnaPosteljina++;
		if (BrojTrenutnaPosteljina > 24)
		{
			BrojTrenutnaPosteljina = 0;
		}
		PrebaciSlikuPosteljina(BrojTrenutnaPosteljina);
	}

	public void PromeniPodLevo()
	{
		BrojTrenutnaPosteljina--;
		if (BrojTrenutnaPosteljina < 0)
		{
			BrojTrenutnaPosteljina = 24;
		}
		PrebaciSlikuPosteljina(BrojTrenutnaPosteljina);
	}

	/// <summary>
	/// Wraps 28 to 0; PromeniZidLevo wraps 0 to 28.
	/// </summary>
	public void PromeniZidDesno()
	{
		BrojTrenutanZid++;
		if (BrojTrenutanZid > 28)
		{
			BrojTrenutanZid = 0;
		}
		PrebaciSlikuZid(BrojTrenutanZid);
	}

	public void PromeniZidLevo()
	{
		BrojTrenutanZid--;
		if (BrojTrenutanZid < 0)
		{
			BrojTrenutanZid = 28;
		}
		PrebaciSlikuZid(BrojTrenutanZid);
	}

	void IzaberiZid()
	{
		BrojIzabranZid = BrojTrenutanZid;
		PlayerPrefs.SetInt("SelektovanZidSpavaca", BrojIzabranZid);
	}

	void IzaberiPosteljinu()
	{
		BrojIzabranaPosteljina = BrojTrenutnaPosteljina;
		PlayerPrefs.SetInt("SelektovanaPosteljina", BrojIzabranaPosteljina);
	}

	/// <summary>
	/// Loads "PaternZid"+broj from Resources; a missing asset gives a null texture through the as
	/// cast. Tiling comes from the arrays at the same index, and unreferenced assets are then
	/// released.
	/// </summary>
	void PrebaciSlikuZid(int broj)
	{
		ZidMat.mainTexture = Resources.Load("SobeDressUp/ZidoviPaterni/PaternZid" + broj.ToString()) as Texture2D;
		ZidMat.mainTextureScale = new Vector2(TilingXZid[broj], TilingYZid[broj]);
		Resources.UnloadUnusedAssets();
	}
	/// <summary>
	/// Bedding and pillow get the same texture and tiling, so they always change together.
	/// </summary>
	void PrebaciSlikuPosteljina(int broj)
	{
		PosteljinaMat.mainTexture = Resources.Load("Posteljine/Posteljina" + broj.ToString()) as Texture2D;
		PosteljinaMat.mainTextureScale = new Vector2(TilingXPosteljina[broj], TilingYPosteljina[broj]);
		JastukMat.mainTexture = Resources.Load("Posteljine/Posteljina" + broj.ToString()) as Texture2D;
		JastukMat.mainTextureScale = new Vector2(TilingXPosteljina[broj], TilingYPosteljina[broj]);
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Gives other code the tiling for a wall index, with the same bounds as the tiling arrays.
	/// </summary>
	public Vector2 VratiTilingZidSpavaca(int kojiZid)
	{
		return new Vector2(TilingXZid[kojiZid], TilingYZid[kojiZid]);
	}

	public Vector2 VratiTilingPosteljina(int kojaPosteljina)
	{
		return new Vector2(TilingXPosteljina[kojaPosteljina], TilingYPosteljina[kojaPosteljina]);
	}

	/// <summary>
	/// Reapplies the saved index in all three categories and resets each preview to it.
	/// </summary>
	public void VratiNaOdabrane()
	{
		PrebaciSlikuZid(BrojIzabranZid);
		BrojTrenutanZid = BrojIzabranZid;
		PrebaciSlikuPosteljina(BrojIzabranaPosteljina);
		BrojTrenutnaPosteljina = BrojIzabranaPosteljina;
		PrebaciSlikuLampa(BrojIzabrananaLampa);
		BrojTrenutnaLampa = BrojIzabrananaLampa;
	}

	/// <summary>
	/// Shows xmlParser.LevelText followed by the required level, e.g. the text plus " 46".
	/// </summary>
	void PodesiTextLevel(int broj)
	{
		ZakljucanoDoLevel.text = xmlParser.LevelText + " " + broj.ToString();
	}

	/// <summary>
	/// Example at level 10: wall 13 needs 19, so it shows locked with "19". Wall 10 needs 9, so it
	/// shows unlocked, and it is marked new on first view.
	/// </summary>
	public void ProveriDeo() // 0 selektovano, 1 otkljucano, 2 zakljucano level
	{
		bool New = false;
		if (TrenutnoSelektovan == 0)
		{
			if (BrojTrenutanZid == BrojIzabranZid)
			{
				Debug.Log("Selektovan");
				PromeniDugme(0);
			}
			else if (ZidoviLeveli[BrojTrenutanZid] <= LevelKontroler.level) // provera da li je level dostizan za ovaj deo slike.
			{
				Debug.Log("Dostupan");
				PromeniDugme(1);
				// The PlayerPrefs key records that the item was seen, so NewStuff appears only the
				// first time it is viewed unlocked.
				if (ZidoviLeveli[BrojTrenutanZid] > 1 && !PlayerPrefs.HasKey("Zidovi" + BrojTrenutanZid.ToString()))
				{
					PlayerPrefs.SetString("Zidovi" + BrojTrenutanZid.ToString(), "aaa");
					New = true;
				}
			}
			else
			{
				PodesiTextLevel(ZidoviLeveli[BrojTrenutanZid]);
				Debug.Log("Zakljucan");
				PromeniDugme(2);
			}
		}
		else if (TrenutnoSelektovan == 1)
		{
			if (BrojTrenutnaPosteljina == BrojIzabranaPosteljina)
			{
				Debug.Log("Selektovan");
				PromeniDugme(0);
			}
			else if (PosteljineLeveli[BrojTrenutnaPosteljina] <= LevelKontroler.level) // provera da li je level dostizan za ovaj deo slike.
			{
				Debug.Log("Dostupan");
				PromeniDugme(1);
				if (PosteljineLeveli[BrojTrenutnaPosteljina] > 1 && !PlayerPrefs.HasKey("Posteljine" + BrojTrenutnaPosteljina.ToString()))
				{
					PlayerPrefs.SetString("Posteljine" + BrojTrenutnaPosteljina.ToString(), "aaa");
					New = true;
				}
			}
			else
			{
				Debug.Log("Zakljucan");
				PodesiTextLevel(PosteljineLeveli[BrojTrenutnaPosteljina]);
				PromeniDugme(2);
			}
		}
		else if (TrenutnoSelektovan == 2)
		{
			if (BrojTrenutnaLampa == BrojIzabrananaLampa)
			{
				Debug.Log("Selektovana lampa");
				PromeniDugme(0);
			}
			else if (LampeLeveli[BrojTrenutnaLampa] <= LevelKontroler.level) // provera da li je level dostizan za ovaj deo slike.
			{
				Debug.Log("Dostupan");
				PromeniDugme(1);
				if (LampeLeveli[BrojTrenutnaLampa] > 1 && !PlayerPrefs.HasKey("LampeSve" + BrojTrenutnaLampa.ToString()))
				{
					PlayerPrefs.SetString("LampeSve" + BrojTrenutnaLampa.ToString(), "aaa");
					New = true;
				}
			}
			else
			{
				PodesiTextLevel(LampeLeveli[BrojTrenutnaLampa]);
				Debug.Log("Zakljucan");
				PromeniDugme(2);
			}
		}

		// Any other outcome of this check hides NewStuff, including viewing the same item again.
		if (New) // da li mu je novo nesto otkljucano za ovaj level
		{
			NewStuff.SetActive(true);
		}
		else
		{
			NewStuff.SetActive(false);
		}
	}

	/// <summary>
	/// Resets the scale of all three state buttons to 1, then shows only index koji.
	/// </summary>
	public void PromeniDugme(int koji)
	{
		for (int i = 0; i < 3; i++)
		{
			DugmiciSelect[i].transform.localScale = new Vector3(1, 1, 1);
			if (i == koji)
			{
				DugmiciSelect[i].SetActive(true);
			}
			else
			{
				DugmiciSelect[i].SetActive(false);
			}
		}
	}
}
