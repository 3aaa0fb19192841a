using UnityEngine;

/// <summary>
/// The shower's water: while it runs (its object is on), it washes off the foam under it.
/// </summary>
public class VodaTus : MonoBehaviour {

	public float Sirina = 0.15f; // koliko daleko levo i desno voda pere

	void Update () {
		GameObject[] Penice = GameObject.FindGameObjectsWithTag("penatag");
		for (int i = 0; i < Penice.Length; i++) {
			Vector3 poz = Penice[i].transform.position;
			if (Mathf.Abs(poz.x - transform.position.x) < Sirina && poz.y < transform.position.y) {
				Destroy(Penice[i]);
			}
		}
	}
}
