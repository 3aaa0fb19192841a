/*
 * Runs a room dress-up screen with five categories, Zid, Pod, Tepih, Regal and Polica. For each
 * category the user cycles a preview with buttons and can commit it to PlayerPrefs. Every category
 * keeps two indices, BrojTrenutan* for the preview and BrojIzabran* for the saved choice.
 * VratiNaOdabrane copies saved values back into the previews and applies them. ProveriDeo compares
 * the preview index with the saved one and with a level table, then shows one of three
 * DugmiciSelect buttons. Update turns press-and-release on named HUD colliders into these calls.
 * OnEnable loads the saved indices before Selektuj(0) runs, and OnDisable reverts any uncommitted
 * previews.
 */
using UnityEngine;

public class DressSoba1 : MonoBehaviour {

	/// <summary>
	/// Each entry is the minimum LevelKontroler.level at which the item with that index becomes
	/// available. There are 29 entries, matching the wrap at 28 in PromeniZidDesno and
	/// PromeniZidLevo. PodoviLeveli has 15 entries (wrap at 14), TepisiLeveli has 7 (wrap at 6),
	/// and RegaliLeveli and PoliceLeveli have 6 each (wrap at 5).
	/// </summary>
	int[] ZidoviLeveli = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 6, 9, 12, 16, 19, 22, 1, 25, 29, 31, 35, 39, 41, 46, 49, 53, 57, 61, 65, 69 }; // ovde ide koji je level za zidove
	int[] PodoviLeveli = { 1, 1, 1, 1, 1, 6, 13, 19, 25, 32, 41, 49, 53, 62, 69 }; // ovde ide koji je level za podove
	int[] TepisiLeveli = { 1, 1, 1, 4, 12, 24, 33 };
	int OtkljucanoDoZid = 5;
	int OtkljucanoDoPod = 3;
	int OtkljucanoDoTepih = 5;
	int[] RegaliLeveli = { 1, 1, 36, 42, 56, 70 };
	int[] PoliceLeveli = { 1, 1, 37, 44, 65, 71 };

	public GameObject CeloKuche;
	public ZvuciSve ctrlZvuka;
	public GameObject DugmiciGlavni;
	public GameObject NewStuff;
	public GameObject[] DugmiciSelect;
	public GameObject[] BeliDugmici;
	public GameObject[] PlaviDugmici;
	public Camera HudCamera;
	string rez = string.Empty;
	/// <summary>
	/// Values 0 to 4 pick which index pair PromeniLevo, PromeniDesno, IzaberiDeo and ProveriDeo act
	/// on. Any other value makes all four do nothing.
	/// </summary>
	int TrenutnoSelektovan; // na koje se odnosi, 0-zid, 1-pod, 2-tepih, 3-regal, 4-polica

	//Zidovi

	public int[] TilingXZid; // svaki zid ima svoj tiling
	/// <summary>
	/// Indexed by the same wall number as ZidoviLeveli, so both tiling arrays need at least 29
	/// entries for PrebaciSlikuZid to apply any index the arrows can reach.
	/// </summary>
	public int[] TilingYZid;
	public Material ZidMat;
	int BrojTrenutanZid;
	int BrojIzabranZid;

	/// <summary>
	/// Returns the same per-index tiling that PrebaciSlikuZid writes into ZidMat.mainTextureScale.
	/// </summary>
	public Vector2 VratiTilingZid(int kojiZid)
	{
		return new Vector2(TilingXZid[kojiZid],TilingYZid[kojiZid]);
	}

	//podovi

	public int[] TilingXPod; // svaki pod ima svoj tiling
	/// <summary>
	/// Like the wall arrays, these need at least 15 entries, one for each floor index.
	/// </summary>
	public int[] TilingYPod;
	public Material PodMat;
	int BrojTrenutanPod;
	int BrojIzabranPod;

	public Vector2 VratiTilingPod(int kojiPod)
	{
		return new Vector2(TilingXPod[kojiPod],TilingYPod[kojiPod]);
	}


	// Tepisi

	
	public Material TepihMat;
	int BrojTrenutanTepih;
	int BrojIzabranTepih;

	//Regali
	public GameObject[] Regali;
	public GameObject[] RegaliDress;
	int BrojTrenutanRegal;
	int BrojIzabranRegal;

	//Police
	public GameObject[] Police;
	public GameObject[] PoliceDress;
	int BrojTrenutnaPolica;
	int BrojIzabranaPolica;



	public TextMesh ZakljucanoDoLevel;

	void Start () {
	
	}

    /// <summary>
    /// The missing-key default of 0 makes the first item in each category the saved one. Setting
    /// the preview equal to the saved index means ProveriDeo starts in the "selected" state. The
    /// static KontrolaMacke flag stays true until OnDisable clears it.
    /// </summary>
    void OnEnable()
    {

        DugmiciGlavni.SetActive(false);
        CeloKuche.SetActive(false);
        BrojIzabranZid = PlayerPrefs.GetInt("SelektovanZid", 0);
        BrojTrenutanZid = BrojIzabranZid;
        BrojIzabranPod = PlayerPrefs.GetInt("SelektovanPod", 0);
        BrojTrenutanPod = BrojIzabranPod;
        BrojIzabranTepih = PlayerPrefs.GetInt("SelektovanTepih", 0);
        BrojTrenutanTepih = BrojIzabranTepih;
        BrojIzabranRegal = PlayerPrefs.GetInt("SelektovanRegalDnevna", 0);
        BrojTrenutanRegal = BrojIzabranRegal;
        BrojIzabranaPolica = PlayerPrefs.GetInt("SelektovanaPolicaDnevna", 0);
        BrojTrenutnaPolica = BrojIzabranaPolica;

        KontrolaMacke.DaLiJeUDressUPSoba = true;
        Selektuj(0);

    }
    /// <summary>
    /// Restores the objects hidden in OnEnable, and reverts every category to its saved choice, so
    /// looks previewed but not committed are dropped.
    /// </summary>
    void OnDisable()
    {
        CeloKuche.SetActive(true);
        DugmiciGlavni.SetActive(true);
        KontrolaMacke.DaLiJeUDressUPSoba = false;
        // sobice postavljanje nazad na stare pozicije
        VratiNaOdabrane();

    }



    /// <summary>
    /// Casts a ray from HudCamera through the given screen point and returns the name of the first
    /// collider hit within 30 units. It returns an empty string when nothing is hit, so callers can
    /// use Contains on the result without a null check.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit TargetHit;
        
        Ray movementRay = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(movementRay, out TargetHit, 30f))
        {
            return TargetHit.transform.name;

        }
        return string.Empty;
    }

    /// <summary>
    /// Only Onoff == 1 has any effect. The object must carry an Animation component with a
    /// "click_Button" clip, which plays at double speed.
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

    }


    // Update is called once per frame
    void Update () {
        // The name hit on press is kept in rez across frames. A release only acts if rez names a
        // "Duggme" object and the release ray hits an object with that same name, so sliding off a
        // button before lifting cancels it.
        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);

            if (rez.Contains("Duggme"))
            {
                // GameObject.Find looks the button up again by name, so each button name needs to
                // be unique in the scene.
                AnimateButton(GameObject.Find(rez), 1);
            }






        }
        else if ((Input.GetMouseButtonUp(0)))
        {
            if (rez.Contains("Duggme"))
            {
                string rez2 = RaycastFunct(Input.mousePosition);
                if (rez == rez2)
                {
                    // The category buttons all work the same way. If their category is already
                    // active they just step the preview right. Otherwise Selektuj first reverts
                    // every preview to the saved choices and then steps. For example, with saved
                    // Pod index 3, tapping Pod from another category resets the preview to 3 and
                    // then shows 4.
                    if (rez2 == "ZidDuggme")
                    {
                        ctrlZvuka.PustiZvuk(1);
                        // ovde ide za zidove
                        if (TrenutnoSelektovan == 0)
                        {
                            PromeniZidDesno();
                            ProveriDeo();
                        }
                        else
                        {
                            Selektuj(0);
                            PromeniZidDesno(); // uvek desno
                            ProveriDeo();
                        }

                    }
                    else if (rez2 == "PodDuggme")
                    {
                        ctrlZvuka.PustiZvuk(1);
                        // ovde je za podove
                        if (TrenutnoSelektovan == 1)
                        {
                            PromeniPodDesno();
                            ProveriDeo();
                        
                        }
                        else
                        {
                            Selektuj(1);
                            PromeniPodDesno(); // uvek desno
                            ProveriDeo();
                        }
                    }
                    else if (rez2 == "TepihDuggme")
                    {
                        ctrlZvuka.PustiZvuk(1);
                        // ovde je za tepih
                        if (TrenutnoSelektovan == 2)
                        {
                            PromeniTepihDesno();
                            ProveriDeo();
                        
                        }
                        else
                        {
                            Selektuj(2);
                            PromeniTepihDesno(); // uvek desno
                            ProveriDeo();
                        }
                    }
                    else if (rez2 == "RegalDuggme")
                    {
                        ctrlZvuka.PustiZvuk(1);

                        // ovde je za regal
                        if (TrenutnoSelektovan == 3)
                        {
                            PromeniRegalDesno();
                        ProveriDeo();
                        
                        }
                        else
                        {
                            Selektuj(3);
                            PromeniRegalDesno(); // uvek desno
                            ProveriDeo();
                        }
                    }
                    else if (rez2 == "PolicaDuggme")
                    {
                        ctrlZvuka.PustiZvuk(1);

                        // ovde je za policu
                        if (TrenutnoSelektovan == 4)
                        {
                            PromeniPolicaDesno();
                            ProveriDeo();
                        }
                        else
                        {
                            Selektuj(4);
                            PromeniPolicaDesno(); // uvek desno
                            ProveriDeo();
                        }
                    }
                    else if (rez2 == "StrelicaLevoDuggme")
                    {
                        ctrlZvuka.PustiZvuk(1);

                        // The arrows step whichever category TrenutnoSelektovan names, and
                        // ProveriDeo then refreshes the buttons for the new preview.
                        PromeniLevo();
                        ProveriDeo();
                    }
                    else if (rez2 == "StrelicaDesnoDuggme")
                    {
                        ctrlZvuka.PustiZvuk(1);
                        PromeniDesno();
                        ProveriDeo();
                    }
                    else if (rez2 == "OtkljucanoDuggme")
                    {
                        // Commits the preview as the saved choice. ProveriDeo then finds preview
                        // and saved equal and switches to button 0.
                        IzaberiDeo();
                        ProveriDeo();
                    }
                    else if (rez2 == "CloseDuggme")
                    {
                        GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);
                        DugmiciGlavni.SetActive(true);
                        // This branch only plays a sound, re-enables DugmiciGlavni and sends
                        // "UkljuciPrethodnu" to "Glavni". Any disabling of this screen, and so the
                        // revert in OnDisable, comes from that receiver.
                        GameObject.Find("Glavni").SendMessage("UkljuciPrethodnu");

                    }
                    else if (rez2 == "ZakljucanoDuggme")
                    {

                        // A locked item only plays a sound here; nothing is stored.
                        GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 43);
                    }
                }


            }

        }

	}

	/// <summary>
	/// Dispatches on TrenutnoSelektovan to the matching left step. Each step wraps past 0 to the
	/// last index.
	/// </summary>
	public void PromeniLevo()
	{
		if(TrenutnoSelektovan==0)
		{
			PromeniZidLevo();
		}else if( TrenutnoSelektovan==1)
		{
						PromeniPodLevo();
		}else if( TrenutnoSelektovan==2)
		{
						PromeniTepihLevo();
		}
		else if( TrenutnoSelektovan==3)
		{
			PromeniRegalLevo();
		}else if( TrenutnoSelektovan==4)
		{
			PromeniPolicaLevo();
		}	
	}

	public void PromeniDesno()
	{
	
		if(TrenutnoSelektovan==0)
		{
			PromeniZidDesno();
		}else if( TrenutnoSelektovan==1)
		{
			PromeniPodDesno();
		}else if( TrenutnoSelektovan==2)
		{
			PromeniTepihDesno();
		}else if( TrenutnoSelektovan==3)
		{
			PromeniRegalDesno();
		}else if( TrenutnoSelektovan==4)
		{
			PromeniPolicaDesno();
		}

	}

	/// <summary>
	/// PlaviDugmici needs at least 5 entries, and only the one for deo is shown. VratiNaOdabrane
	/// runs for all five categories, so switching category drops unsaved previews everywhere, not
	/// only in the old category.
	/// </summary>
	public void Selektuj(int deo)
	{
		TrenutnoSelektovan=deo;
		for(int ii=0;ii<5;ii++)
		{
			if(ii==deo)PlaviDugmici[ii].SetActive(true);
			else PlaviDugmici[ii].SetActive(false);
		
		}
		VratiNaOdabrane();
		ProveriDeo();
	}

	/// <summary>
	/// The sound plays even when TrenutnoSelektovan is out of range and nothing is saved.
	/// </summary>
	public void IzaberiDeo()
	{

		GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);

		if(TrenutnoSelektovan==0)
		{
			IzaberiZid();
		}else if( TrenutnoSelektovan==1)
		{
			IzaberiPod();
		}else if( TrenutnoSelektovan==2)
		{
			IzaberiTepih();
		}else if( TrenutnoSelektovan==3)
		{
			IzaberiRegal();
		}else if( TrenutnoSelektovan==4)
		{
			IzaberiPolicu();
		}

	}

	/// <summary>
	/// Cycles 0 to 5: from 5, right goes to 0, and from 0, left goes to 5. The bound 5 is written
	/// out, so it must stay equal to Police.Length - 1 and to the last index of PoliceLeveli.
	/// </summary>
	public void PromeniPolicaDesno()
	{

		BrojTrenutnaPolica++;
		if(BrojTrenutnaPolica>5)BrojTrenutnaPolica=0;
		PrebaciSlikuPolica(BrojTrenutnaPolica);
	}
	public void PromeniPolicaLevo()
	{
		BrojTrenutnaPolica--;
		if(BrojTrenutnaPolica<0)BrojTrenutnaPolica=5;
		PrebaciSlikuPolica(BrojTrenutnaPolica);

	}
	/// <summary>
	/// The PlayerPrefs key must match the one read in OnEnable, or the choice is lost on the next
	/// open.
	/// </summary>
	void IzaberiPolicu()
	{
		BrojIzabranaPolica=BrojTrenutnaPolica;
		PlayerPrefs.SetInt("SelektovanaPolicaDnevna",BrojIzabranaPolica);
	}

	/// <summary>
	/// Only the object at index broj stays active in both Police and PoliceDress, and PoliceDress
	/// must be at least as long as Police. An index outside the range leaves all of them hidden.
	/// UnloadUnusedAssets is asynchronous and frees assets nothing references any more.
	/// </summary>
	void PrebaciSlikuPolica(int broj)
	{
		
		for(int ii=0;ii<Police.Length;ii++)
		{
			if(ii==broj)
			{
				Police[ii].SetActive(true);
				PoliceDress[ii].SetActive(true);
				
			}else
			{
				Police[ii].SetActive(false);
				PoliceDress[ii].SetActive(false);
				
			}
		}
		Resources.UnloadUnusedAssets();
		
	}




	/// <summary>
	/// Same 0 to 5 wrap as the Polica steps, tied to Regali.Length and RegaliLeveli.
	/// </summary>
	public void PromeniRegalDesno()
	{

		BrojTrenutanRegal++;
		if(BrojTrenutanRegal>5)BrojTrenutanRegal=0;
		PrebaciSlikuRegal(BrojTrenutanRegal);
	}
	public void PromeniRegalLevo()
	{
		BrojTrenutanRegal--;
		if(BrojTrenutanRegal<0)BrojTrenutanRegal=5;
		PrebaciSlikuRegal(BrojTrenutanRegal);
	}
	/// <summary>
	/// Stored under "SelektovanRegalDnevna", the same key OnEnable reads.
	/// </summary>
	void IzaberiRegal()
	{
		BrojIzabranRegal=BrojTrenutanRegal;
		PlayerPrefs.SetInt("SelektovanRegalDnevna",BrojIzabranRegal);
	}

	
	/// <summary>
	/// Same show-one, hide-the-rest pattern as PrebaciSlikuPolica, over Regali and RegaliDress.
	/// </summary>
	void PrebaciSlikuRegal(int broj)
	{
		
		for(int ii=0;ii<Regali.Length;ii++)
		{
			if(ii==broj)
			{
				Regali[ii].SetActive(true);
				RegaliDress[ii].SetActive(true);
			}else
			{
					Regali[ii].SetActive(false);
				RegaliDress[ii].SetActive(false);
			}
		}
		Resources.UnloadUnusedAssets();
	
	}

	/// <summary>
	/// Wraps over 0 to 6, one value for each entry of TepisiLeveli and each Tepih texture number.
	/// </summary>
	public void PromeniTepihDesno()
	{
		BrojTrenutanTepih++;
		if(BrojTrenutanTepih>6)BrojTrenutanTepih=0;
		PrebaciSlikuTepih(BrojTrenutanTepih);
	}
	public void PromeniTepihLevo()
	{
		BrojTrenutanTepih--;
		if(BrojTrenutanTepih<0)BrojTrenutanTepih=6;
		PrebaciSlikuTepih(BrojTrenutanTepih);
	}


	/// <summary>
	/// Wraps over 0 to 14, matching PodoviLeveli and the floor tiling arrays.
	/// </summary>
	public void PromeniPodDesno()
	{
		BrojTrenutanPod++;
		if(BrojTrenutanPod>14)BrojTrenutanPod=0;
		PrebaciSlikuPod(BrojTrenutanPod);
	}
	public void PromeniPodLevo()
	{
		BrojTrenutanPod--;
		if(BrojTrenutanPod<0)BrojTrenutanPod=14;
		PrebaciSlikuPod(BrojTrenutanPod);
	}
	/// <summary>
	/// Wraps over 0 to 28, matching ZidoviLeveli and the wall tiling arrays.
	/// </summary>
	public void PromeniZidDesno()
	{
		BrojTrenutanZid++;
		if(BrojTrenutanZid>28)BrojTrenutanZid=0;
		PrebaciSlikuZid(BrojTrenutanZid);
	}
	public void PromeniZidLevo()
	{
		BrojTrenutanZid--;
		if(BrojTrenutanZid<0)BrojTrenutanZid=28;
		PrebaciSlikuZid(BrojTrenutanZid);
	}

	void IzaberiZid()
	{
		BrojIzabranZid=BrojTrenutanZid;
		
		PlayerPrefs.SetInt("SelektovanZid",BrojIzabranZid);
		
	}

	void IzaberiPod()
	{
		BrojIzabranPod=BrojTrenutanPod;
		PlayerPrefs.SetInt("SelektovanPod",BrojIzabranPod);
		
	}

	void IzaberiTepih()
	{
		
		BrojIzabranTepih=BrojTrenutanTepih;
		PlayerPrefs.SetInt("SelektovanTepih",BrojIzabranTepih);
		
	}

	/// <summary>
	/// The texture path is built from the index, for example PaternZid7 for index 7. If no such
	/// resource exists, the "as" cast yields null and the material gets no texture. Because ZidMat
	/// is a shared Material, every renderer that uses it changes at once.
	/// </summary>
	void PrebaciSlikuZid(int broj)
	{
		ZidMat.mainTexture = Resources.Load("SobeDressUp/ZidoviPaterni/PaternZid"+broj.ToString()) as Texture2D;
		ZidMat.mainTextureScale=new Vector2(TilingXZid[broj],TilingYZid[broj]);
		Resources.UnloadUnusedAssets();

	}

	/// <summary>
	/// Same as the wall version, with the "Patern" prefix and the floor tiling arrays.
	/// </summary>
	void PrebaciSlikuPod(int broj)
	{
		PodMat.mainTexture = Resources.Load("SobeDressUp/PodoviPaterni/Patern"+broj.ToString()) as Texture2D;
		PodMat.mainTextureScale=new Vector2(TilingXPod[broj],TilingYPod[broj]);
		Resources.UnloadUnusedAssets();

	}

	/// <summary>
	/// Carpets change only the texture; TepihMat keeps whatever tiling it already has.
	/// </summary>
	void PrebaciSlikuTepih(int broj)
	{
		TepihMat.mainTexture = Resources.Load("SobeDressUp/Tepisi/Tepih"+broj.ToString()) as Texture2D;
		Resources.UnloadUnusedAssets();
	}


    /// <summary>
    /// Each category's saved look is applied first, and then its preview index is set to the saved
    /// one. Later arrow steps therefore start from the saved item.
    /// </summary>
    public void VratiNaOdabrane() // defacto resetuje sve na izabrane
    {
        PrebaciSlikuZid(BrojIzabranZid);
        BrojTrenutanZid = BrojIzabranZid;

        PrebaciSlikuPod(BrojIzabranPod);
        BrojTrenutanPod = BrojIzabranPod;

        PrebaciSlikuTepih(BrojIzabranTepih);
        BrojTrenutanTepih = BrojIzabranTepih;

        PrebaciSlikuRegal(BrojIzabranRegal);
        BrojTrenutanRegal = BrojIzabranRegal;

        PrebaciSlikuPolica(BrojIzabranaPolica);
        BrojTrenutnaPolica = BrojIzabranaPolica;


    }

	/// <summary>
	/// Builds xmlParser.LevelText, a space and the required level; for 12 the text reads
	/// "&lt;LevelText&gt; 12".
	/// </summary>
	void PodesiTextLevel(int broj)
	{
		ZakljucanoDoLevel.text=xmlParser.LevelText+" "+broj.ToString();
	}

	/// <summary>
	/// Each category is checked in this order: the saved item shows button 0, an item whose
	/// required level is at or below LevelKontroler.level shows button 1, and any other item shows
	/// button 2 along with its level text. The first time an unlocked item that requires more than
	/// level 1 is previewed, a marker key (prefix plus index) is written and NewStuff turns on for
	/// that check only. For example, at level 9, previewing Zid 10 (which needs 9) writes
	/// "Zidovi10" and shows NewStuff; later previews find the key and hide it. Items that require
	/// level 1, and the saved item, never set NewStuff.
	/// </summary>
	public void ProveriDeo()
	{
        bool NewStuffovi = false;
        
		if (TrenutnoSelektovan == 0)
        { 
            if (BrojTrenutanZid == BrojIzabranZid)
            {
                Debug.Log("Selektovan");
                PromeniDugme(0);
            }
            else if (ZidoviLeveli[BrojTrenutanZid] <= LevelKontroler.level)
            { Debug.Log("Dostupan");
                PromeniDugme(1);
                if ((ZidoviLeveli[BrojTrenutanZid] > 1) && (!PlayerPrefs.HasKey("Zidovi" + BrojTrenutanZid.ToString())))
                {
                    PlayerPrefs.SetString("Zidovi" + BrojTrenutanZid.ToString(), "aaa");
                    NewStuffovi = true;
                }
			}
			else
			{PodesiTextLevel(ZidoviLeveli[BrojTrenutanZid]);
				Debug.Log("Zakljucan");
				PromeniDugme(2);
			}
        }
        else if (TrenutnoSelektovan == 1)
        {
            if (BrojTrenutanPod == BrojIzabranPod)
            { Debug.Log("Selektovan");
                PromeniDugme(0);
            }
            else if (PodoviLeveli[BrojTrenutanPod] <= LevelKontroler.level) { 
				Debug.Log("Dostupan");
				PromeniDugme(1);
                if ((PodoviLeveli[BrojTrenutanPod] > 1) && (!PlayerPrefs.HasKey("PodoviPrva" + BrojTrenutanPod.ToString())))
                {
                    PlayerPrefs.SetString("PodoviPrva" + BrojTrenutanPod.ToString(), "aaa");
                    NewStuffovi = true;
                }
			}
			else
			{PodesiTextLevel(PodoviLeveli[BrojTrenutanPod]);
				Debug.Log("Zakljucan");
				PromeniDugme(2);
			}
        }
        else if (TrenutnoSelektovan == 2)
        {
            if (BrojTrenutanTepih == BrojIzabranTepih)
            {
                Debug.Log("Selektovan");
                PromeniDugme(0); 
            }
            else if (TepisiLeveli[BrojTrenutanTepih] <= LevelKontroler.level)
            {
                Debug.Log("Dostupan");
                PromeniDugme(1);
                if ((TepisiLeveli[BrojTrenutanTepih] > 1) && (!PlayerPrefs.HasKey("Tepisi" + BrojTrenutanTepih.ToString())))
                {
                    PlayerPrefs.SetString("Tepisi" + BrojTrenutanTepih.ToString(), "aaa");
                    NewStuffovi = true;
                }
            }
            else
            {PodesiTextLevel(TepisiLeveli[BrojTrenutanTepih]);
                Debug.Log("Zakljucan");
                PromeniDugme(2);
            }
        }
        else if (TrenutnoSelektovan == 3)
        {
            if (BrojTrenutanRegal == BrojIzabranRegal)
            { 
                Debug.Log("Selektovanregal");
                PromeniDugme(0);
            }
            else if (RegaliLeveli[BrojTrenutanRegal] <= LevelKontroler.level) {
				Debug.Log("Dostupan");
				PromeniDugme(1);
                if ((RegaliLeveli[BrojTrenutanRegal] > 1) && (!PlayerPrefs.HasKey("Regali" + BrojTrenutanRegal.ToString())))
                {
                    PlayerPrefs.SetString("Regali" + BrojTrenutanRegal.ToString(), "aaa");
                    NewStuffovi = true;
                }
			}
			else
			{PodesiTextLevel(RegaliLeveli[BrojTrenutanRegal]);
				Debug.Log("Zakljucan");
				PromeniDugme(2);
			}
        }
        else if (TrenutnoSelektovan == 4)
        {
            if (BrojTrenutnaPolica == BrojIzabranaPolica)
            {Debug.Log("Selektovan polioca");
                PromeniDugme(0);
            }
            else if (PoliceLeveli[BrojTrenutnaPolica] <= LevelKontroler.level) { 
				Debug.Log("Dostupan");
				PromeniDugme(1);
                if ((PoliceLeveli[BrojTrenutnaPolica] > 1) && (!PlayerPrefs.HasKey("PoliceDnevna" + BrojTrenutnaPolica.ToString())))
                {
                    PlayerPrefs.SetString("PoliceDnevna" + BrojTrenutnaPolica.ToString(), "aaa");
                    NewStuffovi = true;
                }
			}
			else
			{PodesiTextLevel(PoliceLeveli[BrojTrenutnaPolica]);
				Debug.Log("Zakljucan");
				PromeniDugme(2);
			}
        }
        // NewStuff is set again on every check, so it stays visible only while the item that just
        // wrote its marker is on screen.
        if (NewStuffovi)
        {
            NewStuff.SetActive(true);
        }
        else
        {
            NewStuff.SetActive(false);
        }
	
	}

	/// <summary>
	/// DugmiciSelect needs 3 entries. All three are put back to unit scale before exactly one, the
	/// entry at koji, is shown.
	/// </summary>
	public void PromeniDugme(int koji)
	{
		for(int ii=0;ii<3;ii++)
		{
			DugmiciSelect[ii].transform.localScale=new Vector3(1,1,1);
			if(ii==koji)DugmiciSelect[ii].SetActive(true);
			else DugmiciSelect[ii].SetActive(false);
		}

	}


}
