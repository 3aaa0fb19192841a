/*
 * Runs a kitchen customization screen where the player cycles through wall patterns, tablecloth
 * textures and fridge models, previews each one and commits a choice to PlayerPrefs. On enable it
 * hides the normal house view, loads the saved choices and selects the wall category; on disable
 * it restores the house and reverts the previews to the saved choices. Update raycasts mouse
 * clicks through HudCamera and acts only when press and release hit the same "Duggme" object. Each
 * step changes a "current" index and applies its preview, then ProveriDeo compares that index with
 * the saved one and with per-item level thresholds to choose one of three state buttons.
 */
using UnityEngine;

public class DressUpKuhinja : MonoBehaviour
{
    public GameObject CeloKuche;
    public ZvuciSve ctrlZvuka;
    public GameObject DugmiciGlavni;
    public GameObject NewStuff;
    /// <summary>
    /// Three state buttons picked by PromeniDugme: index 0 when the previewed item is the saved
    /// one, 1 when it is unlocked, 2 when it is locked.
    /// </summary>
    public GameObject[] DugmiciSelect;
    public GameObject[] BeliDugmici;
    /// <summary>
    /// Category highlights; Selektuj activates only the entry at the chosen category index and
    /// loops over three, so at least three entries are needed.
    /// </summary>
    public GameObject[] PlaviDugmici;
    public Camera HudCamera;
    /// <summary>
    /// Name of the object hit on press, kept until release so a click counts only if the release
    /// ray hits the same name.
    /// </summary>
    private string rez = string.Empty;

    //kontrola tastera
    private int TrenutnoSelektovan;


    //kontrola zidova
    public int[] TilingXZid;
    /// <summary>
    /// Indexed by wall number together with TilingXZid; both need at least as many entries as
    /// ZidoviLeveli, because the arrows wrap over that length.
    /// </summary>
    public int[] TilingYZid;
    public Material ZidMat;
    /// <summary>
    /// Trenutan is the index being previewed and Izabran is the saved one; the table and fridge
    /// pairs below follow the same pattern.
    /// </summary>
    private int BrojTrenutanZid;
    private int BrojIzabranZid;
    //kom zakljucan do levela
    private int[] ZidoviLeveli = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 6, 9, 12, 16, 19, 22, 1, 25, 29, 31, 35, 39, 41, 46, 49, 53, 57, 61, 65, 69 };
    public float[] TilingXSto;
    public float[] TilingYSto;
    public Material StoMat;
    private int BrojTrenutanSto;
    private int BrojIzabranSto;
    //kom zakljucan do levela
    private int[] StoloviLeveli = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 3, 7, 13, 17, 23, 30, 32, 39, 43, 47, 51, 54, 60, 70, 72 };

    //kontrola frizidera
    public GameObject[] Frizideri;
    /// <summary>
    /// Paired with Frizideri by index; PrebaciSlikuFrizider switches both with the same i, so this
    /// array must be at least as long.
    /// </summary>
    public GameObject[] FrizideriDress;
    //kom zakljucan do levela
    private int[] FrizideriLeveli = new int[] {1, 1, 36, 45, 56, 67}; 
	private int BrojTrenutanFrizider;
    private int BrojIzabranFrizider;
    /// <summary>
    /// Shows the level a locked item needs; PodesiTextLevel writes it.
    /// </summary>
    public TextMesh ZakljucanoDoLevel;

    private int OtkljucanoDoZid = 5;

    private int OtkljucanoDoSto = 3;

    void Start()
    {
       
    }

	/// <summary>
	/// Saved indexes default to 15 for the wall and 0 for the rest when no key exists. Selektuj(0)
	/// then applies all three saved previews through VratiNaOdabrane and refreshes the state
	/// buttons.
	/// </summary>
	void OnEnable()
	{
       
        DugmiciGlavni.SetActive(false);
        CeloKuche.SetActive(false);

        BrojIzabranZid = PlayerPrefs.GetInt("SelektovanZidKuhinja",15);
        BrojTrenutanZid = BrojIzabranZid;

        BrojIzabranSto = PlayerPrefs.GetInt("SelektovanStoKuhinja", 0);
        BrojTrenutanSto = BrojIzabranSto;

        BrojIzabranFrizider = PlayerPrefs.GetInt("SelektovanFriziderKuhinja", 0);
        BrojTrenutanFrizider = BrojIzabranFrizider;

        KontrolaMacke.DaLiJeUDressUPSoba = true;

		Selektuj(0);

	}

	/// <summary>
	/// ZidMat and StoMat are materials edited in place, so VratiNaOdabrane is what discards any
	/// previewed but unconfirmed texture when the screen closes.
	/// </summary>
	void OnDisable()
	{

        CeloKuche.SetActive(true);
        DugmiciGlavni.SetActive(true);
       
        KontrolaMacke.DaLiJeUDressUPSoba = false;

		VratiNaOdabrane();

    }

    
    /// <summary>
    /// Returns the name of the first collider hit within 30 units along the HudCamera ray through
    /// the given screen point, or an empty string on a miss.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit hit;
        // Converts the appropriate location of the inputted screen position to a ray
        Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        // Stores the information on the location the ray hit into the respective "hit" variable
        if (Physics.Raycast(ray, out hit, 30))
        {
            return hit.transform.name;
        }
        else
        {
            return string.Empty;
        }
    }


    /// <summary>
    /// Plays click_Button at double speed, and only for press events on objects whose name contains
    /// "Duggme"; the release branch does nothing.
    /// </summary>
    void AnimateButton(GameObject btn, int Onoff)
    {
        if (Onoff == 1)
        { //pritisnuto

            if (btn.name.Contains("Duggme"))
            {
                btn.GetComponent<Animation>()["click_Button"].speed = 2;
                btn.GetComponent<Animation>().Play("click_Button");
            }

        }
        else
        { //oslobodjeno
            if (btn.name.Contains("Duggme"))
            {
            }
        }

    }

    void Update()
    {

        // On press the hit name is stored and animated. On release, if the press hit a button but
        // the release ray lands elsewhere, the click is dropped.
        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);
            if (rez.Contains("Duggme"))
            {
                AnimateButton(GameObject.Find(rez), 1);
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            
            if (rez.Contains("Duggme"))
            {
                string rez2 = RaycastFunct(Input.mousePosition);
                if (rez == rez2)
                {
                    // If walls are already selected, a click steps to the next wall. Otherwise
                    // Selektuj first resets all previews to the saved choices, so the step starts
                    // from the saved wall, for example from 15 to 16.
                    if (rez2 == "ZidDuggme")
                    {
						ctrlZvuka.PustiZvuk(1);
						
						if(TrenutnoSelektovan==0)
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
						
						if(TrenutnoSelektovan==1)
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
					
					 else if (rez2 == "FriziderDuggme")
                    {
						ctrlZvuka.PustiZvuk(1);
						
						if(TrenutnoSelektovan==2)
						{
							PromeniFriziderDesno();
                            ProveriDeo();
                        }
                        else
                        {
                            Selektuj(2);
							PromeniFriziderDesno();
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
						//Nista
					}
					
					
                    else if (rez2 == "OtkljucanoDuggme")
                    {
                        IzaberiDeo();
                        ProveriDeo();
                    }
					else if(rez2== "CloseDuggme")
					{
						// Plays sound 0, shows the main buttons again and asks the object named
						// "Glavni" to run UkljuciPrethodnu through SendMessage.
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);
						DugmiciGlavni.SetActive(true);
						GameObject.Find("Glavni").SendMessage("UkljuciPrethodnu");
					}
					else if (rez2 == "ZakljucanoDuggme")
                    {             
						// A locked item only plays sound 43; nothing is saved.
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 43);
                    }
					
                    
                }
            }
        }
    }


    /// <summary>
    /// Sends the step to the wall, table or fridge method according to TrenutnoSelektovan; any
    /// other value does nothing.
    /// </summary>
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
			PromeniFriziderLevo();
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
			PromeniFriziderDesno();
		}
    }

    /// <summary>
    /// After the category changes, VratiNaOdabrane resets all three categories, so unconfirmed
    /// browsing in any of them is discarded.
    /// </summary>
    public void Selektuj(int deo)
    {
        TrenutnoSelektovan = deo;
		for(int i=0; i < 3;i++)
		{
			if(i == deo)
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
    /// Saves whatever index is previewed for the current category without checking its level;
    /// locking depends on which state button ProveriDeo made active and therefore hittable.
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
            IzaberiSto();
        }
		else if (TrenutnoSelektovan == 2)
		{
			IzaberiFrizider();
		}
    }


	/// <summary>
	/// Wraps between 0 and 5, covering six fridges, the same count as FrizideriLeveli.
	/// </summary>
	public void PromeniFriziderDesno()
	{
		BrojTrenutanFrizider++;
		if (BrojTrenutanFrizider > 5)
		{
			BrojTrenutanFrizider = 0;
		}
		PrebaciSlikuFrizider(BrojTrenutanFrizider);
	}

	public void PromeniFriziderLevo()
	{
		BrojTrenutanFrizider--;
		if (BrojTrenutanFrizider < 0)
		{
			BrojTrenutanFrizider = 5;
		}
		PrebaciSlikuFrizider(BrojTrenutanFrizider);
	}




    /// <summary>
    /// Wraps over StoloviLeveli's length, so stepping right from 23 returns to 0.
    /// </summary>
    public void PromeniPodDesno()
    {
        BrojTrenutanSto++;
        if (BrojTrenutanSto > (StoloviLeveli.Length-1))
        {
            BrojTrenutanSto = 0;
        }
        PrebaciSlikuSto(BrojTrenutanSto);
    }

    public void PromeniPodLevo()
    {
        BrojTrenutanSto--;
        if (BrojTrenutanSto < 0)
        {
            BrojTrenutanSto = (StoloviLeveli.Length-1);
        }
        PrebaciSlikuSto(BrojTrenutanSto);


    }





    public void PromeniZidDesno()
    {
        BrojTrenutanZid++;
        if (BrojTrenutanZid > (ZidoviLeveli.Length - 1))
        {
            BrojTrenutanZid = 0;
        }
        PrebaciSlikuZid(BrojTrenutanZid);
    }

    /// <summary>
    /// Stepping left from 0 wraps to the last wall, index 28.
    /// </summary>
    public void PromeniZidLevo()
    {
        BrojTrenutanZid--;
        if (BrojTrenutanZid < 0)
        {
            BrojTrenutanZid = (ZidoviLeveli.Length - 1);
        }

        PrebaciSlikuZid(BrojTrenutanZid);
    }


    /// <summary>
    /// Records the wall in memory and in PlayerPrefs, so OnEnable restores it next time.
    /// </summary>
    private void IzaberiZid()
    {
        BrojIzabranZid = BrojTrenutanZid;
        PlayerPrefs.SetInt("SelektovanZidKuhinja", BrojIzabranZid);
    }

    private void IzaberiSto()
    {
        BrojIzabranSto = BrojTrenutanSto;
        PlayerPrefs.SetInt("SelektovanStoKuhinja", BrojIzabranSto);
    }
	
	private void IzaberiFrizider()
	{
		BrojIzabranFrizider = BrojTrenutanFrizider;
		PlayerPrefs.SetInt("SelektovanFriziderKuhinja", BrojIzabranFrizider);
	}

	/// <summary>
	/// Activates only the chosen model and its paired object; an index outside the array turns
	/// every one off. UnloadUnusedAssets then frees assets that are no longer referenced.
	/// </summary>
	private void PrebaciSlikuFrizider(int broj)
	{
    for(int i=0; i < Frizideri.Length;i++)
    {
        if(i==broj)
        {
            Frizideri[i].SetActive(true);
            FrizideriDress[i].SetActive(true);
        }
        else
        {
            Frizideri[i].SetActive(false);
            FrizideriDress[i].SetActive(false);
        }
    }

		Resources.UnloadUnusedAssets();
	}


    /// <summary>
    /// Builds the resource path from the index; wall 15 loads
    /// "SobeDressUp/ZidoviPaterni/PaternZid15". The "as" cast yields null when the asset is missing
    /// or is not a Texture2D, and the tiling comes from the paired arrays.
    /// </summary>
    private void PrebaciSlikuZid(int broj)
    {

        ZidMat.mainTexture = Resources.Load("SobeDressUp/ZidoviPaterni/PaternZid" + broj) as Texture2D;
        ZidMat.mainTextureScale = new Vector2(TilingXZid[broj], TilingYZid[broj]);

        Resources.UnloadUnusedAssets();

    }


    private void PrebaciSlikuSto(int broj)
    {
        StoMat.mainTexture = Resources.Load("KuhinjaStoljnjaci/Stoljnjak" + broj) as Texture2D;
        StoMat.mainTextureScale = new Vector2(TilingXSto[broj], TilingYSto[broj]);
        Resources.UnloadUnusedAssets();
    }


    /// <summary>
    /// Returns the tiling pair for a wall index with no range check; an index outside the arrays
    /// throws.
    /// </summary>
    public Vector2 VratiTilingZidKuhinja(int kojiZid)
    {
        return new Vector2(TilingXZid[kojiZid], TilingYZid[kojiZid]);
    }

    public Vector2 VratiTilingSto(int kojiSto)
    {
        return new Vector2(TilingXSto[kojiSto], TilingYSto[kojiSto]);
    }


    /// <summary>
    /// Each category gets its saved preview and its current index reset to saved, which is why
    /// ProveriDeo afterwards reports state 0.
    /// </summary>
    public void VratiNaOdabrane()
    {
        PrebaciSlikuZid(BrojIzabranZid);
        BrojTrenutanZid = BrojIzabranZid;

        PrebaciSlikuSto(BrojIzabranSto);
        BrojTrenutanSto = BrojIzabranSto;

		PrebaciSlikuFrizider(BrojIzabranFrizider);
		BrojTrenutanFrizider = BrojIzabranFrizider;
    }

    /// <summary>
    /// Joins the localized level word and the number, for example LevelText followed by " 16".
    /// </summary>
    private void PodesiTextLevel(int broj)
    {
        ZakljucanoDoLevel.text = xmlParser.LevelText + " " + broj;
    }

    /// <summary>
    /// Example: previewing wall 12, which needs level 16, at player level 20 with another wall
    /// saved shows button 1. The first time, "Zidovi12" is written and NewStuff appears; on later
    /// visits the key exists, so NewStuff stays hidden. At level 10 the label reads level 16 and
    /// button 2 shows.
    /// </summary>
    public void ProveriDeo()
    {
        bool NewItem = false;
        //proveri da li je izabran ili nije i da li je na dostupnom LEVELU

        if (TrenutnoSelektovan == 0)
        {
            //ako je na istom broju
            if (BrojTrenutanZid == BrojIzabranZid)
            {
                Debug.Log("Selektovan");
                PromeniDugme(0);
            }
            else
            {
                //Da li je na prava od levela
                if (ZidoviLeveli[BrojTrenutanZid] <= LevelKontroler.level)
                {
                    Debug.Log("Dostupan");
                    PromeniDugme(1);

                    //Da li je rezervisan
					if (ZidoviLeveli[BrojTrenutanZid] > 1 && !PlayerPrefs.HasKey("Zidovi" + BrojTrenutanZid))
                    {
                        
                            PlayerPrefs.SetString("Zidovi" + BrojTrenutanZid, "aaa");
                            NewItem = true;                       
						

                    }
                }
                else
                {
                    PodesiTextLevel(ZidoviLeveli[BrojTrenutanZid]);
                    Debug.Log("Zakljucan");
                    
                    PromeniDugme(2);
                }
            }
        }
        else if (TrenutnoSelektovan == 1)
        {
            //ako je na istom broju
            if (BrojTrenutanSto == BrojIzabranSto)
            {
                Debug.Log("Selektovan");
                PromeniDugme(0);
            }
            else
            {
                //Da li je na prava od levela
				if (StoloviLeveli[BrojTrenutanSto] <= LevelKontroler.level)
                {
                    Debug.Log("Dostupan");
                    PromeniDugme(1);

                    //Da li je rezervisan
					if (StoloviLeveli[BrojTrenutanSto] > 1 && !PlayerPrefs.HasKey("Stolovi" + BrojTrenutanSto))
					{
                        
                            PlayerPrefs.SetString("Stolovi" + BrojTrenutanSto, "aaa");
                            NewItem = true;                        

                    }
                }
                else
                {
					PodesiTextLevel(StoloviLeveli[BrojTrenutanSto]);
                    Debug.Log("Zakljucan");
                    PromeniDugme(2);
                }
            }
        }
        else if (TrenutnoSelektovan == 2)
        {
            //ako je na istom broju
            if (BrojTrenutanFrizider == BrojIzabranFrizider)
            {
                Debug.Log("Selektovanfrizider");
                PromeniDugme(0);
            }
            else
            {
                //Da li je na prava od levela
				if (FrizideriLeveli[BrojTrenutanFrizider] <= LevelKontroler.level)
                {
                    Debug.Log("Dostupan");
                    PromeniDugme(1);

                    //Da li je rezervisan
					if (FrizideriLeveli[BrojTrenutanFrizider] > 1 && !PlayerPrefs.HasKey("Frizideri" + BrojTrenutanFrizider))
					{
                        
                            PlayerPrefs.SetString("Frizideri" + BrojTrenutanFrizider, "aaa");
                            NewItem = true;                        

                    }
                }
                else
                {
                    PodesiTextLevel(FrizideriLeveli[BrojTrenutanFrizider]);
                    Debug.Log("Zakljucan");
                    PromeniDugme(2);
                }
            }
        }

        // The flag covers only this call, so any later check hides NewStuff again.
        if (NewItem)
        {
            NewStuff.SetActive(true);
		}
        else
        {
            NewStuff.SetActive(false);
        }
    }


    /// <summary>
    /// Every state button returns to unit scale before the toggle, so the active one shows at
    /// normal size whatever scale it had before.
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
