using UnityEngine;
using Xunit;

// J15: Arabic text joined and right to left, on 3D text and GUI text.
public class ArapskiTest : TestIgre {

	// What Fix3dTextCS shows for the text, as a new text object would show it at start.
	string Prikazi (string tekst, bool tashkeel = true, bool hinduNumbers = true) {
		GameObject objekat = new GameObject("ArapskiTekst");
		TextMesh prikaz = objekat.AddComponent<TextMesh>();
		Fix3dTextCS skripta = objekat.AddComponent<Fix3dTextCS>();
		skripta.text = tekst;
		skripta.tashkeel = tashkeel;
		skripta.hinduNumbers = hinduNumbers;
		Izvrsi("cekaj 0.02");
		return prikaz.text;
	}

	[Fact]
	public void J15_ArapskiTekstJeSpojenIZdesnaNalevo () {
		string ocekivano = "\u0662\u0660\u0662\u0664 \uFEE2\uFEDF\uFE8E\uFECC\uFEDF\uFE8E\uFE91 \uFE8E\uFE92\uFEA3\uFEAE\uFEE3";
		Assert.Equal(ocekivano, Tekst("Arapski3D"));
		Assert.Equal(ocekivano, Nadji("ArapskiGUI").GetComponent<GUIText>().text);
	}

	[Fact]
	public void SlovaDobijajuPocetniSrednjiKrajnjiIliSamostalniOblik () {
		Assert.Equal("\uFEEA\uFEE4\uFEE3 \uFE8F", Prikazi("\u0628 \u0645\u0645\u0647"));
		Assert.Equal("\uFEE1\uFEAE\uFEA3", Prikazi("\u062D\u0631\u0645"));
	}

	[Fact]
	public void LamIElifSeSpajajuULigaturu () {
		Assert.Equal("\uFEFB", Prikazi("\u0644\u0627"));
		Assert.Equal("\uFEE1\uFEFC\uFEB3", Prikazi("\u0633\u0644\u0627\u0645"));
		Assert.Equal("\uFEF7\uFE8D", Prikazi("\u0627\u0644\u0623"));
	}

	[Fact]
	public void HarakatSeBrisuBezTashkeelaICifreOstajuLatinskeBezHinduNumbers () {
		Assert.Equal("\uFE8F\u064E", Prikazi("\u0628\u064E"));
		Assert.Equal("\uFE8F", Prikazi("\u0628\u064E", tashkeel: false));
		Assert.Equal("12 \uFE8F", Prikazi("\u0628 12", hinduNumbers: false));
		Assert.Equal("\uFE8F\nabc \uFE8D", Prikazi("\u0628\n\u0627 abc"));
	}
}
