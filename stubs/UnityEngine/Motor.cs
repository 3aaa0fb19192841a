// Stands in for the Unity engine (UnityEngine): the frame loop that the host runs, Time, Input and
// coroutines. Not Unity's code: a plain stand-in. The host sets Input for each frame and calls
// Motor.Kadar to run one frame of a given length.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Motor
	{
		internal static List<GameObject> Objekti = new List<GameObject>();
		internal static List<MonoBehaviour> Skripte = new List<MonoBehaviour>();
		internal static List<Object> ZaUnistenje = new List<Object>();
		internal static int BrojKadra;

		// One frame: Start where due, Update, the coroutines that are due, then the destroyed objects go.
		public static void Kadar(float trajanje)
		{
			BrojKadra++;
			Time.deltaTime = trajanje * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += trajanje;
			List<MonoBehaviour> skripte = Skripte.ToList();
			foreach (MonoBehaviour skripta in skripte)
			{
				if (skripta.ukljucen && skripta.enabled && !skripta.zapocet)
				{
					skripta.zapocet = true;
					Pozovi(skripta, "Start", null);
				}
			}
			foreach (MonoBehaviour skripta in skripte)
				if (skripta.ukljucen && skripta.enabled && skripta.zapocet) Pozovi(skripta, "Update", null);
			foreach (MonoBehaviour skripta in skripte)
			{
				foreach (Korutina korutina in skripta.korutine.ToList())
				{
					if (skripta.korutine.Contains(korutina) && korutina.Spremna() && !korutina.Korak())
						skripta.korutine.Remove(korutina);
				}
			}
			foreach (Object o in ZaUnistenje.ToList()) Unisti(o as GameObject);
			ZaUnistenje.Clear();
			Input.bioDrzan = Input.MisDrzi;
			Input.PustenTaster = null;
		}

		// OnApplicationPause(pauzirano) on every running behaviour.
		public static void Pauza(bool pauzirano)
		{
			foreach (MonoBehaviour skripta in Skripte.ToList())
				if (skripta.ukljucen) Pozovi(skripta, "OnApplicationPause", pauzirano);
		}

		internal static MethodInfo Metod(MonoBehaviour skripta, string ime)
		{
			for (System.Type tip = skripta.GetType(); tip != typeof(MonoBehaviour); tip = tip.BaseType)
			{
				MethodInfo metod = tip.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == ime);
				if (metod != null) return metod;
			}
			return null;
		}

		// Calls the method of that name, whatever its access; false when the behaviour has none.
		internal static bool Pozovi(MonoBehaviour skripta, string ime, object vrednost)
		{
			MethodInfo metod = Metod(skripta, ime);
			if (metod == null) return false;
			try
			{
				metod.Invoke(metod.IsStatic ? null : skripta, metod.GetParameters().Length == 0 ? null : new[] { vrednost });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		internal static void Ukljuci(GameObject objekat)
		{
			foreach (MonoBehaviour skripta in objekat.komponente.OfType<MonoBehaviour>().ToList())
				if (objekat.activeInHierarchy) skripta.Ukljuci();
			foreach (Transform dete in objekat.transform.deca.ToList())
				if (dete.gameObject.activeSelf && objekat.activeInHierarchy) Ukljuci(dete.gameObject);
		}

		internal static void Iskljuci(GameObject objekat)
		{
			foreach (MonoBehaviour skripta in objekat.komponente.OfType<MonoBehaviour>().ToList())
				skripta.Iskljuci();
			foreach (Transform dete in objekat.transform.deca.ToList())
				if (dete.gameObject.activeSelf) Iskljuci(dete.gameObject);
		}

		static void Unisti(GameObject objekat)
		{
			if (!objekat) return;
			if (objekat.activeInHierarchy) Iskljuci(objekat);
			objekat.transform.parent = null;
			Izbrisi(objekat);
		}

		static void Izbrisi(GameObject objekat)
		{
			objekat.unisten = true;
			Objekti.Remove(objekat);
			Skripte.RemoveAll(s => ReferenceEquals(s.gameObject, objekat));
			foreach (Transform dete in objekat.transform.deca) Izbrisi(dete.gameObject);
		}
	}

	internal class Korutina
	{
		internal IEnumerator rutina;
		internal string ime;
		int kadar;
		float budjenje;

		// Goes on in a later frame: after `yield return null` at once, after WaitForSeconds once that much
		// scaled time has passed. A WWW has its answer when it is made, so it goes on in the next frame.
		internal bool Spremna()
		{
			return Motor.BrojKadra > kadar && Time.time >= budjenje;
		}

		internal bool Korak()
		{
			if (!rutina.MoveNext()) return false;
			kadar = Motor.BrojKadra;
			WaitForSeconds cekanje = rutina.Current as WaitForSeconds;
			budjenje = cekanje == null ? 0f : Time.time + cekanje.sekunde;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal float sekunde;

		public WaitForSeconds(float seconds)
		{
			sekunde = seconds;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float realtimeSinceStartup;
		public static float timeScale = 1f;
	}

	public enum KeyCode { Escape }

	// The host sets the pointer, whether the button is held, and a key released, for each frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool MisDrzi;
		public static KeyCode? PustenTaster;
		internal static bool bioDrzan;

		public static bool GetMouseButtonDown(int button)
		{
			return MisDrzi && !bioDrzan;
		}

		public static bool GetMouseButton(int button)
		{
			return MisDrzi;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return !MisDrzi && bioDrzan;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return PustenTaster == key;
		}
	}
}
