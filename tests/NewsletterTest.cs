/*
 * Fills the newsletter form with `upisi`, which focuses a field, sets its text and ends the edit,
 * then presses send and checks what the local server received, the saved subscribed flag, the
 * error labels, the form's position and the texts and fonts chosen by the jezik pref.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The newsletter form and its texts in the chosen language.
public class NewsletterTest : TestIgre {

	[Fact]
	public void DobroImeIEmailSeSaljuIPrijavaSeCuva () {
		// Arabic is chosen first, so the list sent with the subscriber is the one for that
		// language.
		PlayerPrefs.SetString("jezik", "Arapski");
		int pre = Server.Pretplatnici.Count;
		// A valid send adds exactly one subscriber carrying name, email, game and list, saves
		// subscribed, and closes the form back to CeloKuche.
		Izvrsi("ekran 7", "upisi NameField Ana Petrovic", "upisi EmailField ana@example.com", "klik SendDugme", "cekaj 0.1");
		Assert.Equal(pre + 1, Server.Pretplatnici.Count);
		var pretplatnik = Server.Pretplatnici.Last();
		Assert.Equal("Ana Petrovic", pretplatnik["name"]);
		Assert.Equal("ana@example.com", pretplatnik["email"]);
		Assert.Equal("MyTalkingDog", pretplatnik["Igrica"]);
		Assert.Equal("YOUR_ARABIC_LIST_ID", pretplatnik["list"]);
		Assert.Equal("aaa", PlayerPrefs.GetString("subscribed"));
		Assert.True(Vidi("CeloKuche"));
		Assert.False(Vidi("EmailSubscription"));
	}

	/// <summary>
	/// An empty or digits-only name fails the name check. A digits-only local part, a domain with
	/// no dot, or a digit in the ending fails the email check. In every case nothing reaches the
	/// server and the form stays open.
	/// </summary>
	[Theory]
	[InlineData("", "ana@example.com", true, false)]
	[InlineData("12345", "ana@example.com", true, false)]
	[InlineData("Ana", "12345@example.com", false, true)]
	[InlineData("Ana", "ana@example", false, true)]
	[InlineData("Ana", "ana@example.c0m", false, true)]
	public void LoseImeIliEmailPokazujuGreskuINistaSeNeSalje (string ime, string email, bool greskaImena, bool greskaEmaila) {
		int pre = Server.Pretplatnici.Count;
		Izvrsi("ekran 7", "upisi NameField " + ime, "upisi EmailField " + email, "klik SendDugme", "cekaj 0.1");
		Assert.Equal(greskaImena, Vidi("ErrorName"));
		Assert.Equal(greskaEmaila, Vidi("ErrorEmail"));
		Assert.Equal(pre, Server.Pretplatnici.Count);
		Assert.True(Vidi("EmailSubscription"));
	}

	[Fact]
	public void PosleImenaFokusPrelaziNaEmailIFormaJeGorePosleEmailaSeVracaDole () {
		// Ending the name edit moves focus to EmailField and lifts the form to 2.9 with the intro
		// hidden; ending the email edit brings it back to −1.58 after 1 s.
		Izvrsi("ekran 7", "upisi NameField Ana");
		Assert.True(Nadji("EmailField").GetComponent<InputField>().isFocused);
		Assert.Equal(2.9f, Nadji("Forma").transform.localPosition.y);
		Assert.False(Vidi("IntroTekst"));
		Izvrsi("upisi EmailField ana@example.com", "cekaj 1");
		Assert.Equal(-1.58f, Nadji("Forma").transform.localPosition.y);
		Assert.True(Vidi("IntroTekst"));
	}

	[Fact]
	public void NeuspeloSlanjeVracaPolja () {
		Izvrsi("ekran 7");
		// Pointing the form at a port where nothing answers makes the send fail: both fields are
		// enabled again, the loader is hidden, nothing is saved and the form stays open.
		Nadji("EmailSubscription").GetComponent<EmailSubscription>().adresaServera = "http://127.0.0.1:1/subscribe";
		Izvrsi("upisi NameField Ana", "upisi EmailField ana@example.com", "klik SendDugme", "cekaj 0.1");
		Assert.True(Nadji("NameField").GetComponent<InputField>().enabled);
		Assert.True(Nadji("EmailField").GetComponent<InputField>().enabled);
		Assert.False(Vidi("Loader"));
		Assert.False(PlayerPrefs.HasKey("subscribed"));
		Assert.True(Vidi("EmailSubscription"));
	}

	[Fact]
	public void EkranPrijavePokazujeTekstoveIzabranogJezika () {
		// With no jezik pref the texts come out in English in the plain font, and the thank-you
		// line is scaled to 0.8.
		Izvrsi("ekran 7");
		Assert.Equal("Newsletter", Tekst("SubscribeTekst0"));
		Assert.Equal("Subscribe to our newsletter", Tekst("SubscribeTekst1"));
		Assert.Equal("Thank you!", Tekst("SubscribeTekst8"));
		Assert.Equal(0.8f, Nadji("SubscribeTekst8").transform.localScale.x);
		Assert.Equal("Your name", Nadji("NameFieldPlaceholder").GetComponent<Text>().text);
		Assert.Equal("Your email", Nadji("EmailFieldPlaceholder").GetComponent<Text>().text);
		Assert.Equal("ObicanFont", Nadji("SubscribeTekst0").GetComponent<TextMesh>().font.name);
	}

	[Fact]
	public void TajlandskiDobijaSvojFontAArapskiSpojenaSlova () {
		// Thai switches both the text font and the material to TajlandskiFont. Arabic keeps the
		// plain font; it is reached by going to screen 3 and back so that the texts are set again.
		PlayerPrefs.SetString("jezik", "Tajlandski");
		Izvrsi("ekran 7");
		Assert.Equal("\u0E08\u0E14\u0E2B\u0E21\u0E32\u0E22\u0E02\u0E48\u0E32\u0E27", Tekst("SubscribeTekst0"));
		Assert.Equal("TajlandskiFont", Nadji("SubscribeTekst0").GetComponent<TextMesh>().font.name);
		Assert.Equal("TajlandskiFont", Materijal("SubscribeTekst5").name);
		PlayerPrefs.SetString("jezik", "Arapski");
		Izvrsi("ekran 3", "ekran 7");
		Assert.Equal("\uFE93\uFEAE\uFEB8\uFEE8\uFEDF\uFE8D", Tekst("SubscribeTekst0").Split(' ')[1]);
		Assert.Equal("ObicanFont", Nadji("SubscribeTekst0").GetComponent<TextMesh>().font.name);
		Assert.Equal("\uFEDA\uFEE4\uFEB3\uFE8D", Nadji("NameFieldPlaceholder").GetComponent<Text>().text);
	}
}
