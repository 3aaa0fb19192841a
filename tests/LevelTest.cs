/*
 * Sends points to LevelKontroler and play counts to AchCounter, then checks the level bar, the
 * level, the unlock screen, potions, saved prefs and reported achievements. Levels rise only once
 * the tutorial key is set, which these tests write by hand.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Points and levels, and the minigames' achievements.
public class LevelTest : TestIgre {

	[Fact]
	public void PoeniPrekoMaksimumaDizuLevelDajuPotionIPokazujuDvaDela () {
		Assert.Equal("1", Tekst("BrojPotions"));
		PlayerPrefs.SetString("tutorijal", "aaa");
		// 10 points fill the bar to between half and 0.6. 15 more pass the maximum, so level 2 is
		// reached, its two unlock pictures are shown, and a potion is added in both the text and
		// the prefs.
		Izvrsi("posalji LevelKontroler PovecajPoene 10", "cekaj 2");
		Assert.InRange(Materijal("LevelBar").GetFloat("_Cutoff"), 0.5f, 0.6f);
		Izvrsi("posalji LevelKontroler PovecajPoene 15", "cekaj 3");
		Assert.Equal(2, LevelKontroler.level);
		Assert.True(Vidi("NoviLevelEkran"));
		Assert.Equal("Outfit3", Tekstura("Slika1"));
		Assert.Equal("Naocare4", Tekstura("Slika2"));
		Assert.Equal("2", Tekst("LevelTXT"));
		Assert.Equal("2", Tekst("BrojPotions"));
		Assert.Equal(2, PlayerPrefs.GetInt("TrenutniLevel"));
		Assert.Equal(2, PlayerPrefs.GetInt("BrojPotions"));
		Assert.Contains("DostigaoNoviLevel 2", Telefon.Dogadjaji);
	}

	[Fact]
	public void LevelRasteTekPrekoMaksimumaINikadUTutorijalu () {
		// At level 1, 20 points do not raise the level but 21 do, so the maximum is 20; the 30
		// points sent during the tutorial do not count toward it.
		Izvrsi("posalji LevelKontroler PovecajPoene 30", "cekaj 5");
		Assert.Equal(1, LevelKontroler.level);
		PlayerPrefs.SetString("tutorijal", "aaa");
		Izvrsi("posalji LevelKontroler PovecajPoene 20", "cekaj 5");
		Assert.Equal(1, LevelKontroler.level);
		Izvrsi("posalji LevelKontroler PovecajPoene 1", "cekaj 5");
		Assert.Equal(2, LevelKontroler.level);
	}

	[Fact]
	public void OtkljucanZidSeVidiSaSvojomRazmerom () {
		PlayerPrefs.SetString("tutorijal", "aaa");
		LevelKontroler.level = 5;
		// From level 5, 150 points unlock a wall pattern, shown with its own texture scale of 2 by
		// 1.
		Izvrsi("posalji LevelKontroler PovecajPoene 150", "cekaj 3");
		Assert.Equal("PaternZid9", Tekstura("Slika1"));
		Assert.Equal(new Vector2(2, 1), Materijal("Slika1").mainTextureScale);
		Assert.Equal("Patern5", Tekstura("Slika2"));
	}

	[Fact]
	public void PosleLevela73SamoPotion () {
		PlayerPrefs.SetString("tutorijal", "aaa");
		LevelKontroler.level = 73;
		// Past level 73 nothing is left to unlock: PosleMaxa shows instead of PreMaxa and only the
		// potion is given.
		Izvrsi("posalji LevelKontroler PovecajPoene 1700", "cekaj 3");
		Assert.Equal(74, LevelKontroler.level);
		Assert.True(Vidi("PosleMaxa"));
		Assert.False(Vidi("PreMaxa"));
		Assert.Equal(2, PlayerPrefs.GetInt("BrojPotions"));
	}

	[Fact]
	public void AchievementSeOtkljucavaNaPedesetomIgranju () {
		// 49 plays report nothing, the 50th reports ach_jump at 100, and the 51st adds no second
		// report while the count still rises to 51.
		for (int i = 0; i < 49; i++) Izvrsi("posalji AchCounter PovecajJump");
		Assert.Empty(Social.Izvestaji);
		Izvrsi("posalji AchCounter PovecajJump");
		Assert.Equal(new[] { new KeyValuePair<string, double>("ach_jump", 100) }, Social.Izvestaji);
		Izvrsi("posalji AchCounter PovecajJump");
		Assert.Single(Social.Izvestaji);
		Assert.Equal(51, PlayerPrefs.GetInt("brojJump"));
	}

	[Fact]
	public void UTestReziSvakoIgranjeOtkljucava () {
		// With test set, the very first food play already reports.
		Nadji("AchCounter").GetComponent<AchCounter>().test = true;
		Izvrsi("posalji AchCounter PovecajFood");
		Assert.Equal(new[] { new KeyValuePair<string, double>("ach_food", 100) }, Social.Izvestaji);
	}
}
