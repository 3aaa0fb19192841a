/*
 * Reports achievement Achievementi[koji] to Social as fully done (100) and logs whether the report
 * succeeded.
 */
using UnityEngine;

public class GooglePlay : MonoBehaviour {

	public string[] Achievementi; // 0 TicTac, 1 Jump, 2 Spikes, 3 Flappy, 4 Food

	void OtkljucajAch (int koji) {
		Social.ReportProgress(Achievementi[koji], 100, (bool uspeh) => {
			Debug.Log("Achievement " + Achievementi[koji] + " otkljucan: " + uspeh);
		});
	}
}
