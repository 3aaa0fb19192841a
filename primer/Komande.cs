/*
 * Turns each typed line into words and dispatches on the first. Pointer commands set
 * Input.mousePosition and Input.MisDrzi, and most commands then advance the engine by whole frames
 * through Motor.Kadar. Objects are found by name through the Scena, and the pointer is placed by
 * projecting an object's world position with its camera. Input state outlives a command, so
 * "drzi", "vuci" and "pusti" must come in that order to make a drag. Bad arguments end as
 * ArgumentException, FormatException or IndexOutOfRangeException, which the Program loop prints.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The typed commands, one a line: each is the pointer, a key, time, or a call that a part of the game
/// that is not in this project would make, and each runs the frames it needs.
/// </summary>
public class Komande {

	/// <summary>
	/// The scene whose camera every pointer command projects through, and whose Nadji every name
	/// lookup uses.
	/// </summary>
	Scena scena;

	public Komande (Scena scena) {
		this.scena = scena;
	}

	// Runs one line; false once it is "kraj".
	public bool Izvrsi (string linija) {
		// Empty words are dropped so that repeated spaces don't shift the arguments; a blank line
		// runs no frame and keeps the loop going.
		string[] reci = linija.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (reci.Length == 0) return true;
		switch (reci[0]) {
			case "ekran":
				// A non-number index throws FormatException, and one past the screens throws
				// IndexOutOfRangeException from the array; the frame after lets the switched
				// screens run.
				GameObject.Find("KontrolaEkrana").GetComponent<KontrolaEkrana>().UpaliEkran(int.Parse(reci[1]));
				Kadrovi(1);
				break;
			case "klik":
				// Press and release each get their own frame, so code that watches for the press
				// and code that watches for the release both see it.
				Pokazi(reci[1]);
				Input.MisDrzi = true;
				Kadrovi(1);
				Input.MisDrzi = false;
				Kadrovi(1);
				break;
			case "drzi":
				Pokazi(reci[1]);
				Input.MisDrzi = true;
				Kadrovi(1);
				break;
			case "vuci":
				// The drag starts wherever the pointer now is and reaches world point (x, y) in
				// ten equal steps, one frame each: from x 0 to x 1 it passes 0.1, 0.2 and so on up
				// to 1. The button state is left as it is.
				Vector3 pocetak = scena.Kamera.ScreenToWorldPoint(Input.mousePosition);
				float x = Broj(reci[1]), y = Broj(reci[2]);
				for (int i = 1; i <= 10; i++) {
					Input.mousePosition = scena.Kamera.WorldToScreenPoint(new Vector3(pocetak.x + (x - pocetak.x) * i / 10f, pocetak.y + (y - pocetak.y) * i / 10f, 0f));
					Kadrovi(1);
				}
				break;
			case "pusti":
				Input.MisDrzi = false;
				Kadrovi(1);
				break;
			case "taster":
				// Enum.Parse matches the exact KeyCode name and throws ArgumentException for an
				// unknown one.
				Input.PustenTaster = Enum.Parse<KeyCode>(reci[1]);
				Kadrovi(1);
				break;
			case "upisi":
				// A tap on the field, held as long as a finger's (0.1 s); as it ends, the field gets the focus.
				InputField polje = Trazi(reci[1]).GetComponent<InputField>();
				Pokazi(reci[1]);
				Input.MisDrzi = true;
				Kadrovi(6);
				Input.MisDrzi = false;
				polje.ActivateInputField();
				Kadrovi(1);
				// The text is everything after the second word, spaces included: "upisi NameField
				// ab cd" gives "ab cd"; with no third word the field is emptied.
				polje.text = linija.Trim().Split(' ', 3).ElementAtOrDefault(2) ?? string.Empty;
				polje.DeactivateInputField();
				Kadrovi(1);
				break;
			case "cekaj":
				// Seconds become whole frames: "cekaj 0.5" is 0.5 / (1/60) = 30 frames. Broj reads
				// the number with the invariant culture, so the decimal sign is a point; zero or
				// less runs no frame.
				Kadrovi((int)Math.Round(Broj(reci[1]) / Scena.Kadar));
				break;
			case "posalji":
				object vrednost = null;
				// The optional fourth word is sent as an int when it parses as one, else as the
				// string; with only three words the message carries null, and words past the
				// fourth are ignored.
				if (reci.Length > 3) vrednost = int.TryParse(reci[3], out int ceo) ? ceo : reci[3];
				Trazi(reci[1]).SendMessage(reci[2], vrednost);
				Kadrovi(1);
				break;
			case "ukljuci":
			case "iskljuci":
				// Trazi also finds objects that are off, so "ukljuci" can turn one back on.
				Trazi(reci[1]).SetActive(reci[0] == "ukljuci");
				Kadrovi(1);
				break;
			case "postavi":
				FieldInfo zastavica = typeof(KontrolaMacke).GetField(reci[1], BindingFlags.Public | BindingFlags.Static) ?? throw new ArgumentException("Nema zastavice " + reci[1]);
				// Only the word "da" sets the flag to true; any other word sets it to false.
				zastavica.SetValue(null, reci[2] == "da");
				Kadrovi(1);
				break;
			case "instaliraj":
				// Runs no frame: the name only joins the set that later checks read.
				Telefon.InstaliraniPaketi.Add(reci[1]);
				break;
			case "pauza":
			case "nastavi":
				Motor.Pauza(reci[0] == "pauza");
				Kadrovi(1);
				break;
			case "pogledaj":
				Console.WriteLine(Pogledaj(reci[1]));
				break;
			case "prefs":
				foreach (string red in PlayerPrefs.Sve()) Console.WriteLine(red);
				break;
			case "kraj":
				Zavrsi();
				return false;
			default:
				Console.WriteLine("Nepoznata komanda: " + linija);
				break;
		}
		return true;
	}

	// As when the game closes: every behaviour is turned off (OnDisable saves what it saves), then PlayerPrefs are written.
	public void Zavrsi () {
		scena.Koren.SetActive(false);
		PlayerPrefs.Save();
	}

	// What the screen shows of the object.
	public string Pogledaj (string ime) {
		GameObject objekat = Trazi(ime);
		// The line starts with the name, whether the object is active in the hierarchy, its world
		// position and its local scale, then adds one part for each of the listed components the
		// object has.
		List<string> delovi = new List<string> { objekat.activeInHierarchy ? "vidi se" : "ne vidi se", "pozicija " + objekat.transform.position, "razmera " + objekat.transform.localScale };
		Renderer prikaz = objekat.GetComponent<Renderer>();
		if (prikaz && prikaz.material) {
			Material m = prikaz.material;
			// Every extra material value is printed with at most three decimals and a point,
			// whatever the culture.
			delovi.Add("materijal " + m.name + " (tekstura " + Ime(m.mainTexture) + " " + m.mainTextureScale + ", boja " + m.color + string.Concat(m.Vrednosti.Select(v => ", " + v.Key + " " + v.Value.ToString("0.###", CultureInfo.InvariantCulture))) + ")");
		}
		SpriteRenderer slika = objekat.GetComponent<SpriteRenderer>();
		if (slika) delovi.Add("slika " + Ime(slika.sprite));
		TextMesh tekst = objekat.GetComponent<TextMesh>();
		if (tekst) delovi.Add("tekst \"" + tekst.text + "\"" + (tekst.font ? " (font " + tekst.font.name + ")" : string.Empty));
		GUIText guiTekst = objekat.GetComponent<GUIText>();
		if (guiTekst) delovi.Add("tekst \"" + guiTekst.text + "\"");
		Text uiTekst = objekat.GetComponent<Text>();
		if (uiTekst) delovi.Add("tekst \"" + uiTekst.text + "\"" + (uiTekst.enabled ? string.Empty : " (skriven)"));
		InputField polje = objekat.GetComponent<InputField>();
		if (polje) delovi.Add("upisano \"" + polje.text + "\"" + (polje.enabled ? string.Empty : " (zakljucano)"));
		Animator animator = objekat.GetComponent<Animator>();
		if (animator) delovi.Add("animator {" + string.Join(", ", animator.Parametri.Select(p => p.Key + "=" + p.Value)) + "}");
		AudioSource zvuk = objekat.GetComponent<AudioSource>();
		// The looped clip is named only while the source plays with loop on; otherwise the line
		// reads "nista".
		if (zvuk) delovi.Add("poslednji zvuk " + Ime(zvuk.PustenJednom) + ", u petlji " + (zvuk.isPlaying && zvuk.loop ? Ime(zvuk.clip) : "nista"));
		ParticleSystem cestice = objekat.GetComponent<ParticleSystem>();
		if (cestice) delovi.Add("najvise cestica " + cestice.maxParticles);
		return ime + ": " + string.Join(", ", delovi);
	}

	void Pokazi (string ime) {
		// Puts the pointer on the screen point of the object's world position; a missing name
		// throws through Trazi.
		Input.mousePosition = scena.Kamera.WorldToScreenPoint(Trazi(ime).transform.position);
	}

	GameObject Trazi (string ime) {
		GameObject objekat = scena.Nadji(ime);
		// The null from Nadji becomes an ArgumentException carrying the name, the kind the Program
		// loop prints.
		if (!objekat) throw new ArgumentException("Nema objekta " + ime);
		return objekat;
	}

	static void Kadrovi (int broj) {
		// Each step advances the engine by Scena.Kadar, 1/60 s, so game time moves only through
		// these calls.
		for (int i = 0; i < broj; i++) Motor.Kadar(Scena.Kadar);
	}

	static float Broj (string tekst) {
		return float.Parse(tekst, CultureInfo.InvariantCulture);
	}

	static string Ime (UnityEngine.Object objekat) {
		// Unity objects test false when null or destroyed, and both print as "nema".
		return objekat ? objekat.name : "nema";
	}
}
