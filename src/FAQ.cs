using UnityEngine;

public class FAQ : MonoBehaviour {

	public Animator svaPoljaAnim;			//Animacije svih polja (za povlacenje)
	public Animator[] poljePojedinacnoAnim;	//Animacije pojedinacnih polja (pritiskanje)
	private GameObject udaren ;				//Nalazi se na dole vezan GameObject
	public Camera HudCamera;				//Kamera sa koje se ispaljuje Raycast
	private int aktivnoStanje;				//Koje je polje aktivno
	public static float GranicaGore = 1.977816f ;//Maksimalna pozicija do koje polja mogu da se pove6avaju
	private string rez = string.Empty;		//Naziv polja
	private float Vreme ;					//Ovde se 6uva pocetno vreme klika na polje (u sekundama)
	public Transform HolderSlider ;			//Skroler holder (RECT TRANSFORM - x & y !!!)
	private float PocetnaMis;				//Mis y osa
	private float PocetnaSlider;			//Slider y osa
	private float granicaDole = 0;			//Donja granica (slider)
	private bool PoceoScroll;				//Sme li scroll


	void OnEnable () {
		// The flag stays true only while this screen is enabled.
		KontrolaMacke.aktivnidodatniekrani = true;
	}
	
	void OnDisable () {
		KontrolaMacke.aktivnidodatniekrani = false;
	}

	void Start () {

	}
	
	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) {
			GameObject.Find ("KontrolaEkrana").SendMessage ("UpaliEkran",3);
		}

		if (Input.GetMouseButtonDown (0)) {				// MouseDown
			// Every press records the hit object, the time and both start heights, and always
			// allows scrolling.
			udaren = RaycastFunctGame (Input.mousePosition); 
			
			Vreme = Time.realtimeSinceStartup;
			PocetnaSlider = HolderSlider.localPosition.y;
			PocetnaMis = HudCamera.ScreenToWorldPoint (Input.mousePosition).y; 
			PoceoScroll = true ;

		} else if (Input.GetMouseButton (0)){			// MousePres
			if (PoceoScroll) {
				
				// Example: slider at 1.0 and finger moved up 0.5 world units gives a target of
				// 1.5. The target is clamped to 0..GranicaGore and moves at most 0.4 per frame.
				float promena = PocetnaSlider - (PocetnaMis - HudCamera.ScreenToWorldPoint (Input.mousePosition).y);
				HolderSlider.localPosition = Vector3.MoveTowards (HolderSlider.localPosition, 
				                                                  new Vector3 (HolderSlider.localPosition.x, 
				                             Mathf.Clamp (promena, granicaDole, FAQ.GranicaGore), HolderSlider.localPosition.z), 0.4f);
			}
		} else if (Input.GetMouseButtonUp (0)) {		// MouseUP
			if (udaren != null) {
				// A release counts as a tap only within 0.15 s and on the object that was pressed;
				// anything else is a drag.
				if (Time.realtimeSinceStartup - Vreme < 0.15f) { 	 //Ako smo dovoljno Brzo otpustili mis (Ne Povlacili)

					GameObject trenutno = RaycastFunctGame(Input.mousePosition);

					if(udaren == trenutno){
						if(trenutno.name == "Pivot"){
							KlikNaPolje(trenutno.transform.parent.name);
						}else if(trenutno.name == "MiniFAQClose"){
							GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran",3);
						}
					}

				}
			}
		}
	}
	
	/// <summary>
	/// The field number is read from the sixth character of the parent's name; int.Parse throws if
	/// it isn't numeric.
	/// </summary>
	private void KlikNaPolje(string imePolja){
		//Sredjujemo naziv polja
		int brojPolja = int.Parse(imePolja.Substring(5));
		
		// Tapping the open field closes all fields, and state 0 means none are open. Otherwise
		// field N opens as index N-1, so the array needs 10 entries.
		if (aktivnoStanje == brojPolja){						// Ugasi sve
			for(int i=0; i<10; i++){
				poljePojedinacnoAnim[i].SetBool("PoljeSpusteno", false);
			}
			svaPoljaAnim.SetInteger("brojStanja", 0);
			aktivnoStanje = 0; 
		} else {
			for(int i=0; i<10; i++){
				if(brojPolja - 1 == i){
					poljePojedinacnoAnim[i].SetBool("PoljeSpusteno", true);
				}else{
					poljePojedinacnoAnim[i].SetBool("PoljeSpusteno", false);
				}
			}

			svaPoljaAnim.SetInteger("brojStanja", brojPolja);
			aktivnoStanje = brojPolja; 
		}
	}
	
	
	private string RaycastFunct (Vector3 tach){
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay (tach + Vector3.forward * 4.71f);

		if (Physics.Raycast (ray, out hit, 30.0f)) {
			return hit.transform.name;
		} else {
			return string.Empty;
		}
	}

	private GameObject RaycastFunctGame (Vector3 tach){
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay (tach + Vector3.forward * 4.71f);
		
		if (Physics.Raycast (ray, out hit, 30.0f)) {
			return hit.transform.gameObject;
		} else {
			return null;
		}
	}

}
