// Stands in for the Unity engine (UnityEngine): the console, the application, Play Games' Social,
// PlayerPrefs, Resources and WWW, as far as the game's scripts use them. Not Unity's code: a plain
// stand-in. PlayerPrefs are kept in memory and in a file that the host names; Resources reads the
// Resources folder beside the build; WWW makes a real HTTP request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("GRESKA: " + message);
		}
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static List<string> OtvoreneAdrese = new List<string>();

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static void OpenURL(string url)
		{
			OtvoreneAdrese.Add(url);
			Debug.Log("OpenURL " + url);
		}
	}

	// Stands in for the Play Games service: each report is kept and answered with success.
	public static class Social
	{
		public static List<KeyValuePair<string, double>> Izvestaji = new List<KeyValuePair<string, double>>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Izvestaji.Add(new KeyValuePair<string, double>(achievementID, progress));
			Debug.Log("Social.ReportProgress " + achievementID + " " + progress.ToString(CultureInfo.InvariantCulture));
			callback(true);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> vrednosti = new Dictionary<string, object>();
		static string datoteka;

		public static int GetInt(string key, int defaultValue = 0)
		{
			return vrednosti.TryGetValue(key, out object v) && v is int broj ? broj : defaultValue;
		}

		public static void SetInt(string key, int value) { vrednosti[key] = value; }

		public static string GetString(string key, string defaultValue = "")
		{
			return vrednosti.TryGetValue(key, out object v) && v is string tekst ? tekst : defaultValue;
		}

		public static void SetString(string key, string value) { vrednosti[key] = value; }
		public static bool HasKey(string key) { return vrednosti.ContainsKey(key); }
		public static void DeleteAll() { vrednosti.Clear(); }

		public static IEnumerable<string> Sve()
		{
			return vrednosti.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + (p.Value is int ? " i " : " s ") + p.Value);
		}

		// One line a key: "kljuc i 5" for a number, "kljuc s tekst" for a string.
		public static void Ucitaj(string putanja)
		{
			datoteka = putanja;
			if (!File.Exists(putanja)) return;
			foreach (string red in File.ReadAllLines(putanja))
			{
				string[] delovi = red.Split(' ', 3);
				if (delovi.Length < 3) continue;
				if (delovi[1] == "i") vrednosti[delovi[0]] = int.Parse(delovi[2]);
				else vrednosti[delovi[0]] = delovi[2];
			}
		}

		public static void Save()
		{
			if (datoteka != null) File.WriteAllLines(datoteka, Sve());
		}
	}

	public class TextAsset : Object
	{
		public string text;

		public TextAsset(string text)
		{
			this.text = text;
		}

		public override string ToString()
		{
			return text;
		}
	}

	public static class Resources
	{
		// A .png gives a Texture2D (or a Sprite), an .xml or .txt a TextAsset, named like the file; null when none is there.
		public static T Load<T>(string path) where T : Object
		{
			string putanja = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string ime = Path.GetFileName(path);
			Object nadjen = null;
			if (File.Exists(putanja + ".png"))
			{
				Texture2D tekstura = new Texture2D(2, 2) { name = ime };
				tekstura.LoadImage(File.ReadAllBytes(putanja + ".png"));
				nadjen = typeof(T) == typeof(Sprite) ? Sprite.Create(tekstura, new Rect(), new Vector2()) : tekstura;
			}
			else if (File.Exists(putanja + ".xml")) nadjen = new TextAsset(File.ReadAllText(putanja + ".xml")) { name = ime };
			else if (File.Exists(putanja + ".txt")) nadjen = new TextAsset(File.ReadAllText(putanja + ".txt")) { name = ime };
			return nadjen as T;
		}

		public static Object Load(string path)
		{
			return Load<Object>(path);
		}

		public static void UnloadUnusedAssets() { }
	}

	public class WWWForm
	{
		List<string> polja = new List<string>();
		public Dictionary<string, string> headers = new Dictionary<string, string>();

		public void AddField(string fieldName, string value)
		{
			polja.Add(Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(value));
		}

		public byte[] data { get { return Encoding.UTF8.GetBytes(string.Join("&", polja)); } }
	}

	// Posts the form when it is made; error is null on a 2xx answer and says the failure otherwise.
	public class WWW
	{
		static HttpClient klijent = new HttpClient(new HttpClientHandler { UseProxy = false });
		public string error;

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			HttpRequestMessage zahtev = new HttpRequestMessage(HttpMethod.Post, url) { Content = new ByteArrayContent(postData) };
			zahtev.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
			foreach (KeyValuePair<string, string> zaglavlje in headers)
				zahtev.Headers.TryAddWithoutValidation(zaglavlje.Key, zaglavlje.Value);
			try
			{
				HttpResponseMessage odgovor = klijent.Send(zahtev);
				if (!odgovor.IsSuccessStatusCode) error = (int)odgovor.StatusCode + " " + odgovor.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}

	public class TouchScreenKeyboard
	{
		public bool active;
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}
}
