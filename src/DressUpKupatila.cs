/*
 * Runs a bathroom customization screen where the player browses wall patterns, floor tiles, door
 * colors and rugs, previews each on shared materials, and confirms one item per category into
 * PlayerPrefs. Update reads taps by raycasting from HudCamera and dispatches on the hit object's
 * name to the category and arrow handlers, which move a preview index and retexture the materials.
 * Each category keeps a preview index beside a chosen index; VratiNaOdabrane snaps previews back
 * to the chosen ones. ProveriDeo compares the preview with the chosen index and the player's level
 * to show the selected, available or locked button. OnEnable must load the saved choices before
 * Selektuj(0) applies them.
 */
using UnityEngine;

public class DressUpKupatila : MonoBehaviour {
	
	public GameObject CeloKuche;

	
	
	public ZvuciSve ctrlZvuka;
	public GameObject DugmiciGlavni;

	/// <summary>
	/// Door colors indexed by door number; PrebaciSlikuVrata reads indices 0 to 9, so this needs at
	/// least 10 entries.
	/// </summary>
	public Color32[] Boje;
	/// <summary>
	/// Active only right after ProveriDeo has marked an unlocked item as seen for the first time.
	/// </summary>
	public GameObject NewStuff;

	/// <summary>
	/// Three state buttons driven by PromeniDugme: index 0 when the preview is already the chosen
	/// item, 1 when it can be chosen, 2 when it is locked.
	/// </summary>
	public GameObject[] DugmiciSelect;
	public GameObject[] BeliDugmici;
	/// <summary>
	/// One highlight per category 0 to 3; Selektuj activates only the one matching the selected
	/// category.
	/// </summary>
	public GameObject[] PlaviDugmici;
	public Camera HudCamera;
	/// <summary>
	/// Name of the object hit on mouse down, kept until mouse up so a tap only counts when press
	/// and release land on the same button.
	/// </summary>
	private string rez = string.Empty;
	
	/*
	levels
	 */
	private int[] ZidoviLeveli = new int[29] {1,1,1,1,1,1,1,1,1,6,9,12,16,19,22,1,25,29,31,35,39,41,46,49,53,57,61,65,69};
	/// <summary>
	/// Required player level per item index, for walls above and for floors, doors and rugs here;
	/// the lengths 29, 19, 10 and 10 match the wrap limits of the step methods, and only values
	/// above 1 can raise the new-item marker.
	/// </summary>
	private int[] PodoviLeveli = new int[19] {1,1,1,1,1,5,9,14,22,27,40,45,50,55,58,61,64,68,73};
	private int[] VrataLeveli = new int[10] {1,1,1,1,1,4,8,17,23,34};

	private int[] TepisiLeveli = new int[10] {1,1,1,1,5,10,16,20,27,34};
	
	
	/*
	levels otkljucano do
	 */
	
	private int OtkljucanoDoZid = 5;
	
	/*
	tamo gde se menja sirina pola za plocice * VOLI DA JE ZATVORENO!!!* 
	 */
	private float PomPodX = 16.0f;
	private float PomPodY = 8.0f; // za pod
	private float PomPPlocice1X = 20.0f;
	private float PomPPlocice1Y = 20.0f; // za plocice 1
	private float PomPPlociceStraneX = 5.0f; 
	private float PomPPlociceStraneY = 20.0f;

	private int OtkljucanoDoPod = 3;		



	
	/// <summary>
	/// Per-wall tiling counts, indexed by wall number 0 to 28; PrebaciSlikuZid multiplies them per
	/// material, while VratiTilingZidKupatilo returns them raw.
	/// </summary>
	public int[] TilingXZid;
	public int[] TilingYZid;
	
	public Material ZidMat;
	public Material ZidMat2;
	
	/// <summary>
	/// Trenutan is the index being previewed and Izabran the confirmed one saved in PlayerPrefs;
	/// the floor, door and rug fields below form the same pairs.
	/// </summary>
	private int BrojTrenutanZid;
	private int BrojIzabranZid;
	
	
	/// <summary>
	/// Per-floor tiling factors for indices 0 to 18, multiplied by the PomP fields in
	/// PrebaciSlikuPod.
	/// </summary>
	public float[] TilingXPod;
	public float[] TilingYPod;
	public Material PodMat;
	public Material PodMat2,PodMat3;
	
	private int BrojTrenutanPod;
	private int BrojIzabranPod;
	
	
	public Material VrataMat;
	
	private int BrojTrenutnaVrata;
	private int BrojIzabranaVrata;
	
	public Material TepihMat;
	
	private int BrojTrenutanTepih;
	private int BrojIzabranTepih;
	
	/// <summary>
	/// Selected category: 0 wall, 1 floor, 2 door, 3 rug; any other value makes the dispatch
	/// methods do nothing.
	/// </summary>
	private int TrenutnoSelektovan;
	
	public TextMesh ZakljucanoDoLevel;
	
	// Use this for initialization
	void Start () {
		
	}
	
	void OnEnable()
	{
		// Hides the main button set and CeloKuche while this screen is open; OnDisable shows both
		// again.
		DugmiciGlavni.SetActive(false);

		CeloKuche.SetActive(false);
		
		// With no saved key, wall and floor default to 1 but door and rug default to 0.
		BrojIzabranZid = PlayerPrefs.GetInt("SelektovanZidKupatilo",1);
		BrojTrenutanZid = BrojIzabranZid;
		
		BrojIzabranPod = PlayerPrefs.GetInt("SelektovanPodKupatilo",1);
		BrojTrenutanPod = BrojIzabranPod;
		
		BrojIzabranaVrata = PlayerPrefs.GetInt("SelektovanaVrataKupatilo",0);
		BrojTrenutnaVrata = BrojIzabranaVrata;
		
		BrojIzabranTepih = PlayerPrefs.GetInt("SelektovanTepihKupatilo",0);
		BrojTrenutanTepih = BrojIzabranTepih;
		
		// Raised while this screen is enabled and lowered again in OnDisable.
		KontrolaMacke.DaLiJeUDressUPSoba = true;
		
		// Selektuj applies the loaded choices to the materials through VratiNaOdabrane and sets
		// the state buttons, so it has to come after the loads above.
		Selektuj(0);
	}
	
	void OnDisable()
	{
		CeloKuche.SetActive(true);

		DugmiciGlavni.SetActive(true);

		KontrolaMacke.DaLiJeUDressUPSoba = false;

		// Discards any unconfirmed preview so the materials leave this screen showing the saved
		// choices.
		VratiNaOdabrane();
	}
	
	
	/// <summary>
	/// Casts a ray from HudCamera through the screen point, up to 30 units, and returns the hit
	/// object's name, or an empty string when nothing is hit.
	/// </summary>
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay (tach + Vector3.forward * 4.71f);
		if (Physics.Raycast (ray, out hit, 30.0f)) {
		
			return hit.transform.name;
		}
		
		return string.Empty;
	}
	
	void AnimateButton(GameObject btn, int Onoff)
	{
		if(Onoff == 1)
		{
			
			if(btn.name.Contains("Duggme"))
			{
				// Plays the press animation at double speed; only objects whose name contains
				// "Duggme" are animated.
				btn.GetComponent<Animation>()["click_Button"].speed = 2.0f;
				btn.GetComponent<Animation>().Play("click_Button");
			}
		}
		else
		{
			if(btn.name.Contains("Duggme"))
			{
				
				
			}
			
		}
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			
			rez = RaycastFunct(Input.mousePosition);
			if(rez.Contains("Duggme"))
			{
				// GameObject.Find looks the button up again by the name the raycast returned.
				AnimateButton(GameObject.Find(rez),1);
			}
			
			
		}
		else
		{
			if(Input.GetMouseButtonUp(0))
			{
				// A release over a different object than the press fails the comparison below and
				// does nothing.
				if(rez.Contains("Duggme"))
				{
					string rez2 = RaycastFunct(Input.mousePosition);
					
					if(rez == rez2)
					{
						// Tapping the active category's button advances it one item; tapping
						// another category first calls Selektuj, which resets the preview to the
						// chosen item, so with chosen wall 5 while on the floor tab a wall tap
						// shows wall 6.
						if(rez2 == "ZidDuggme")
						{
							ctrlZvuka.PustiZvuk(1);
							if(TrenutnoSelektovan==0)
							{
								PromeniZidDesno();
								ProveriDeo();
							}else{ 
								Selektuj(0);
								PromeniZidDesno();
								ProveriDeo();
							}
						}else
						{
							if(rez2 == "PodDuggme")
							{
								ctrlZvuka.PustiZvuk(1);
								
								if(TrenutnoSelektovan == 1)
								{
									PromeniPodDesno();
									ProveriDeo();
								}else
								{									
									Selektuj(1);
									
									PromeniPodDesno();
									ProveriDeo();
								}
							}else
							{
								if(rez2 == "VrataDuggme")
								{
									ctrlZvuka.PustiZvuk(1);
									
									if(TrenutnoSelektovan == 2)
									{
										PromeniVrataDesno();
										ProveriDeo();
									}else
									{									
										Selektuj(2);
										
										PromeniVrataDesno();
										ProveriDeo();
									}
								}else
								{
									if(rez2 == "TepihDuggme")
									{
										ctrlZvuka.PustiZvuk(1);
										
										if(TrenutnoSelektovan == 3)
										{
											PromeniTepihDesno();
											ProveriDeo();
										}else
										{									
											Selektuj(3);
											
											PromeniTepihDesno();
											ProveriDeo();
										}
									}else
									{
										// Arrows step through whichever category is selected,
										// wrapping at both ends.
										if(rez2 == "StrelicaLevoDuggme")
										{
											ctrlZvuka.PustiZvuk(1);
											PromeniLevo();
											
											ProveriDeo();
										}else
										{
											if(rez2 == "StrelicaDesnoDuggme")
											{
												ctrlZvuka.PustiZvuk(1);
												PromeniDesno();
												
												ProveriDeo();
											}else
											{
											// Tapping the already-chosen button has no effect.
											if(rez2 == "SveSelektovanoDuggme"){
												
											}else{
												// Confirms the previewed item with no level check
												// here; the following ProveriDeo then finds preview
												// equal to chosen and shows the selected state.
												if(rez2 == "OtkljucanoDuggme")
												{
												
													IzaberiDeo();
													ProveriDeo();
												}else
												{
												
													if(rez2 == "CloseDuggme")
													{

														// Close plays sound 0, restores the main buttons and
														// asks the object named Glavni to run
														// UkljuciPrethodnu.
														GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",0);
														DugmiciGlavni.SetActive(true);
														GameObject.Find("Glavni").SendMessage("UkljuciPrethodnu");

													}else
													{
														if(rez2 == "ZakljucanoDuggme")
														{
														
															GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",43);
														}
													}
												}
											}
											}
										}
									}
								}
							}
						}
					}
					
					
					
					
				}
			}
		}
	}
	
	
	
	
	/// <summary>
	/// Routes the left arrow to the selected category's step-back method; PromeniDesno below does
	/// the same for stepping forward.
	/// </summary>
	public void PromeniLevo()
	{
		
		
		if(TrenutnoSelektovan==0)
		{
			
			
			PromeniZidLevo();
		}
		else
		{
			if(TrenutnoSelektovan==1)
			{
				
				
				PromeniPodLevo();
			}
			else
			{
				if(TrenutnoSelektovan == 2)
				{
				
				
				
					PromeniVrataLevo();
				}
				else
				{
					if(TrenutnoSelektovan == 3)
					{
						
						
						PromeniTepihLevo();
					}
				}
			}
		}
		
	}
	
	public void PromeniDesno()
	{
		if(TrenutnoSelektovan==0)
		{
			
			
			PromeniZidDesno();
		}
		else
		{
			if(TrenutnoSelektovan==1)
			{
				
				
				PromeniPodDesno();
			}
			else
			{
				if(TrenutnoSelektovan == 2)
				{
					
				
					
					PromeniVrataDesno();
				}
				else
				{
					if(TrenutnoSelektovan == 3)
					{
						
						
						PromeniTepihDesno();
					}
				}
			}
		}
		
	}
	
	/// <summary>
	/// Switching category discards unconfirmed previews in every category through VratiNaOdabrane,
	/// not only in the one being left; PlaviDugmici needs at least four entries.
	/// </summary>
	public void Selektuj(int deo)
	{
		TrenutnoSelektovan = deo;
		
		for(int i=0;i<4 ;i++)
		{
			if(i==deo)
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
	/// Plays sound 0 through the object named ZvuciSve, then copies the selected category's preview
	/// index into its chosen index and saves it.
	/// </summary>
	public void IzaberiDeo()
	{

		GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",0);

		if(TrenutnoSelektovan==0)
		{
			IzaberiZid();
		}
		else
		{
			if(TrenutnoSelektovan==1)
			{
				
				
				IzaberiPod();
			}
			else
			{
				if(TrenutnoSelektovan == 2)
				{
					
					
					IzaberiVrata();
				}
				else
				{
					if(TrenutnoSelektovan == 3)
					{
						
						IzaberiTepih();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Each step method moves the preview index by one and wraps, e.g. rug 9 forward becomes 0 and
	/// rug 0 back becomes 9; floors wrap at 18 and walls at 28.
	/// </summary>
	public void PromeniTepihDesno()
	{
		BrojTrenutanTepih ++;
		if(BrojTrenutanTepih>9)
		{
			BrojTrenutanTepih = 0;
		}
		PrebaciSlikuTepih(BrojTrenutanTepih);
	}
	
	public void PromeniTepihLevo()
	{
		BrojTrenutanTepih --;
		if(BrojTrenutanTepih<0)
		{
			BrojTrenutanTepih = 9;
		}
		PrebaciSlikuTepih(BrojTrenutanTepih);
	}

	public void PromeniPodDesno()
	{
		BrojTrenutanPod ++;
		if(BrojTrenutanPod>18)
		{
			BrojTrenutanPod = 0;
		}
		PrebaciSlikuPod(BrojTrenutanPod);
	}
	
	public void PromeniPodLevo()
	{
		BrojTrenutanPod --;
		if(BrojTrenutanPod<0)
		{
			BrojTrenutanPod = 18;
		}
		PrebaciSlikuPod(BrojTrenutanPod);
	}
	
	
	public void PromeniZidDesno()
	{
		BrojTrenutanZid ++;
		if(BrojTrenutanZid>28)
		{
			BrojTrenutanZid = 0;
		}
		PrebaciSlikuZid(BrojTrenutanZid);
	}
	
	public void PromeniZidLevo()
	{
		BrojTrenutanZid --;
		if(BrojTrenutanZid<0)
		{
			BrojTrenutanZid = 28;
		}
		PrebaciSlikuZid(BrojTrenutanZid);
	}
	
	public void PromeniVrataDesno()
	{
		BrojTrenutnaVrata ++;
		if(BrojTrenutnaVrata>9)
		{
			BrojTrenutnaVrata = 0;
		}
		PrebaciSlikuVrata(BrojTrenutnaVrata);
	}
	
	public void PromeniVrataLevo()
	{
		BrojTrenutnaVrata --;
		if(BrojTrenutnaVrata<0)
		{
			BrojTrenutnaVrata = 9;
		}
		PrebaciSlikuVrata(BrojTrenutnaVrata);
	}
	
	
	/// <summary>
	/// Only stores the choice; the materials already show this item from the preview.
	/// </summary>
	void IzaberiZid()
	{

		BrojIzabranZid = BrojTrenutanZid;
		PlayerPrefs.SetInt("SelektovanZidKupatilo",BrojIzabranZid);
		
	}
	
    void IzaberiPod()
	{
		BrojIzabranPod = BrojTrenutanPod;
		PlayerPrefs.SetInt("SelektovanPodKupatilo",BrojIzabranPod);
	}
	
	void IzaberiVrata()
	{
		BrojIzabranaVrata = BrojTrenutnaVrata;
		PlayerPrefs.SetInt("SelektovanaVrataKupatilo",BrojIzabranaVrata);
	}
	
	void IzaberiTepih()
	{
		BrojIzabranTepih = BrojTrenutanTepih;
		PlayerPrefs.SetInt("SelektovanTepihKupatilo",BrojIzabranTepih);
	}
	
	void PrebaciSlikuTepih(int broj)
	{
		
		// The path is built from the item number, e.g. index 3 loads
		// KupatiloDressUp/Tepisi/Tepih3; a missing resource leaves mainTexture null because the as
		// cast yields null.
		TepihMat.mainTexture = Resources.Load("KupatiloDressUp/Tepisi/Tepih" + broj.ToString()) as Texture2D;
		
		// Releases assets no longer referenced, such as the texture just replaced on the material.
		Resources.UnloadUnusedAssets();
		
	}
	
	void PrebaciSlikuZid(int broj)
	{
		
		
		
		ZidMat.mainTexture = Resources.Load("SobeDressUp/ZidoviPaterni/PaternZid"+broj.ToString()) as Texture2D;
		ZidMat2.mainTexture = Resources.Load("SobeDressUp/ZidoviPaterni/PaternZid"+broj.ToString()) as Texture2D;
		
		// Both wall materials share one texture but tile differently: with TilingXZid 2 and
		// TilingYZid 1, ZidMat gets (6, 3) and ZidMat2 gets (1, 3), the division by 2f being done
		// in floating point.
		ZidMat.mainTextureScale = new Vector2(TilingXZid[broj]*3,TilingYZid[broj]*3);
		ZidMat2.mainTextureScale = new Vector2(TilingXZid[broj]/2f,TilingYZid[broj]*3);

		
		Resources.UnloadUnusedAssets();
	}
	
	void PrebaciSlikuPod(int broj)
	{
		
		PodMat.mainTexture =  Resources.Load("KupatiloDressUp/Plocice/Plocice"+broj.ToString()) as Texture2D;
		PodMat2.mainTexture =  Resources.Load("KupatiloDressUp/Plocice/Plocice"+broj.ToString()) as Texture2D;
		PodMat3.mainTexture =  Resources.Load("KupatiloDressUp/Plocice/Plocice"+broj.ToString()) as Texture2D;
		
		// Each floor material multiplies the item's tiling pair by its own factors: TilingXPod 0.5
		// and TilingYPod 0.5 give PodMat (10, 10), PodMat2 (2.5, 10) and PodMat3 (8, 4).
		PodMat.mainTextureScale = new Vector2(TilingXPod[broj] * PomPPlocice1X,TilingYPod[broj] * PomPPlocice1Y);
		PodMat2.mainTextureScale = new Vector2(TilingXPod[broj] * PomPPlociceStraneX,TilingYPod[broj] * PomPPlociceStraneY);
		PodMat3.mainTextureScale = new Vector2(TilingXPod[broj] * PomPodX,TilingYPod[broj] * PomPodY);

		
		Resources.UnloadUnusedAssets();
	}
	
	/// <summary>
	/// Returns the raw tiling pair, without the per-material multipliers that PrebaciSlikuZid
	/// applies.
	/// </summary>
	public Vector2 VratiTilingZidKupatilo(int kojiZid)
	{
		return new Vector2(TilingXZid[kojiZid],TilingYZid[kojiZid]);
	}
	
	public Vector2 VratiTilingPodKupatilo(int kojiPod)
	{
		return new Vector2(TilingXPod[kojiPod],TilingYPod[kojiPod]);
	}
	
	void PrebaciSlikuVrata(int broj)
	{
		// Doors are recolored rather than retextured, taking the tint from Boje.
		VrataMat.color = Boje[broj];
	}
	
	public Color32 vratiBoju(int koja)
	{
		return Boje[koja];
	}
	
	/// <summary>
	/// Resets the preview indices to the chosen ones after reapplying them, so the next arrow step
	/// starts from the confirmed item.
	/// </summary>
	public void VratiNaOdabrane()
	{
		PrebaciSlikuZid(BrojIzabranZid);
		BrojTrenutanZid = BrojIzabranZid;
		PrebaciSlikuPod(BrojIzabranPod);
		BrojTrenutanPod = BrojIzabranPod;
		
		PrebaciSlikuVrata(BrojIzabranaVrata);
		BrojTrenutnaVrata = BrojIzabranaVrata;
		
		PrebaciSlikuTepih(BrojIzabranTepih);
		BrojTrenutanTepih = BrojIzabranTepih;
	}
	
	void PodesiTextLevel(int broj)
	{
		// Shows the level needed, e.g. a required level of 12 gives LevelText followed by " 12".
		ZakljucanoDoLevel.text = xmlParser.LevelText + " " + broj.ToString();
	}
	
	/// <summary>
	/// Only the selected category is checked. An item counts as new the first time it is previewed
	/// while unlocked with a required level above 1: a key of Zidovi, PodoviKupatilo, VrataKupatilo
	/// or TepihKupatilo plus the index is written then, so NewStuff shows once per item; every
	/// other path hides NewStuff.
	/// </summary>
	public void ProveriDeo()
	{
		
		bool NewItem = false;
		
		if(TrenutnoSelektovan == 0)
		{
			if(BrojTrenutanZid == BrojIzabranZid)
			{
				Debug.Log("Selektovan");
				PromeniDugme(0);
			}else
			{
				// Example: ZidoviLeveli gives wall 10 a required level of 9, so at level 9 it is
				// available, while at level 8 it is locked with the text showing 9.
				if(ZidoviLeveli[BrojTrenutanZid]<=LevelKontroler.level)
				{
					Debug.Log("Dostupan");
					PromeniDugme(1);
					if(ZidoviLeveli[BrojTrenutanZid]>1)
					{
						if(!PlayerPrefs.HasKey("Zidovi"+BrojTrenutanZid.ToString()))
						{
							PlayerPrefs.SetString("Zidovi"+BrojTrenutanZid.ToString(),"aaa");
							NewItem = true;
						}
					}
				}else
				{
					PodesiTextLevel(ZidoviLeveli[BrojTrenutanZid]);
					Debug.Log("Zakljucan");
					PromeniDugme(2);
				}
			}
		}
		else
		{
			if(TrenutnoSelektovan==1)
			{
				if(BrojTrenutanPod == BrojIzabranPod)
				{
					Debug.Log("Selektovan");
					PromeniDugme(0);
					
				}else
				{
					if(PodoviLeveli[BrojTrenutanPod]<=LevelKontroler.level)
					{
						Debug.Log("Dostupan");
						PromeniDugme(1);
						if(PodoviLeveli[BrojTrenutanPod]>1)
						{
						if(!PlayerPrefs.HasKey("PodoviKupatilo"+BrojTrenutanPod.ToString()))
						{
							PlayerPrefs.SetString("PodoviKupatilo"+BrojTrenutanPod.ToString(),"aaa");
							NewItem = true;
						}
						}
					}else
					{
						PodesiTextLevel(PodoviLeveli[BrojTrenutanPod]);
						Debug.Log("Zakljucan");
						PromeniDugme(2);
					}
				}
			}else
			{
				if(TrenutnoSelektovan == 2)
				{
					if(BrojTrenutnaVrata == BrojIzabranaVrata)
					{
						Debug.Log("Selektovan");
						PromeniDugme(0);
						
					}else
					{
						if(VrataLeveli[BrojTrenutnaVrata]<=LevelKontroler.level)
						{
							Debug.Log("Dostupan");
							PromeniDugme(1);
							if(VrataLeveli[BrojTrenutnaVrata]>1)
							{
								if(!PlayerPrefs.HasKey("VrataKupatilo"+BrojTrenutnaVrata.ToString()))
								{
									PlayerPrefs.SetString("VrataKupatilo"+BrojTrenutnaVrata.ToString(),"aaa");
									NewItem = true;
								}
							}
						}else
						{
							PodesiTextLevel(VrataLeveli[BrojTrenutnaVrata]);
							Debug.Log("Zakljucan");
							PromeniDugme(2);
						}
					}
				}else
				{
					if(TrenutnoSelektovan == 3)
					{
						if(BrojTrenutanTepih == BrojIzabranTepih)
						{
							Debug.Log("Selektovan");
							PromeniDugme(0);
							
						}else
						{
							if(TepisiLeveli[BrojTrenutanTepih]<=LevelKontroler.level)
							{
								Debug.Log("Dostupan");
								PromeniDugme(1);
								if(TepisiLeveli[BrojTrenutanTepih]>1)
								{
									if(!PlayerPrefs.HasKey("TepihKupatilo"+BrojTrenutanTepih.ToString()))
									{
										PlayerPrefs.SetString("TepihKupatilo"+BrojTrenutanTepih.ToString(),"aaa");
										NewItem = true;
									}
								}
							}else
							{
								PodesiTextLevel(TepisiLeveli[BrojTrenutanTepih]);
								Debug.Log("Zakljucan");
								PromeniDugme(2);
							}
						}
					}
				}
			}
		}
		
		if(NewItem)
		{
			NewStuff.SetActive(true);
		}else
		{
			NewStuff.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Resets the scale of the three state buttons to 1, then activates only the one at index koji;
	/// an index outside 0 to 2 hides all three.
	/// </summary>
	public void PromeniDugme(int koji)
	{
		for(int i=0;i<3;i++)
		{
			DugmiciSelect[i].transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		}

		for(int i=0;i<3;i++)
		{
			if(i==koji)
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
