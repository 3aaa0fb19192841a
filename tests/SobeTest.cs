/*
 * Works the four decor screens 0, 1, 2 and 4 through their category, arrow, unlocked and close
 * buttons, then checks the textures, colours and objects shown and the Selektovan keys in
 * PlayerPrefs. A choice is stored only when OtkljucanoDuggme is clicked; browsing and then closing
 * leaves the stored item shown. Other tests write saved keys by hand and restart the game to check
 * what start-up shows.
 */
using UnityEngine;
using Xunit;

// The four dress-up screens and the saved decor shown at start.
public class SobeTest : TestIgre {

	[Fact]
	public void DnevnaSobaBiraZidICuvaGa () {
		// Two right arrows reach PaternZid2. Choosing it and then browsing one more item before
		// closing still leaves 2 saved and shown.
		Izvrsi("ekran 0", "klik StrelicaDesnoDuggme", "klik StrelicaDesnoDuggme");
		Assert.Equal("PaternZid2", Tekstura("ZidDnevna"));
		Assert.True(Vidi("OtkljucanoDuggme"));
		Izvrsi("klik OtkljucanoDuggme", "klik StrelicaDesnoDuggme", "klik CloseDuggme");
		Assert.Equal(2, PlayerPrefs.GetInt("SelektovanZid"));
		Assert.True(Vidi("CeloKuche"));
		Assert.Equal("PaternZid2", Tekstura("ZidDnevna"));
	}

	[Fact]
	public void KuhinjaBiraStoljnjakIFrizider () {
		// Confirming right after opening each category stores item 1 for both the table and the
		// fridge, as the asserted keys show.
		Izvrsi("ekran 1", "klik StoDuggme", "klik OtkljucanoDuggme", "klik FriziderDuggme", "klik OtkljucanoDuggme", "klik CloseDuggme");
		Assert.Equal("Stoljnjak1", Tekstura("Stoljnjak"));
		Assert.True(Vidi("Frizider1"));
		Assert.False(Vidi("Frizider0"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelektovanStoKuhinja"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelektovanFriziderKuhinja"));
	}

	[Fact]
	public void KupatiloBiraZidPlociceVrataITepih () {
		Izvrsi("ekran 2", "klik ZidDuggme", "klik OtkljucanoDuggme", "klik PodDuggme", "klik OtkljucanoDuggme",
			"klik VrataDuggme", "klik OtkljucanoDuggme", "klik TepihDuggme", "klik OtkljucanoDuggme", "klik CloseDuggme");
		// The same wall pattern is scaled 6 by 3 on one wall object and 1 by 3 on the other, and
		// the door takes a colour rather than a texture.
		Assert.Equal("PaternZid2", Tekstura("ZidKupatila"));
		Assert.Equal(new Vector2(6, 3), Materijal("ZidKupatila").mainTextureScale);
		Assert.Equal(new Vector2(1, 3), Materijal("ZidKupatila2").mainTextureScale);
		Assert.Equal("Plocice2", Tekstura("PodKupatila"));
		Assert.Equal(new Vector2(5, 20), Materijal("PlociceKupatila2").mainTextureScale);
		Assert.Equal((Color)new Color32(139, 90, 43, 255), Materijal("VrataKupatila").color);
		Assert.Equal("Tepih1", Tekstura("TepihKupatila"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelektovanaVrataKupatilo"));
	}

	[Fact]
	public void SpavacaBiraZidPosteljinuILampu () {
		Izvrsi("ekran 4", "klik ZidDuggme", "klik OtkljucanoDuggme", "klik StoDuggme", "klik OtkljucanoDuggme",
			"klik LampeDuggme", "klik OtkljucanoDuggme", "klik CloseDuggme");
		Assert.Equal("PaternZid3", Tekstura("ZidSpavace"));
		Assert.Equal("Posteljina1", Tekstura("Posteljina"));
		Assert.Equal("Posteljina1", Tekstura("Jastuk"));
		Assert.True(Vidi("Lampa1"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelektovanaLampaSpavaca"));
	}

	[Fact]
	public void PosleRestartaSeVidiSacuvanoUredjenjeIOdelo () {
		// Each key is set before the restart, and PonovoPokreni ends the game and builds it again
		// from the same prefs file, so start-up must show every one of them.
		foreach (var izbor in new[] { ("SelektovanZid", 4), ("SelektovanPod", 2), ("SelektovanTepih", 3), ("SelektovanRegalDnevna", 1), ("SelektovanaPolicaDnevna", 1),
			("SelektovanZidKuhinja", 5), ("SelektovanStoKuhinja", 6), ("SelektovanFriziderKuhinja", 1), ("SelektovanZidKupatilo", 7), ("SelektovanPodKupatilo", 3),
			("SelektovanaVrataKupatilo", 2), ("SelektovanTepihKupatilo", 4), ("SelektovanZidSpavaca", 8), ("SelektovanaPosteljina", 5), ("SelektovanaLampaSpavaca", 1),
			("skin", 9), ("naocare", 3) })
			PlayerPrefs.SetInt(izbor.Item1, izbor.Item2);
		PonovoPokreni();
		Assert.Equal("PaternZid4", Tekstura("ZidDnevna"));
		Assert.Equal("Patern2", Tekstura("PodDnevna"));
		Assert.Equal("Tepih3", Tekstura("TepihDnevna"));
		Assert.True(Vidi("Regal1") && Vidi("Polica1") && Vidi("Frizider1") && Vidi("Lampa1"));
		Assert.Equal("PaternZid5", Tekstura("ZidKuhinja"));
		Assert.Equal("Stoljnjak6", Tekstura("Stoljnjak"));
		Assert.Equal("PaternZid7", Tekstura("ZidKupatila2"));
		Assert.Equal("Plocice3", Tekstura("PlociceKupatila"));
		Assert.Equal((Color)new Color32(200, 40, 40, 255), Materijal("VrataKupatila").color);
		Assert.Equal("Tepih4", Tekstura("TepihKupatila"));
		Assert.Equal("PaternZid8", Tekstura("ZidSpavace"));
		Assert.Equal("Posteljina5", Tekstura("Jastuk"));
		// With only skin saved and no outfit, the pet shows Textura9 together with glasses 3 and
		// the diamond effect.
		Assert.Equal("Textura9", Tekstura("Macka"));
		Assert.True(Vidi("Naocare3") && Vidi("DiamondEfekat"));
		Assert.False(Vidi("Naocare0"));
	}

	[Fact]
	public void OdeloPobedjujeKadJeZadnjePromenjenoINemaDijamantaNiNaocara () {
		// With zadnjePromenioSkin set to ne, the outfit is shown instead of skin 9, and the
		// diamond effect and all 17 glasses objects are hidden.
		PlayerPrefs.SetInt("odelo", 5);
		PlayerPrefs.SetInt("skin", 9);
		PlayerPrefs.SetString("zadnjePromenioSkin", "ne");
		PonovoPokreni();
		Assert.Equal("Outfit5", Tekstura("Macka"));
		Assert.False(Vidi("DiamondEfekat"));
		for (int i = 0; i < 17; i++) Assert.False(Vidi("Naocare" + i));
	}

	// From item 0, left wraps to the last item, which is locked: it shows its level and can't be chosen; right wraps back.
	[Theory]
	[InlineData(0, "TepihDuggme", "Level 33", "SelektovanTepih")]
	[InlineData(1, "FriziderDuggme", "Level 67", "SelektovanFriziderKuhinja")]
	[InlineData(2, "VrataDuggme", "Level 34", "SelektovanaVrataKupatilo")]
	[InlineData(4, "LampeDuggme", "Level 67", "SelektovanaLampaSpavaca")]
	public void ZakljucanDeoPokazujeLevelINeMozeSeIzabrati (int ekran, string kategorija, string level, string kljuc) {
		// The first left click stops on the all-selected state; only the second reaches the locked
		// item, whose click plays Zvuk43 and stores no key. One right click afterwards returns to
		// the all-selected state.
		Izvrsi("ekran " + ekran, "klik " + kategorija, "klik StrelicaLevoDuggme");
		Assert.True(Vidi("SveSelektovanoDuggme"));
		Izvrsi("klik StrelicaLevoDuggme");
		Assert.True(Vidi("ZakljucanoDuggme"));
		Assert.False(Vidi("OtkljucanoDuggme"));
		Assert.Equal(level, Tekst("ZakljucanoDoLevel"));
		Izvrsi("klik ZakljucanoDuggme");
		Assert.False(PlayerPrefs.HasKey(kljuc));
		Assert.Equal("Zvuk43", Nadji("ZvuciSve").GetComponent<AudioSource>().PustenJednom.name);
		Izvrsi("klik StrelicaDesnoDuggme");
		Assert.True(Vidi("SveSelektovanoDuggme"));
	}

	[Fact]
	public void NoviDeoPokazujeNewSamoPrviPut () {
		// At level 6, NewStuff shows only on the fourth right click. Leaving that item and coming
		// back shows it as unlocked without the label.
		LevelKontroler.level = 6;
		Izvrsi("ekran 0", "klik PodDuggme", "klik StrelicaDesnoDuggme", "klik StrelicaDesnoDuggme", "klik StrelicaDesnoDuggme");
		Assert.False(Vidi("NewStuff"));
		Izvrsi("klik StrelicaDesnoDuggme");
		Assert.True(Vidi("NewStuff"));
		Izvrsi("klik StrelicaDesnoDuggme", "klik StrelicaLevoDuggme");
		Assert.True(Vidi("OtkljucanoDuggme"));
		Assert.False(Vidi("NewStuff"));
	}

	[Fact]
	public void ZatvaranjeBezIzboraVracaSacuvano () {
		// Opening the wall category twice and closing stores no key, and the bedroom wall still
		// shows PaternZid2.
		Izvrsi("ekran 4", "klik ZidDuggme", "klik ZidDuggme", "klik CloseDuggme");
		Assert.Equal("PaternZid2", Tekstura("ZidSpavace"));
		Assert.False(PlayerPrefs.HasKey("SelektovanZidSpavaca"));
	}
}
