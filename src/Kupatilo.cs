/*
 * Runs a bathing game. The player drags a sponge over the cat to leave foam, drags a shower head
 * to rinse, and drags a door. Each frame Update sets KontrolaMacke.ImaPenu from the number of
 * "penatag" objects, handles press and release raycasts, and moves each dragged object to the
 * pointer or eases it back to its start pose. Releasing the shower after sponge use, once no
 * "Pena(Clone)" remains, completes the bath and updates KontrolaMacke flags. Other objects are
 * reached by name through SendMessage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Kupatilo : MonoBehaviour {
	public Transform VrataCela;
	/// <summary>
	/// True while the door is held; Update then makes the door follow the pointer.
	/// </summary>
	bool PoceoVrata;
	public ZvuciSve ctrlZvuka;
	public GameObject[] deloviTutorijala;
	public GameObject Tus;
	public GameObject Sundjer;
	public GameObject vodaTus;
	public GameObject pena;
	public GameObject celaMacka;
	public KontrolaMacke SkriptaMacka;
	public GameObject mehurici;

	/// <summary>
	/// Start poses captured in Start; released tools ease back to them.
	/// </summary>
	Vector3 pocPozTus;
	Vector3 pocPozSundjer;
	Quaternion pocRotSundjer;
	Quaternion pocRotTus;
	string rez;
	string rez1;
	bool poceoTus;
	bool poceoSundjer;
	/// <summary>
	/// Counts foam spawns; it drives size variation and a bubble burst on every 40th.
	/// </summary>
	int brojacPena = 0;
	bool koristioSundjer = false; //ako je koristio sundjer true ako ne false
	bool vecKoristioSundjer = false;
	/// <summary>
	/// While true, the door cannot be grabbed.
	/// </summary>
	public static bool Piski = false;
	public int CekajSundjer;

	/// <summary>
	/// Lets PustiAnimaciju fire animation 16 only once per drag; each release re-arms it.
	/// </summary>
	bool animacijaJednom = true;

	// Use this for initialization
	void Start () {
		// Start poses must be stored before any drag. The sponge hint animation plays when a bath
		// is requested or no "tutorijal" key exists. deloviTutorijala needs at least 4 entries.
		pocRotTus = Tus.transform.rotation;
		pocPozTus = Tus.transform.position;

		pocPozSundjer = Sundjer.transform.position;
		pocRotSundjer = Sundjer.transform.rotation;
		if (KontrolaMacke.TraziDaSeKupa)
		{
			Sundjer.GetComponent<Animation>().Play("sundjer");
		}
		if (!PlayerPrefs.HasKey("tutorijal"))
		{
			deloviTutorijala[0].SetActive(true);
			deloviTutorijala[1].SetActive(true);
			deloviTutorijala[2].SetActive(false);
			deloviTutorijala[3].SetActive(true);
			Sundjer.GetComponent<Animation>().Play("sundjer");
			
		}
	}

	bool MeshSundjer = true;
	private void OnEnable()
	{
		// These two SendMessage calls need "KontrolaMacke" and "Dugmici" to exist when this is
		// enabled. OnDisable checks "Dugmici" for null first.
		GameObject.Find("KontrolaMacke").SendMessage("ProbajPishanje");
		KontrolaMacke.DaLiJeUKupatilo = true;
		GameObject.Find("Dugmici").SendMessage("IzracnajEnergijuKupatila");
	}
	private void OnDisable()
	{
		if (GameObject.Find("Dugmici") != null)
		{
			GameObject.Find("Dugmici").SendMessage("KupatiloUgasheno");
		}
		KontrolaMacke.DaLiJeUKupatilo = false;
		KontrolaMacke.ImaPenu = false;

		// Destroys all foam so ImaPenu is false and the next visit starts clean.
		GameObject[] Penice = GameObject.FindGameObjectsWithTag("penatag");
		for (int i = 0; i < Penice.Length; i++)
		{
			Object.Destroy(Penice[i]);
		}
		koristioSundjer = false;
	}

	// Update is called once per frame
	void Update () {
		// ImaPenu is recomputed every frame, not tracked incrementally.
		GameObject[] Penice = GameObject.FindGameObjectsWithTag("penatag");
		if (Penice.Length != 0)
		{
			KontrolaMacke.ImaPenu = true;
		}
		else
		{
			KontrolaMacke.ImaPenu = false;
		}
		if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			// Names are matched with Contains. While a bath is requested, grabbing the sponge or
			// shower plays animation 43 instead of starting a drag.
			if (rez.Contains("Sundjer"))
			{
				if (KontrolaMacke.TraziDaSeKupa)
				{
					Debug.Log("TraziDaSeKupa true sundjer");
					SkriptaMacka.PremiumAnimacije(43);
				}
				else
				{
					PoceoSundjer();
				}
			}
			else if (rez.Contains("Tus"))
			{
				if (KontrolaMacke.TraziDaSeKupa)
				{
					Debug.Log("TraziDaSeKupa true Tus");
					SkriptaMacka.PremiumAnimacije(43);
				}
				else
				{
					PoceoTus();
					ctrlZvuka.PustiLoop(6);
				}
			}
			else if (rez == "Vrata" && Piski == false)
			{
				PoceoVrata = true;
				ctrlZvuka.PustiZvuk(44);
			}
			else if (rez.Contains("Slavina"))
			{
				ctrlZvuka.PustiLoop(19);//Slavina
			}

		}
		else if (Input.GetMouseButtonUp(0))
		{
			// A release ends at most one drag, in the order shower, sponge, door.
			if (poceoTus)
			{
				ZavrsiTus();
				ctrlZvuka.ZaustaviLoop(6);
			}
			else if (poceoSundjer)
			{
				ZavrsiSundjer();
			}
			else if (PoceoVrata)
			{
				PoceoVrata = false;
			}
		}

		if (PoceoVrata)
		{
			// The door's x follows the pointer, clamped to [-0.556, 0.212]. Released, it slides
			// back to -0.556 at 0.02 per frame; from 0.212 that takes 39 frames (0.768/0.02 =
			// 38.4).
			Vector3 poz = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 9.159386f));
			float Xpoz = poz.x;
			Xpoz = Mathf.Clamp(Xpoz, -0.556f, 0.212f);
			VrataCela.position = new Vector3(Xpoz, VrataCela.position.y, VrataCela.position.z);
		}
		else
		{
			if (VrataCela.position.x > -0.556f)
			{
				VrataCela.position = Vector3.MoveTowards(VrataCela.position, new Vector3(-0.556f, VrataCela.position.y, VrataCela.position.z), 0.02f);
			}
		}

		if (poceoTus)
		{
			// The shower follows x, with y clamped to 1.3–1.7. Its rotation eases toward one of
			// two tilts, chosen by which side of x = -0.18 it is on.
			Vector3 poz = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 7.823821f));
			float Xpoz = poz.x;
			float Ypoz = Mathf.Clamp(poz.y, 1.3f, 1.7f);
			Tus.transform.position = new Vector3(Xpoz, Ypoz ,Tus.transform.position.z);

			if (Xpoz > -0.18f)
			{
				Quaternion rotacija = Quaternion.Euler(0, 22, 337);
				Tus.transform.rotation = Quaternion.Lerp(Tus.transform.rotation, rotacija, 0.05f);
				if(Tus.transform.position.x < 0.12f)
				{
					if (Tus.transform.position.x > -0.48)
					{
						PustiAnimaciju();
					}
				}
			}
			else
			{
				Quaternion rotacija = Quaternion.Euler(0, 22, 22);
				Tus.transform.rotation = Quaternion.Lerp(Tus.transform.rotation, rotacija, 0.05f);
				if (Tus.transform.position.x < 0.12f)
				{
					if (Tus.transform.position.x > -0.48)
					{
						PustiAnimaciju();
					}
				}
			}
		}
		else
		{
			// Released, the shower moves back 0.05 per frame while its rotation closes 12% of the
			// gap each frame.
			Tus.transform.position = Vector3.MoveTowards(Tus.transform.position, pocPozTus, 0.05f);
			Tus.transform.rotation = Quaternion.Lerp(Tus.transform.rotation, pocRotTus, 0.12f);
		}
		if (poceoSundjer)
		{
			// While the sponge is inside x (-0.46, 0.1) and y (0.06, 1.33), one foam object is
			// spawned every frame.
			float zPoz = -1.02f;
			Vector3 poz = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 7.823821f));
			float Xpoz = poz.x;
			float Ypoz = Mathf.Clamp(poz.y, 0.3f, 10f);
			Sundjer.transform.position = new Vector3(Xpoz, Ypoz, Sundjer.transform.position.z);
			Quaternion rotacija;

			if (Xpoz > -0.18f)
			{
				 rotacija = Quaternion.Euler(349, 254, 68);				
			}
			else
			{
				 rotacija = Quaternion.Euler(352, 289, 80);

			}
			Sundjer.transform.rotation = Quaternion.Lerp(Sundjer.transform.rotation, rotacija, 0.05f);
			if (Sundjer.transform.position.x < 0.1f)
			{
				if (Sundjer.transform.position.x > -0.46)
				{
					if (Sundjer.transform.position.y > 0.06f)
					{
						if (Sundjer.transform.position.y < 1.33f)
						{
							brojacPena++;
							GameObject penica;
							// Foam depth is -1.02 plus a random offset. The offset range is
							// -0.45..0 inside x (-0.28, -0.08), y (0.9, 1.1), and -0.2..0
							// elsewhere.
							if (Sundjer.transform.position.x < -0.08f)
							{
								if (Sundjer.transform.position.x > -0.28f)
								{
									if (Sundjer.transform.position.y > 0.9f)
									{
										if (Sundjer.transform.position.y < 1.1f)
										{
											 penica = Instantiate(pena, new Vector3(Sundjer.transform.position.x, Sundjer.transform.position.y, zPoz+(Random.Range(-0.45f,0.0f))), rotacija) as GameObject;																				  
										}
										else
										{
											penica = Instantiate(pena, new Vector3(Sundjer.transform.position.x, Sundjer.transform.position.y, zPoz + (Random.Range(-0.2f, 0.0f))), rotacija) as GameObject;

										}
									}
									else
									{
										penica = Instantiate(pena, new Vector3(Sundjer.transform.position.x, Sundjer.transform.position.y, zPoz + (Random.Range(-0.2f, 0.0f))), rotacija) as GameObject;

									}
								}
								else
								{
									penica = Instantiate(pena, new Vector3(Sundjer.transform.position.x, Sundjer.transform.position.y, zPoz + (Random.Range(-0.2f, 0.0f))), rotacija) as GameObject;

								}


							}
							else
							{
								penica = Instantiate(pena, new Vector3(Sundjer.transform.position.x, Sundjer.transform.position.y, zPoz + (Random.Range(-0.2f, 0.0f))), rotacija) as GameObject;

							}


							// Inside x (-0.33, -0.03), every 5th foam gets scale 0.3, else every
							// 7th gets 0.23; count 35 gets 0.3 because %5 is checked first.
							// Outside that band, even counts get 0.32; all others keep the prefab
							// scale.
							if (Sundjer.transform.position.x < -0.03f)
							{
								if (Sundjer.transform.position.x > -0.33)
								{
									if (brojacPena % 5 == 0)
									{
										penica.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
									}
									else if (brojacPena % 7 == 0)
									{
										penica.transform.localScale = new Vector3(0.23f, 0.23f, 0.23f);
									}
								}
								else
								{
									if (brojacPena % 2 == 0)
									{
										penica.transform.localScale = new Vector3(0.32f, 0.32f, 0.32f);
									}
								}
							}
							else
							{
								if (brojacPena % 2 == 0)
								{
									penica.transform.localScale = new Vector3(0.32f, 0.32f, 0.32f);
								}
							}
							
							
							// Foam is parented to the cat so it moves with it.
							penica.transform.parent = celaMacka.transform;
							if (brojacPena % 40 == 0)
							{
								ctrlZvuka.PustiZvuk(11);
								Instantiate(mehurici, new Vector3(poz.x, poz.y, -2f), Quaternion.identity);
							}
							PustiAnimaciju();
						}
					}
				}
			}

		}
		else
		{
			// A released sponge returns at 0.08 per frame, faster than the shower.
			Sundjer.transform.position = Vector3.MoveTowards(Sundjer.transform.position, pocPozSundjer, 0.08f);
			Sundjer.transform.rotation = Quaternion.Lerp(Sundjer.transform.rotation, pocRotSundjer, 0.12f);
		}
		
	}
	/// <summary>
	/// Starts rinsing and hides the tutorial. Flies are reduced only if the sponge was used this
	/// visit.
	/// </summary>
	void PoceoTus()
	{
		 poceoTus = true;
		vodaTus.SetActive(true);
		deloviTutorijala[0].SetActive(false);
		deloviTutorijala[1].SetActive(false);
		deloviTutorijala[2].SetActive(false);
		deloviTutorijala[3].SetActive(false);
		if (GameObject.Find("Muve") != null)
		{
			if (koristioSundjer)
			{
				GameObject.Find("Muve").SendMessage("SmanjiMuve");
				GameObject.Find("Muve").SendMessage("SmanjiStroku");
			}
		}
			
	}
	void ZavrsiTus()
	{
		GameObject.Find("Dugmici").SendMessage("KupatiloUgasheno");
		poceoTus = false;
	
		vodaTus.SetActive(false);
		animacijaJednom = true;
		SkriptaMacka.OnemoguciKlik();
		Debug.Log(" Zavrsio Tusiranje " + koristioSundjer);
		// The bath completes only when no object named "Pena(Clone)" is found and the sponge was
		// used. It awards 15 points if the bath was requested, then resets flags. Otherwise
		// animation 161 plays.
		if (GameObject.Find("Pena(Clone)") == null && koristioSundjer)//proveravam ako se nije oprala
		{
			if (KontrolaMacke.TraziDaSeKupa)
			{
				GameObject.Find("LevelKontroler").SendMessage("PovecajPoene", 15);
			}
			Debug.Log(" Zavrsio Tusiranje1");
			

			koristioSundjer = false;
			SkriptaMacka.PremiumAnimacije(17);
			KontrolaMacke.TraziDaSeKupa = false;
			KontrolaMacke.DaLiJeOkupana = true;
			deloviTutorijala[0].SetActive(false);
			deloviTutorijala[1].SetActive(false);
			deloviTutorijala[2].SetActive(false);
			deloviTutorijala[3].SetActive(false);
			StartCoroutine("SaljiDaljeZaTutorijal");
			ctrlZvuka.ZaustaviLoop(14);
			if (GameObject.Find("Muve") != null)
			{
				GameObject.Find("Muve").SendMessage("UgasiMuve");
			}
			vecKoristioSundjer = false;
		}
		else if (GameObject.Find("Pena(Clone)") != null)
		{
			SkriptaMacka.PremiumAnimacije(161);
		}
		else
		{
			SkriptaMacka.PremiumAnimacije(161);
		}
		
	}

	/// <summary>
	/// Waits 3 seconds, then asks "Glavni" to run ProveriTutorijal with 0.
	/// </summary>
	IEnumerator SaljiDaljeZaTutorijal()
	{
		yield return new WaitForSeconds(3f);
		GameObject.Find("Glavni").SendMessage("ProveriTutorijal", 0);
	}


	void PustiAnimaciju()
	{
		if (animacijaJednom)
		{
			animacijaJednom = false;
			
			SkriptaMacka.PremiumAnimacije(16);
		}

	}
	/// <summary>
	/// Stops the hint animation and marks the cat as not bathed until a later rinse completes.
	/// </summary>
	void PoceoSundjer()
	{
		Sundjer.GetComponent<Animation>().Stop("sundjer");
		koristioSundjer = true;
		poceoSundjer = true;
		KontrolaMacke.DaLiJeOkupana = false;
		deloviTutorijala[0].SetActive(false);
		deloviTutorijala[1].SetActive(false);
		deloviTutorijala[2].SetActive(false);
		deloviTutorijala[3].SetActive(false);
		if (GameObject.Find("Muve") != null)
		{
			GameObject.Find("Muve").SendMessage("SmanjiMuve");
		}
	}

	/// <summary>
	/// Ends the scrub: plays animation 161, re-arms PustiAnimaciju and shows only tutorial part 2.
	/// </summary>
	void ZavrsiSundjer()
	{
		GameObject.Find("Dugmici").SendMessage("KupatiloUgasheno");
		poceoSundjer = false;

		SkriptaMacka.PremiumAnimacije(161);
		animacijaJednom = true;
		if (!vecKoristioSundjer)
		{
			vecKoristioSundjer = true;
			
		}
		deloviTutorijala[0].SetActive(false);
		deloviTutorijala[1].SetActive(false);
		deloviTutorijala[2].SetActive(true);
		deloviTutorijala[3].SetActive(false);

		if (GameObject.Find("Muve") != null)
		{
			GameObject.Find("Muve").SendMessage("StaniSmanjiStroku");
		}
	}

	/// <summary>
	/// Like the dress-up raycast, but it casts through Camera.main up to 50 units and returns the
	/// hit name or an empty string.
	/// </summary>
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hit, 50f))
			return hit.transform.name;
		return string.Empty;
	}
}
