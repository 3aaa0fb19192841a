using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static state, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the game does: every static field as the game sets it at start, PlayerPrefs
/// empty, and primer's scene built anew; it then works through primer's commands.
/// </summary>
public abstract class TestIgre : IDisposable {

	protected static ServerNewslettera Server;
	protected Scena scena;
	protected Komande komande;
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected TestIgre () {
		if (Server == null) {
			Server = new ServerNewslettera();
			Server.Pokreni();
		}
		Pokreni();
	}

	// Every static field of the game and of the engine stand-in as it is before the game starts.
	static readonly List<(FieldInfo polje, object vrednost)> pocetneVrednosti = (
		from sklop in new[] { typeof(Kupatilo).Assembly, typeof(Motor).Assembly }
		from tip in sklop.GetTypes()
		where !tip.Name.StartsWith("<") && !tip.ContainsGenericParameters
		from polje in tip.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
		where !polje.IsLiteral && !polje.IsInitOnly
		select (polje, polje.GetValue(null))).ToList();

	void Pokreni () {
		foreach ((FieldInfo polje, object vrednost) in pocetneVrednosti) {
			if (vrednost is IList lista) lista.Clear();
			else if (vrednost is IDictionary recnik) recnik.Clear();
			polje.SetValue(null, vrednost);
		}
		PlayerPrefs.Ucitaj(prefs);
		scena = new Scena(Server.Adresa);
		komande = new Komande(scena);
	}

	public void Dispose () {
		File.Delete(prefs);
	}

	// Closes the game, as `kraj` does, and starts it again with what it saved.
	protected void PonovoPokreni () {
		komande.Zavrsi();
		Pokreni();
	}

	protected void Izvrsi (params string[] linije) {
		foreach (string linija in linije) komande.Izvrsi(linija);
	}

	protected GameObject Nadji (string ime) { return scena.Nadji(ime); }
	protected bool Vidi (string ime) { return Nadji(ime).activeInHierarchy; }
	protected Material Materijal (string ime) { return Nadji(ime).GetComponent<Renderer>().material; }
	protected string Tekstura (string ime) { return Materijal(ime).mainTexture.name; }
	protected string Tekst (string ime) { return Nadji(ime).GetComponent<TextMesh>().text; }
}
