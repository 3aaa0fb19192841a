/*
 * Builds the whole scene in code under one inactive root. Each object comes from Objekat, which
 * parents it, places it and records it in sviObjekti, the list Nadji searches by name. Components
 * get their references by direct field assignment, or through reflection in DressEkran. Screens go
 * into ekrani at the index constants, and only the house starts on. Materials and furniture arrays
 * are made once and handed both to the dress-up scripts and to PodesiDressUpNaPocetku, so all of
 * them hold the same instances. celoKuche, ctrlZvuka and dugmiciGlavni must be set before the
 * first DressEkran call, which reads them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene, built in code as Unity would load it: every object that the scripts find by name or get
/// through an inspector field, with the game's own classes. It is built under an inactive root, so that
/// the inspector fields are set before Awake runs, then turned on and run for one frame.
/// </summary>
public class Scena {

	/// <summary>
	/// One frame in seconds; Komande divides waits by it and steps the engine by it.
	/// </summary>
	public const float Kadar = 1f / 60f;
	// Screens of KontrolaEkrana; 3 is the house.
	public const int Dnevna = 0, Kuhinja = 1, KupatiloDress = 2, Kuca = 3, Spavaca = 4, Kupatilo = 5, FAQEkran = 6, Newsletter = 7, WatchVideo = 8;
	/// <summary>
	/// Handed to Komunikacija.Paketi; the order matters because ProveriDownload writes one
	/// character per entry, in this order.
	/// </summary>
	public static readonly string[] SestrinskeIgrice = { "com.mashathedog.myvirtualpet", "com.emmathecat.fruitmania", "com.oscarthecat.myvirtualpet", "com.myvirtualpetgames.mytalkingdog2", "com.mycatemma.virtualpet" };

	/// <summary>
	/// Every object hangs under it, so turning it off, as Komande.Zavrsi does, disables the whole
	/// scene.
	/// </summary>
	public GameObject Koren;
	public Camera Kamera;
	/// <summary>
	/// Every object made by Objekat, in creation order; Nadji takes the first match, so the earlier
	/// of two same-named active objects wins.
	/// </summary>
	List<GameObject> sviObjekti = new List<GameObject>();
	GameObject[] ekrani = new GameObject[9];
	GameObject celoKuche, dugmiciGlavni;
	ZvuciSve ctrlZvuka;
	/// <summary>
	/// The number of buttons made so far; each new button takes the next value as its place.
	/// </summary>
	int brojDugmadi;

	public Scena (string adresaNewslettera) {
		Koren = new GameObject("Scena");
		Koren.SetActive(false);
		GameObject prefabi = Objekat("Prefabi", Koren); // ugasen: prefabi nisu u sceni
		// Its own flag stays off, so once Koren is on, Pena and Mehurici under it are still
		// inactive in the hierarchy.
		prefabi.SetActive(false);

		GameObject kamera = Objekat("Main Camera", Koren);
		kamera.tag = "MainCamera";
		// Ten units back on z, so the objects, all placed at z 0, lie in front of the camera.
		kamera.transform.localPosition = new Vector3(0f, 0f, -10f);
		Kamera = kamera.AddComponent<Camera>();

		GameObject zvuci = Objekat("ZvuciSve", Koren);
		// The source that ZvuciSve fetches in Awake, which runs only once Koren is turned on.
		zvuci.AddComponent<AudioSource>();
		ctrlZvuka = zvuci.AddComponent<ZvuciSve>();
		// Forty-five clips, Zvuk0 to Zvuk44; scripts pick them by index, so 45 or more is out of
		// range.
		ctrlZvuka.Zvuci = Enumerable.Range(0, 45).Select(i => new AudioClip { name = "Zvuk" + i }).ToArray();

		Material odelo = Materijal("Odelo");
		GameObject macka = Objekat("Macka", Koren, -0.2f, 0.7f);
		// The same Odelo material later goes to PodesiDressUpNaPocetku, so a change made through
		// either shows on the cat.
		macka.AddComponent<Renderer>().material = odelo;
		KontrolaMacke kontrolaMacke = Objekat("KontrolaMacke", Koren).AddComponent<KontrolaMacke>();
		// The Animator sits on Macka, not on the KontrolaMacke object, and reaches the script only
		// through this field.
		kontrolaMacke.animatorMacke = macka.AddComponent<Animator>();

		KontrolaEkrana kontrolaEkrana = Objekat("KontrolaEkrana", Koren).AddComponent<KontrolaEkrana>();
		// The array is handed over while still empty; Ekran fills this same instance later, so
		// KontrolaEkrana sees every screen.
		kontrolaEkrana.Ekrani = ekrani;
		glavniEkran glavni = Objekat("Glavni", Koren).AddComponent<glavniEkran>();
		glavni.BrojPotionsTXT = Tekst("BrojPotions", glavni.gameObject);
		glavni.kontrolaEkrana = kontrolaEkrana;

		Komunikacija komunikacija = Objekat("Komunikacija", Koren).AddComponent<Komunikacija>();
		komunikacija.Paketi = SestrinskeIgrice;
		Dugmici dugmici = Objekat("Dugmici", Koren).AddComponent<Dugmici>();
		dugmici.EnergijaKupatila = Objekat("EnergijaKupatila", dugmici.gameObject).transform;
		dugmiciGlavni = Objekat("DugmiciGlavni", Koren);
		// Achievement ids in the index order that GooglePlay's field comment lists.
		Objekat("GooglePlay", Koren).AddComponent<GooglePlay>().Achievementi = new[] { "ach_tictac", "ach_jump", "ach_spikes", "ach_flappy", "ach_food" };
		Objekat("AchCounter", Koren).AddComponent<AchCounter>();

		// Ten colours, shared as one array by LevelKontroler and the bathroom dress-up.
		Color32[] boje = { new Color32(255, 255, 255, 255), new Color32(139, 90, 43, 255), new Color32(200, 40, 40, 255), new Color32(40, 160, 60, 255), new Color32(40, 90, 200, 255),
			new Color32(240, 210, 60, 255), new Color32(240, 150, 190, 255), new Color32(128, 128, 128, 255), new Color32(30, 30, 30, 255), new Color32(240, 140, 30, 255) };
		LevelKontroler levelKontroler = Objekat("LevelKontroler", Koren).AddComponent<LevelKontroler>();
		GameObject noviLevel = Objekat("NoviLevelEkran", Koren);
		// Off from the start; objects under it are still found by Nadji through its second search.
		noviLevel.SetActive(false);
		levelKontroler.glavni = glavni;
		levelKontroler.NoviLevelEkran = noviLevel;
		levelKontroler.preMaxa = Objekat("PreMaxa", noviLevel);
		levelKontroler.posleMaxa = Objekat("PosleMaxa", noviLevel);
		// PreMaxa shows and PosleMaxa stays hidden until something switches them.
		levelKontroler.posleMaxa.SetActive(false);
		// Twenty-nine entries, the same count as the wall tilings of each dress-up screen.
		levelKontroler.OdnosXZidovi = Enumerable.Repeat(2f, 29).ToArray();
		levelKontroler.OdnosYZidovi = Enumerable.Repeat(1f, 29).ToArray();
		levelKontroler.Boje = boje;
		levelKontroler.Dobici = new[] { Materijal("Dobitak1"), Materijal("Dobitak2") };
		levelKontroler.meshSlika1 = Prikaz("Slika1", levelKontroler.preMaxa, levelKontroler.Dobici[0]);
		levelKontroler.meshSlika2 = Prikaz("Slika2", levelKontroler.preMaxa, levelKontroler.Dobici[1]);
		// Eight icons under PreMaxa, named Ikonica plus each part name.
		levelKontroler.ikoniceDelovi = new[] { "Regal1", "Polica1", "Frizider1", "Lampa1", "Regal2", "Polica2", "Frizider2", "Lampa2" }.Select(ime => Objekat("Ikonica" + ime, levelKontroler.preMaxa)).ToArray();
		levelKontroler.LevelCuttOfMat = Materijal("LevelBar");
		Prikaz("LevelBar", levelKontroler.gameObject, levelKontroler.LevelCuttOfMat);
		levelKontroler.LevelTXT = Tekst("LevelTXT", levelKontroler.gameObject);
		levelKontroler.LevelCongradTxt = Tekst("LevelCongradTxt", noviLevel);

		// Kuca: sve sobe sa odabranim delovima
		celoKuche = Ekran(Kuca, "CeloKuche");
		Material zidDnevna = Materijal("ZidDnevna"), podDnevna = Materijal("PodDnevna"), tepihDnevna = Materijal("TepihDnevna");
		Material zidKuhinja = Materijal("ZidKuhinja"), stoljnjak = Materijal("Stoljnjak");
		Material zidKupatila = Materijal("ZidKupatila"), zidKupatila2 = Materijal("ZidKupatila2"), plocice = Materijal("PlociceKupatila"), plocice2 = Materijal("PlociceKupatila2"),
			podKupatila = Materijal("PodKupatila"), vrata = Materijal("VrataKupatila"), tepihKupatila = Materijal("TepihKupatila");
		Material zidSpavace = Materijal("ZidSpavace"), posteljina = Materijal("Posteljina"), jastuk = Materijal("Jastuk");
		foreach (Material materijal in new[] { zidDnevna, podDnevna, tepihDnevna, zidKuhinja, stoljnjak, zidKupatila, zidKupatila2, plocice, plocice2, podKupatila, vrata, tepihKupatila, zidSpavace, posteljina, jastuk })
			Prikaz(materijal.name, celoKuche, materijal);
		// Four arrays of six children each, such as Regal0 to Regal5; the same arrays go to the
		// dress-up scripts and to PodesiDressUpNaPocetku.
		GameObject[] regali = Niz("Regal", 6, celoKuche), police = Niz("Polica", 6, celoKuche), frizideri = Niz("Frizider", 6, celoKuche), lampe = Niz("Lampa", 6, celoKuche);

		// These names become the blue markers and the buttons of this screen, on top of the parts
		// every dress-up screen gets.
		DressSoba1 soba = DressEkran<DressSoba1>(Dnevna, "ZidDuggme", "PodDuggme", "TepihDuggme", "RegalDuggme", "PolicaDuggme");
		// Tiling arrays differ in length and element type from room to room: here ints, 29 for the
		// wall and 15 for the floor.
		soba.TilingXZid = Enumerable.Repeat(2, 29).ToArray();
		soba.TilingYZid = Enumerable.Repeat(1, 29).ToArray();
		soba.TilingXPod = Enumerable.Repeat(3, 15).ToArray();
		soba.TilingYPod = Enumerable.Repeat(1, 15).ToArray();
		soba.ZidMat = zidDnevna;
		soba.PodMat = podDnevna;
		soba.TepihMat = tepihDnevna;
		soba.Regali = regali;
		// The dress copies live under the screen, apart from the house pieces in regali.
		soba.RegaliDress = Niz("RegalDress", 6, soba.gameObject);
		soba.Police = police;
		soba.PoliceDress = Niz("PolicaDress", 6, soba.gameObject);

		DressUpKuhinja kuhinja = DressEkran<DressUpKuhinja>(Kuhinja, "ZidDuggme", "StoDuggme", "FriziderDuggme");
		kuhinja.TilingXZid = Enumerable.Repeat(2, 29).ToArray();
		kuhinja.TilingYZid = Enumerable.Repeat(1, 29).ToArray();
		kuhinja.TilingXSto = Enumerable.Repeat(1.5f, 24).ToArray();
		kuhinja.TilingYSto = Enumerable.Repeat(1.5f, 24).ToArray();
		kuhinja.ZidMat = zidKuhinja;
		kuhinja.StoMat = stoljnjak;
		kuhinja.Frizideri = frizideri;
		kuhinja.FrizideriDress = Niz("FriziderDress", 6, kuhinja.gameObject);

		DressUpKupatila kupatila = DressEkran<DressUpKupatila>(KupatiloDress, "ZidDuggme", "PodDuggme", "VrataDuggme", "TepihDuggme");
		kupatila.Boje = boje;
		kupatila.TilingXZid = Enumerable.Repeat(2, 29).ToArray();
		kupatila.TilingYZid = Enumerable.Repeat(1, 29).ToArray();
		kupatila.TilingXPod = Enumerable.Repeat(1f, 19).ToArray();
		kupatila.TilingYPod = Enumerable.Repeat(1f, 19).ToArray();
		kupatila.ZidMat = zidKupatila;
		kupatila.ZidMat2 = zidKupatila2;
		kupatila.PodMat = plocice;
		kupatila.PodMat2 = plocice2;
		kupatila.PodMat3 = podKupatila;
		kupatila.VrataMat = vrata;
		kupatila.TepihMat = tepihKupatila;

		DressUpSpavaca spavaca = DressEkran<DressUpSpavaca>(Spavaca, "ZidDuggme", "StoDuggme", "LampeDuggme");
		spavaca.TilingXZid = Enumerable.Repeat(2f, 29).ToArray();
		spavaca.TilingYZid = Enumerable.Repeat(1f, 29).ToArray();
		spavaca.TilingXPosteljina = Enumerable.Repeat(1f, 25).ToArray();
		spavaca.TilingYPosteljina = Enumerable.Repeat(2f, 25).ToArray();
		spavaca.ZidMat = zidSpavace;
		spavaca.PosteljinaMat = posteljina;
		spavaca.JastukMat = jastuk;
		spavaca.LampeSve = lampe;
		spavaca.LampeSveDress = Niz("LampaDress", 6, spavaca.gameObject);

		// Kupatilo: kupanje macke
		GameObject ekranKupatila = Ekran(Kupatilo, "Kupatilo");
		// The bathroom script sits on the bathroom screen itself, so its updates run only while
		// that screen is on.
		Kupatilo kupatilo = ekranKupatila.AddComponent<Kupatilo>();
		kupatilo.ctrlZvuka = ctrlZvuka;
		kupatilo.VrataCela = Objekat("VrataCela", ekranKupatila, -0.556f, -1.2f).transform;
		// The clickable collider is a child at the door's origin, 0.3 units on each side.
		Klikabilno("Vrata", kupatilo.VrataCela.gameObject, 0f, 0f, 0.3f);
		kupatilo.deloviTutorijala = Niz("Tutorijal", 4, ekranKupatila);
		// The shower, the sponge and the tap are colliders 0.3 units on a side at x 1.2, set apart
		// by y.
		kupatilo.Tus = Klikabilno("Tus", ekranKupatila, 1.2f, 1.5f, 0.3f);
		kupatilo.vodaTus = Objekat("VodaTus", kupatilo.Tus);
		kupatilo.vodaTus.AddComponent<VodaTus>();
		// The water starts off; VodaTus works only while it is on, removing penatag objects under
		// it.
		kupatilo.vodaTus.SetActive(false);
		kupatilo.Sundjer = Klikabilno("Sundjer", ekranKupatila, 1.2f, 0.3f, 0.3f);
		kupatilo.Sundjer.AddComponent<Animation>();
		kupatilo.pena = Objekat("Pena", prefabi);
		// The tag VodaTus searches for; the foam itself is kept under the inactive Prefabi.
		kupatilo.pena.tag = "penatag";
		kupatilo.mehurici = Objekat("Mehurici", prefabi);
		kupatilo.celaMacka = macka;
		kupatilo.SkriptaMacka = kontrolaMacke;
		Klikabilno("Slavina", ekranKupatila, 1.2f, -0.8f, 0.3f);

		GameObject ekranFAQ = Ekran(FAQEkran, "FAQ");
		FAQ faq = ekranFAQ.AddComponent<FAQ>();
		faq.HudCamera = Kamera;
		faq.svaPoljaAnim = Objekat("SvaPolja", ekranFAQ).AddComponent<Animator>();
		GameObject slider = Objekat("HolderSlider", ekranFAQ, 12f, 0f);
		faq.HolderSlider = slider.transform;
		faq.poljePojedinacnoAnim = new Animator[10];
		for (int i = 0; i < 10; i++) {
			// Ten fields down the slider, 0.5 apart: Polje1 at y 2 and Polje10 at y -2.5, each
			// with a clickable Pivot.
			GameObject polje = Objekat("Polje" + (i + 1), slider, 0f, 2f - 0.5f * i);
			Klikabilno("Pivot", polje, 0f, 0f, 0.4f);
			faq.poljePojedinacnoAnim[i] = polje.AddComponent<Animator>();
		}
		Klikabilno("MiniFAQClose", ekranFAQ, 14f, 3f, 0.4f);

		GameObject ekranNewslettera = Ekran(Newsletter, "EmailSubscription");
		EmailSubscription forma = ekranNewslettera.AddComponent<EmailSubscription>();
		forma.adresaServera = adresaNewslettera;
		forma.nameField = Polje("NameField", ekranNewslettera);
		forma.emailField = Polje("EmailField", ekranNewslettera);
		// The listeners drop the text they are given and only call the form's end-of-edit methods.
		forma.nameField.onEndEdit.AddListener(tekst => forma.EndEditName());
		forma.emailField.onEndEdit.AddListener(tekst => forma.EndEditEmail());
		forma.errorName = Objekat("ErrorName", ekranNewslettera);
		forma.errorEmail = Objekat("ErrorEmail", ekranNewslettera);
		forma.HudCamera = Kamera;
		forma.kojiZvuk = ctrlZvuka;
		forma.dugmiciGame = dugmiciGlavni;
		forma.panel = Objekat("Panel", ekranNewslettera).transform;
		forma.introTekst = Objekat("IntroTekst", ekranNewslettera);
		forma.forma = Objekat("Forma", ekranNewslettera).transform;
		forma.loader = Objekat("Loader", ekranNewslettera);
		Dugme("SendDugme", ekranNewslettera);
		Dugme("xDugmeSubscribe", ekranNewslettera);
		xmlParserSubscribe jezik = Objekat("xmlParserSubscribe", ekranNewslettera).AddComponent<xmlParserSubscribe>();
		jezik.ObicanFont = new Font { name = "ObicanFont" };
		jezik.ObicanFontMaterijal = Materijal("ObicanFont");
		jezik.taiFont = new Font { name = "TajlandskiFont" };
		jezik.taiMaterijal = Materijal("TajlandskiFont");
		// Eleven texts, SubscribeTekst0 to SubscribeTekst10, under the parser object.
		jezik.Tekstovi = Enumerable.Range(0, 11).Select(i => Tekst("SubscribeTekst" + i, jezik.gameObject)).ToArray();
		jezik.nameTXT = forma.nameField;
		jezik.emailTXT = forma.emailField;

		WatchVideoDijalog watch = Ekran(WatchVideo, "WatchVideoDijalog").AddComponent<WatchVideoDijalog>();
		watch.HUDCamera = Kamera;
		watch.pustiZvuk = ctrlZvuka;
		Dugme("WatchDuggme", watch.gameObject);
		Dugme("WatchVideoCloseDuggme", watch.gameObject);
		// The reward dialog sits under Koren, not in a screen slot, and starts off;
		// Komunikacija.VideoOdgledan turns it on.
		GameObject nagrada = Objekat("WatchedVideoDijalog", Koren);
		nagrada.SetActive(false);
		WatchedVideoDijalog watched = nagrada.AddComponent<WatchedVideoDijalog>();
		watched.HUDCamera = Kamera;
		watched.pustiZvuk = ctrlZvuka;
		Dugme("OKDuggme", nagrada);
		komunikacija.WatchedVideoDijalog = nagrada;

		// Oblacic dok macka spava: sestrinske igrice i native reklama
		GameObject oblacic = Objekat("PrikaziReklamuSleep", Koren);
		// Off until something turns it on; its children, built here, stay inactive with it.
		oblacic.SetActive(false);
		PrikaziReklamuSleep reklama = oblacic.AddComponent<PrikaziReklamuSleep>();
		reklama.HudCamera = Kamera;
		reklama.oblacici = new[] { Objekat("Oblacic1", oblacic).transform, Objekat("Oblacic2", oblacic).transform };
		reklama.nativeHolder = Objekat("NativeHolder", oblacic);
		reklama.titleTXT = Objekat("NativeNaslov", reklama.nativeHolder).AddComponent<Text>();
		reklama.callToActionTXT = Objekat("NativePoziv", reklama.nativeHolder).AddComponent<Text>();
		reklama.ikonica = Objekat("NativeIkonica", reklama.nativeHolder).AddComponent<Image>();
		Dugme("nativeAdDugme", reklama.nativeHolder);
		Dugme("adchoiceDugme", reklama.nativeHolder);
		reklama.crossHolder = Objekat("CrossHolder", oblacic);
		// Five bubbles, each with its own button named after it plus Dugme.
		reklama.listaIgrica = new[] { "Masha", "Dog2", "EmmaBlast", "Oscar", "EmmaTheCat" }.Select(ime => {
			GameObject igrica = Objekat(ime + "Bubble", reklama.crossHolder);
			Dugme(ime + "Dugme", igrica);
			return igrica;
		}).ToArray();

		GameObject ikonice = Objekat("DownloadIcons", Koren);
		ikonice.SetActive(false);
		DownloadIcons download = ikonice.AddComponent<DownloadIcons>();
		// Five icons of each kind, one per entry in SestrinskeIgrice.
		download.DecaIkonice = Niz("IkonicaDownload", 5, ikonice);
		download.DecaIkonicePlay = Niz("IkonicaPlay", 5, ikonice);

		GameObject splash = Objekat("Splash", Koren);
		splash.AddComponent<SpriteRenderer>();
		splash.AddComponent<PodesiSplash>();

		GameObject slot = Objekat("Slot", Koren, -0.5f, 0f);
		slot.AddComponent<SlotScript>();
		Objekat("Hrana", slot, 0f, 0.489f);

		// Turned off right after the script is added, so it sits in the scene inactive.
		Objekat("UgasiSe", Koren).AddComponent<UgasiSe>().gameObject.SetActive(false);
		GameObject zvezdice = Objekat("ZvezdiceEfekti", Koren);
		zvezdice.SetActive(false);
		zvezdice.AddComponent<ParticleSystem>();
		zvezdice.AddComponent<ZvezdiceEfekti>();

		string arapski = "\u0645\u0631\u062D\u0628\u0627 \u0628\u0627\u0644\u0639\u0627\u0644\u0645 2024"; // "zdravo svete 2024"
		GameObject tekst3d = Objekat("Arapski3D", Koren);
		tekst3d.AddComponent<TextMesh>();
		// The same text goes to both the 3D text fixer and the GUI text fixer.
		tekst3d.AddComponent<Fix3dTextCS>().text = arapski;
		GameObject tekstGUI = Objekat("ArapskiGUI", Koren);
		tekstGUI.AddComponent<GUIText>();
		tekstGUI.AddComponent<FixGUITextCS>().text = arapski;
		Objekat("Binder", Koren).AddComponent<Binder>();

		PodesiDressUpNaPocetku pocetak = Objekat("PodesiDressUpNaPocetku", Koren).AddComponent<PodesiDressUpNaPocetku>();
		// Seventeen glasses under Macka, Naocare0 to Naocare16.
		pocetak.Naocare = Niz("Naocare", 17, macka);
		pocetak.Odelo = odelo;
		pocetak.DiamondEfekat = Objekat("DiamondEfekat", macka);
		pocetak.ZidMat = zidDnevna;
		pocetak.PodMat = podDnevna;
		pocetak.TepihMat = tepihDnevna;
		pocetak.Regali = regali;
		// PodesiDressUpNaPocetku gets the very arrays and materials that the dress-up scripts
		// hold, so both act on the same objects.
		pocetak.RegaliDress = soba.RegaliDress;
		pocetak.Police = police;
		pocetak.PoliceDress = soba.PoliceDress;
		pocetak.dressDnevna = soba;
		pocetak.ZidMatKuhinja = zidKuhinja;
		pocetak.StoMat = stoljnjak;
		pocetak.Frizideri = frizideri;
		pocetak.FrizideriDress = kuhinja.FrizideriDress;
		pocetak.dressKuhinja = kuhinja;
		pocetak.ZidMatKupatilo = zidKupatila;
		pocetak.ZidMat2Kupatilo = zidKupatila2;
		pocetak.PodMatKupatilo = plocice;
		pocetak.PodMat2Kupatilo = plocice2;
		pocetak.PodMat3Kupatilo = podKupatila;
		pocetak.VrataMat = vrata;
		pocetak.TepihMatKupatilo = tepihKupatila;
		pocetak.dressKupatilo = kupatila;
		pocetak.ZidMatSpavaca = zidSpavace;
		pocetak.PosteljinaMat = posteljina;
		pocetak.JastukMat = jastuk;
		pocetak.Lampe = lampe;
		pocetak.LampeDress = spavaca.LampeSveDress;
		pocetak.dressSpavaca = spavaca;

		// Activation comes only after every field is assigned; turning Koren on earlier would let
		// Awake see empty fields.
		Koren.SetActive(true);
		Motor.Kadar(Kadar);
	}

	// The object of that name: the active one where there are several, else one that is off.
	public GameObject Nadji (string ime) {
		// The second search keeps only objects that still exist, since destroyed ones test false.
		// With no match the result is null, which Trazi turns into an error. Koren itself is never
		// in the list.
		return sviObjekti.FirstOrDefault(o => o.name == ime && o.activeInHierarchy) ?? sviObjekti.FirstOrDefault(o => o.name == ime && o);
	}

	GameObject Objekat (string ime, GameObject roditelj, float x = 0f, float y = 0f) {
		GameObject objekat = new GameObject(ime);
		// The position is local to the parent, and z is always 0.
		objekat.transform.parent = roditelj.transform;
		objekat.transform.localPosition = new Vector3(x, y, 0f);
		sviObjekti.Add(objekat);
		return objekat;
	}

	GameObject Ekran (int broj, string ime) {
		ekrani[broj] = Objekat(ime, Koren);
		// Only the house starts active; every other screen waits for KontrolaEkrana.UpaliEkran.
		ekrani[broj].SetActive(broj == Kuca);
		return ekrani[broj];
	}

	GameObject Klikabilno (string ime, GameObject roditelj, float x, float y, float velicina) {
		GameObject objekat = Objekat(ime, roditelj, x, y);
		objekat.AddComponent<BoxCollider>().size = new Vector3(velicina, velicina, velicina);
		return objekat;
	}

	// A button: a collider at a place of its own and the click animation.
	GameObject Dugme (string ime, GameObject roditelj) {
		int mesto = brojDugmadi++;
		GameObject dugme = Objekat(ime, roditelj);
		// World position from the counter, sixteen to a row: place 0 is at (-8, 6), place 15 at
		// (7, 6), and place 16 starts the next row at (-8, 7).
		dugme.transform.position = new Vector3(-8f + mesto % 16, 6f + mesto / 16, 0f);
		// The collider keeps its default size.
		dugme.AddComponent<BoxCollider>();
		dugme.AddComponent<Animation>();
		return dugme;
	}

	Material Materijal (string ime) {
		return new Material { name = ime };
	}

	GameObject Prikaz (string ime, GameObject roditelj, Material materijal) {
		GameObject objekat = Objekat(ime, roditelj);
		objekat.AddComponent<Renderer>().material = materijal;
		return objekat;
	}

	GameObject[] Niz (string ime, int broj, GameObject roditelj) {
		return Enumerable.Range(0, broj).Select(i => Objekat(ime + i, roditelj)).ToArray();
	}

	TextMesh Tekst (string ime, GameObject roditelj) {
		GameObject objekat = Objekat(ime, roditelj);
		objekat.AddComponent<Renderer>();
		return objekat.AddComponent<TextMesh>();
	}

	InputField Polje (string ime, GameObject roditelj) {
		InputField polje = Objekat(ime, roditelj).AddComponent<InputField>();
		// The placeholder is a UI Text child named after the field plus Placeholder.
		polje.placeholder = Objekat(ime + "Placeholder", polje.gameObject).AddComponent<Text>();
		return polje;
	}

	// The parts that all four dress-up screens share, set by name as the inspector does.
	T DressEkran<T> (int broj, params string[] dugmad) where T : MonoBehaviour, new() {
		// The screen object takes the type's name.
		GameObject ekran = Ekran(broj, typeof(T).Name);
		T skripta = ekran.AddComponent<T>();
		// The select, unlocked and locked buttons; the locked one holds the ZakljucanoDoLevel
		// text.
		GameObject[] izbor = { Dugme("SveSelektovanoDuggme", ekran), Dugme("OtkljucanoDuggme", ekran), Dugme("ZakljucanoDuggme", ekran) };
		// Keys are field names looked up by reflection; BeliDugmici is empty, and PlaviDugmici
		// holds one Plavo object per button name.
		Dictionary<string, object> polja = new Dictionary<string, object> {
			{ "CeloKuche", celoKuche }, { "ctrlZvuka", ctrlZvuka }, { "DugmiciGlavni", dugmiciGlavni }, { "NewStuff", Objekat("NewStuff", ekran) },
			{ "DugmiciSelect", izbor }, { "BeliDugmici", new GameObject[0] }, { "PlaviDugmici", dugmad.Select(d => Objekat("Plavo" + d, ekran)).ToArray() },
			{ "HudCamera", Kamera }, { "ZakljucanoDoLevel", Tekst("ZakljucanoDoLevel", izbor[2]) } };
		foreach (KeyValuePair<string, object> polje in polja)
			typeof(T).GetField(polje.Key).SetValue(skripta, polje.Value);
		// These buttons come after the three selection buttons, so they take the next places of
		// the counter.
		foreach (string ime in dugmad.Concat(new[] { "StrelicaLevoDuggme", "StrelicaDesnoDuggme", "CloseDuggme" }))
			Dugme(ime, ekran);
		return skripta;
	}
}
