// Stands in for the Unity engine (UnityEngine): objects, components and the scene's hierarchy,
// only as far as the game's scripts and primer use them. Not Unity's code: a plain stand-in.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool unisten;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o)
		{
			return !(o is null) && !o.unisten;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// Takes effect at the end of the frame, as in Unity.
		public static void Destroy(Object o)
		{
			// Only GameObjects go at frame end, because Motor.Kadar casts each entry with as
			// GameObject. A Component passed here is never removed, while Unity destroys the
			// component.
			Motor.ZaUnistenje.Add(o);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The cast throws for a Component original, where Unity clones that component's
			// GameObject and returns the copied component.
			GameObject kopija = ((GameObject)original).Kopiraj(null);
			kopija.name = original.name + "(Clone)";
			kopija.transform.position = position;
			kopija.transform.rotation = rotation;
			if (kopija.activeInHierarchy) Motor.Ukljuci(kopija);
			return kopija;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		internal List<Component> komponente = new List<Component>();
		bool aktivan = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Dodaj(transform);
			Motor.Objekti.Add(this);
		}

		public bool activeSelf { get { return aktivan; } }

		public bool activeInHierarchy
		{
			get { return aktivan && !unisten && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// Turning on runs Awake (the first time) and OnEnable down the hierarchy; turning off runs OnDisable.
		public void SetActive(bool value)
		{
			if (aktivan == value) return;
			bool bio = activeInHierarchy;
			aktivan = value;
			if (!bio && activeInHierarchy) Motor.Ukljuci(this);
			else if (bio && !value) Motor.Iskljuci(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T komponenta = new T();
			Dodaj(komponenta);
			if (komponenta is MonoBehaviour skripta && activeInHierarchy) skripta.Ukljuci();
			return komponenta;
		}

		void Dodaj(Component komponenta)
		{
			komponenta.gameObject = this;
			komponente.Add(komponenta);
			if (komponenta is MonoBehaviour skripta) Motor.Skripte.Add(skripta);
		}

		public T GetComponent<T>()
		{
			return komponente.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			// Matches the whole name only, while Unity also takes a path such as A/B.
			return Motor.Objekti.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag gives an empty array here, unlike Unity, which throws.
			return Motor.Objekti.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool primljeno = false;
			foreach (MonoBehaviour skripta in komponente.OfType<MonoBehaviour>().ToList())
				primljeno |= Motor.Pozovi(skripta, methodName, value);
			if (!primljeno && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// A copy with copies of the components and children (what Instantiate makes).
		internal GameObject Kopiraj(Transform roditelj)
		{
			GameObject kopija = new GameObject(name) { tag = tag, aktivan = aktivan };
			kopija.transform.parent = roditelj;
			kopija.transform.localPosition = transform.localPosition;
			kopija.transform.rotation = transform.rotation;
			kopija.transform.localScale = transform.localScale;
			foreach (Component komponenta in komponente)
				if (!(komponenta is Transform)) kopija.Dodaj(komponenta.Kopija());
			foreach (Transform dete in transform.deca)
				dete.gameObject.Kopiraj(kopija.transform);
			return kopija;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Kopija()
		{
			// A shallow copy: reference fields such as lists stay shared with the original, while
			// Unity's Instantiate gives the copy its own serialized values.
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour
	{
		internal bool probudjen, ukljucen, zapocet;
		internal List<Korutina> korutine = new List<Korutina>();

		internal void Ukljuci()
		{
			if (!probudjen)
			{
				probudjen = true;
				Motor.Pozovi(this, "Awake", null);
			}
			if (!ukljucen && gameObject.activeInHierarchy)
			{
				ukljucen = true;
				Motor.Pozovi(this, "OnEnable", null);
			}
		}

		internal void Iskljuci()
		{
			korutine.Clear();
			if (ukljucen)
			{
				ukljucen = false;
				Motor.Pozovi(this, "OnDisable", null);
			}
		}

		internal override Component Kopija()
		{
			MonoBehaviour kopija = (MonoBehaviour)base.Kopija();
			kopija.probudjen = kopija.ukljucen = kopija.zapocet = false;
			kopija.korutine = new List<Korutina>();
			return kopija;
		}

		// Runs at once up to the first yield, then goes on in the frames after.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Zapocni(routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return Zapocni((IEnumerator)Motor.Metod(this, methodName).Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			korutine.RemoveAll(k => k.ime == methodName);
		}

		Coroutine Zapocni(IEnumerator rutina, string ime)
		{
			Korutina korutina = new Korutina { rutina = rutina, ime = ime };
			korutine.Add(korutina);
			if (!korutina.Korak()) korutine.Remove(korutina);
			return new Coroutine();
		}
	}

	public class Transform : Component
	{
		Transform roditelj;
		internal List<Transform> deca = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		// Setting the parent keeps the world position, as in Unity.
		public Transform parent
		{
			get { return roditelj; }
			set
			{
				Vector3 pozicija = position;
				if (roditelj != null) roditelj.deca.Remove(this);
				roditelj = value;
				if (value != null) value.deca.Add(this);
				position = pozicija;
			}
		}

		// A child sits at its parent's position plus its local position (no parent rotation or scale here).
		public Vector3 position
		{
			get { return roditelj == null ? localPosition : roditelj.position + localPosition; }
			set { localPosition = roditelj == null ? value : value - roditelj.position; }
		}

		public Transform GetChild(int index)
		{
			return deca[index];
		}

		public void Translate(float x, float y, float z)
		{
			// Moves along the world axes and ignores rotation, while Unity's Translate(x, y, z)
			// moves in the object's own space by default.
			position = position + new Vector3(x, y, z);
		}
	}
}
