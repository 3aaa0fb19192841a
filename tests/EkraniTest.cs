/*
 * Drives screens outside the rooms through text commands and checks the scene state each batch
 * leaves: the FAQ fields' animator states and scrolling, the sister-app bubble and icons against
 * the phone's installed packages, the video-for-potion dialogs and the time scale, the splash
 * sprite, the conveyor slot, two timed effects and the binder calls. Every test starts from the
 * fresh game that TestIgre builds, so a test adds only the packages or prefs it needs. Timing
 * checks bracket a deadline with one wait before it and one after it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The FAQ, the sister apps and the video ads, the splash, the conveyor, the small effects and the iOS bridge.
public class EkraniTest : TestIgre {

	/// <summary>
	/// Reads the integer state of the FAQ field container; the tests below expect 3 after Polje3
	/// opens and 0 when no field is open.
	/// </summary>
	int StanjeFAQ () {
		return Nadji("SvaPolja").GetComponent<Animator>().GetInteger("brojStanja");
	}

	[Fact]
	public void FAQOtvaraIZatvaraPoljeSkrolujeIZatvaraSe () {
		// A first click on Polje3 opens it, setting state 3 and PoljeSpusteno true, and a second
		// click on the same field closes it back to 0.
		Izvrsi("ekran 6", "klik Polje3");
		Assert.Equal(3, StanjeFAQ());
		Assert.True(Nadji("Polje3").GetComponent<Animator>().GetBool("PoljeSpusteno"));
		Izvrsi("klik Polje3");
		Assert.Equal(0, StanjeFAQ());
		Assert.False(Nadji("Polje3").GetComponent<Animator>().GetBool("PoljeSpusteno"));
		// Dragging up by 5 leaves the slider at FAQ.GranicaGore, and dragging down by 5 leaves it
		// at 0, both checked to three decimals.
		Izvrsi("drzi Polje5", "vuci 12 5", "pusti");
		Assert.Equal(FAQ.GranicaGore, Nadji("HolderSlider").transform.localPosition.y, 3);
		Izvrsi("drzi Polje5", "vuci 12 -5", "pusti");
		Assert.Equal(0f, Nadji("HolderSlider").transform.localPosition.y, 3);
		// Escape and the MiniFAQClose button each leave the FAQ and show CeloKuche again.
		Izvrsi("taster Escape");
		Assert.True(Vidi("CeloKuche"));
		Izvrsi("ekran 6", "klik MiniFAQClose");
		Assert.True(Vidi("CeloKuche"));
		Assert.False(Vidi("FAQ"));
	}

	[Fact]
	public void DugPritisakIliPustanjeNaDrugomPoljuNisuKlik () {
		// A press held for 0.2 s, and a press released after the pointer has moved to another
		// spot, both leave the state at 0, so neither counts as a click.
		Izvrsi("ekran 6", "drzi Polje3", "cekaj 0.2", "pusti");
		Assert.Equal(0, StanjeFAQ());
		Izvrsi("drzi Polje3", "vuci 12 0.5", "pusti");
		Assert.Equal(0, StanjeFAQ());
	}

	[Fact]
	public void OblacicNudiPrvuNeinstaliranuIgricu () {
		// With the first listed app installed, its bubble stays hidden and the next app's bubble
		// is shown; clicking that bubble opens exactly one store address, logs an event and hides
		// the holder.
		Telefon.InstaliraniPaketi.Add("com.mashathedog.myvirtualpet");
		Izvrsi("ukljuci PrikaziReklamuSleep", "cekaj 0.3");
		Assert.True(Vidi("EmmaBlastBubble"));
		Assert.False(Vidi("MashaBubble"));
		Izvrsi("klik EmmaBlastDugme");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.emmathecat.fruitmania", Application.OtvoreneAdrese.Single());
		Assert.Contains("OtvaraIzbubble:emmablast", Telefon.Dogadjaji);
		Assert.False(Vidi("PrikaziReklamuSleep"));
		// Once Komunikacija is switched off, the bubble can be shown again, and OscarDugme's
		// address is read as the last one opened.
		Izvrsi("iskljuci Komunikacija", "ukljuci PrikaziReklamuSleep", "cekaj 0.3", "klik OscarDugme");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.oscarthecat.myvirtualpet", Application.OtvoreneAdrese.Last());
	}

	[Fact]
	public void OblacicSeSkrivaKadSuSveIgriceInstalirane () {
		// With every listed sister app installed there is nothing to offer, so both the holder and
		// CrossHolder end hidden.
		Telefon.InstaliraniPaketi.AddRange(Scena.SestrinskeIgrice);
		Izvrsi("ukljuci PrikaziReklamuSleep", "cekaj 0.3");
		Assert.False(Vidi("PrikaziReklamuSleep"));
		Assert.False(Vidi("CrossHolder"));
	}

	[Fact]
	public void IkoniceSestrinskihIgricaNaPrikazuINaNastavku () {
		Telefon.InstaliraniPaketi.Add(Scena.SestrinskeIgrice[0]);
		// Icons are chosen per app when DownloadIcons is switched on and are checked again only on
		// resume: installing app 3 while paused leaves its download icon until `nastavi`.
		Izvrsi("ukljuci DownloadIcons");
		Assert.True(Vidi("IkonicaPlay0") && !Vidi("IkonicaDownload0"));
		Assert.True(Vidi("IkonicaDownload3") && !Vidi("IkonicaPlay3"));
		Telefon.InstaliraniPaketi.Add(Scena.SestrinskeIgrice[3]);
		Izvrsi("pauza");
		Assert.True(Vidi("IkonicaDownload3"));
		Izvrsi("nastavi");
		Assert.True(Vidi("IkonicaPlay3") && !Vidi("IkonicaDownload3"));
	}

	[Fact]
	public void VideoZaPotion () {
		// The dialog pauses time at scale 0; watching restores scale 1 for the ad, and after 1.1 s
		// the reward dialog shows with 2 potions saved and time paused again until OK is clicked.
		Izvrsi("ekran 8");
		Assert.Equal(0f, Time.timeScale);
		Izvrsi("klik WatchDuggme");
		Assert.False(Vidi("WatchVideoDijalog"));
		Assert.Equal(1f, Time.timeScale);
		Izvrsi("cekaj 1.1");
		Assert.True(Vidi("WatchedVideoDijalog"));
		Assert.Equal(2, PlayerPrefs.GetInt("BrojPotions"));
		Assert.Equal(0f, Time.timeScale);
		Izvrsi("klik OKDuggme");
		Assert.False(Vidi("WatchedVideoDijalog"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ZatvaranjeIEscapeGaseDijalogBezVidea () {
		// Closing with the button or with Escape gives no reward: after 1.1 s neither dialog is
		// shown and time runs at scale 1. Escape also closes the reward dialog.
		Izvrsi("ekran 8", "klik WatchVideoCloseDuggme");
		Assert.False(Vidi("WatchVideoDijalog"));
		Izvrsi("ekran 8", "taster Escape", "cekaj 1.1");
		Assert.False(Vidi("WatchVideoDijalog"));
		Assert.False(Vidi("WatchedVideoDijalog"));
		Assert.Equal(1f, Time.timeScale);
		Izvrsi("ukljuci WatchedVideoDijalog", "taster Escape");
		Assert.False(Vidi("WatchedVideoDijalog"));
	}

	[Fact]
	public void SplashJeSlika1Do3IliPoslednjaBezSlucajnosti () {
		// In random mode the sprite is named 1, 2 or 3; with ukljucenRandom off, the static
		// brojkaZaSplash is used once the object is switched off and on again.
		Assert.Contains(Nadji("Splash").GetComponent<SpriteRenderer>().sprite.name, new[] { "1", "2", "3" });
		Nadji("Splash").GetComponent<PodesiSplash>().ukljucenRandom = false;
		PodesiSplash.brojkaZaSplash = 3;
		Izvrsi("iskljuci Splash", "ukljuci Splash");
		Assert.Equal("3", Nadji("Splash").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void SlotIdeLevoVracaSeIPokazujeHranu () {
		// After 1 s the slot stands at x −0.74. Once Hrana is switched off, the slot comes back to
		// between 4 and 6 and shows the food again. With PodigoHranu set, the slot stays where it
		// is.
		Izvrsi("cekaj 1");
		Assert.Equal(-0.74f, Nadji("Slot").transform.position.x, 2);
		Izvrsi("iskljuci Hrana", "cekaj 1.1");
		Assert.InRange(Nadji("Slot").transform.position.x, 4f, 6f);
		Assert.True(Vidi("Hrana"));
		Izvrsi("postavi PodigoHranu da");
		float x = Nadji("Slot").transform.position.x;
		Izvrsi("cekaj 1");
		Assert.Equal(x, Nadji("Slot").transform.position.x);
	}

	[Fact]
	public void UgasiSeIZvezdiceSeGase () {
		// UgasiSe is still shown at 0.5 s and gone by 0.6 s. ZvezdiceEfekti is capped at 100
		// particles and is gone somewhere between 2.9 s and 3.1 s.
		Izvrsi("ukljuci UgasiSe", "cekaj 0.5");
		Assert.True(Vidi("UgasiSe"));
		Izvrsi("cekaj 0.1");
		Assert.False(Vidi("UgasiSe"));
		Izvrsi("ukljuci ZvezdiceEfekti");
		Assert.Equal(100, Nadji("ZvezdiceEfekti").GetComponent<ParticleSystem>().maxParticles);
		Izvrsi("cekaj 2.9");
		Assert.True(Vidi("ZvezdiceEfekti"));
		Izvrsi("cekaj 0.2");
		Assert.False(Vidi("ZvezdiceEfekti"));
	}

	[Fact]
	public void BinderVanIPhoneaNeRadiNista () {
		// Record.Exception returns null when nothing is thrown, so every Binder message and the
		// microphone call must return quietly off the iPhone.
		Assert.Null(Record.Exception(() => Izvrsi("posalji Binder Kupovina paket", "posalji Binder PustiReklame x", "posalji Binder PostScore6 skor", "posalji Binder OpenLeaderboard x")));
		Assert.Null(Record.Exception(() => Binder.MikrofonPermisija("x")));
	}
}
