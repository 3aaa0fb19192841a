/*
 * Washes the pet in the bathroom by dragging the sponge and the shower over it, then checks the
 * foam objects, the pet's animation number, the tutorial flag, the door position and the tap
 * sound.
 */
using UnityEngine;
using Xunit;

// Washing the pet in the bathroom.
public class KupatiloTest : TestIgre {

	void Sapunjaj () {
		// Drags the sponge through three points over the pet, which leaves foam objects tagged
		// penatag.
		Izvrsi("drzi Sundjer", "vuci -0.4 0.5", "vuci 0 0.5", "vuci -0.2 1.0", "pusti");
	}

	int Animacija () {
		return Nadji("Macka").GetComponent<Animator>().GetInteger("animacija");
	}

	[Fact]
	public void SundjerPeniTusSperePenuOkupanaMackaZavrsavaTutorijal () {
		Izvrsi("ekran 5");
		Assert.True(Vidi("Tutorijal0"));
		Sapunjaj();
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("penatag"));
		Assert.NotNull(GameObject.Find("Pena(Clone)"));
		// A shower drag across the foam removes every foam object and marks the pet washed with
		// animation 17; 3.1 s later the tutorial key is stored, and screen 3 shows the bath energy
		// full.
		Izvrsi("drzi Tus", "vuci -0.5 1.5", "vuci 0.15 1.5", "pusti");
		Assert.Empty(GameObject.FindGameObjectsWithTag("penatag"));
		Assert.True(KontrolaMacke.DaLiJeOkupana);
		Assert.Equal(17, Animacija());
		Assert.False(PlayerPrefs.HasKey("tutorijal"));
		Izvrsi("cekaj 3.1");
		Assert.True(PlayerPrefs.HasKey("tutorijal"));
		Izvrsi("ekran 3");
		Assert.Equal(1f, Nadji("EnergijaKupatila").transform.localScale.x);
		Assert.Empty(GameObject.FindGameObjectsWithTag("penatag"));
	}

	[Fact]
	public void TusKojiNePereSvuPenuNeZavrsavaKupanje () {
		Izvrsi("ekran 5");
		Sapunjaj();
		// A click on the shower leaves foam behind, so the pet stays unwashed with animation 161
		// and the tutorial key is never written.
		Izvrsi("klik Tus");
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("penatag"));
		Assert.False(KontrolaMacke.DaLiJeOkupana);
		Assert.Equal(161, Animacija());
		Izvrsi("cekaj 3.1");
		Assert.False(PlayerPrefs.HasKey("tutorijal"));
	}

	[Fact]
	public void VrataOstajuZatvorenaDokMackaPiskiPaSeOtvarajuIVracaju () {
		// The door stays at −0.556 at first. After 3 s the same drag moves it to 0.212, and 1 s
		// after release it is back.
		Izvrsi("ekran 5", "drzi Vrata", "vuci 0.1 -1.2", "pusti");
		Assert.Equal(-0.556f, Nadji("VrataCela").transform.position.x, 3);
		Izvrsi("cekaj 3", "drzi Vrata", "vuci 0.5 -1.2");
		Assert.Equal(0.212f, Nadji("VrataCela").transform.position.x, 3);
		Izvrsi("pusti", "cekaj 1");
		Assert.Equal(-0.556f, Nadji("VrataCela").transform.position.x, 3);
	}

	[Fact]
	public void SlavinaPustaVoduUPetlji () {
		// The tap plays Zvuk19 on a loop.
		Izvrsi("ekran 5", "klik Slavina");
		AudioSource zvuk = Nadji("ZvuciSve").GetComponent<AudioSource>();
		Assert.True(zvuk.isPlaying && zvuk.loop);
		Assert.Equal("Zvuk19", zvuk.clip.name);
	}
}
