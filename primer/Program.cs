using System;
using UnityEngine;

// The start: does the engine's part. PlayerPrefs come from PlayerPrefs.txt in the working folder and go
// back to it at the end; the newsletter stand-in runs on 127.0.0.1 and the form posts to it; the commands
// come one a line on standard input (README.md lists them).
PlayerPrefs.Ucitaj("PlayerPrefs.txt");
ServerNewslettera server = new ServerNewslettera();
server.Pokreni();
Komande komande = new Komande(new Scena(server.Adresa));
bool dalje = true;
while (dalje) {
	string linija = Console.ReadLine();
	if (linija == null) {
		komande.Zavrsi();
		break;
	}
	try {
		dalje = komande.Izvrsi(linija);
	} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
		Console.WriteLine(e.Message);
	}
}
server.Zaustavi();
