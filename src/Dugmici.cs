using UnityEngine;

public class Dugmici : MonoBehaviour {

	public Transform EnergijaKupatila; // puna kad je macka okupana, prazna kad nije

	void IzracnajEnergijuKupatila () {
		EnergijaKupatila.localScale = new Vector3(KontrolaMacke.DaLiJeOkupana ? 1f : 0f, 1f, 1f);
	}

	void KupatiloUgasheno () {
		IzracnajEnergijuKupatila();
	}
}
