using UnityEngine;
using Xunit;

// Arabic text joined and right to left, on 3D text and GUI text.
public class ArapskiTest : TestIgre {

	[Fact]
	public void ArapskiTekstJeSpojenIZdesnaNalevo () {
		string ocekivano = "\u0662\u0660\u0662\u0664 \uFEE2\uFEDF\uFE8E\uFECC\uFEDF\uFE8E\uFE91 \uFE8E\uFE92\uFEA3\uFEAE\uFEE3";
		Assert.Equal(ocekivano, Tekst("Arapski3D"));
		Assert.Equal(ocekivano, Nadji("ArapskiGUI").GetComponent<GUIText>().text);
	}
}
