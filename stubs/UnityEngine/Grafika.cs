// Stands in for the Unity engine (UnityEngine): materials, textures, renderers, text, the camera,
// raycasts, animation, particles and sound, as far as the game's scripts use them. Nothing is drawn or
// played: each keeps what it was told, for the host to read. Not Unity's code: a plain stand-in.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public enum TextureFormat { ARGB32 }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height, TextureFormat format = TextureFormat.ARGB32, bool mipChain = false)
		{
			this.width = width;
			this.height = height;
		}

		// Reads the size from the PNG header.
		public bool LoadImage(byte[] data)
		{
			// Unlike Unity, no pixels are decoded and the data is not checked: any 24 or more
			// bytes give true, with width and height read big-endian from bytes 16–23.
			if (data.Length < 24) return false;
			width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
			height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			return true;
		}
	}

	public class Sprite : Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			// Rect and pivot are ignored and only the texture's name is kept, unlike Unity's
			// Sprite.
			return new Sprite { name = texture.name };
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);
		public Color color = Color.white;
		public Dictionary<string, float> Vrednosti = new Dictionary<string, float>();

		public void SetFloat(string name, float value)
		{
			Vrednosti[name] = value;
		}

		public float GetFloat(string name)
		{
			return Vrednosti.TryGetValue(name, out float vrednost) ? vrednost : 0f;
		}
	}

	public class Font : Object { }

	public class Renderer : Component
	{
		public Material material;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Font font;
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	// An orthographic camera looking along +z: a screen pixel maps to a world point and back in a straight line.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float pixelWidth = 1000f, pixelHeight = 1000f;

		public static Camera main
		{
			get
			{
				GameObject kamera = GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault();
				return kamera ? kamera.GetComponent<Camera>() : null;
			}
		}

		float PikselaPoJedinici { get { return pixelHeight / (2f * orthographicSize); } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 kamera = transform.position;
			return new Vector3(kamera.x + (position.x - pixelWidth / 2f) / PikselaPoJedinici,
				kamera.y + (position.y - pixelHeight / 2f) / PikselaPoJedinici, kamera.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 kamera = transform.position;
			return new Vector3((position.x - kamera.x) * PikselaPoJedinici + pixelWidth / 2f,
				(position.y - kamera.y) * PikselaPoJedinici + pixelHeight / 2f, position.z - kamera.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 tacka = ScreenToWorldPoint(position);
			return new Ray(new Vector3(tacka.x, tacka.y, transform.position.z), Vector3.forward);
		}
	}

	public static class Physics
	{
		// The nearest active object with a BoxCollider that the ray (along +z) meets within the distance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			// Unlike Unity, this ignores ray.direction and layers and counts only BoxColliders. It
			// also still hits a box the ray starts inside, at a negative distance.
			hitInfo = new RaycastHit();
			float najbliza = float.MaxValue;
			foreach (GameObject objekat in Motor.Objekti)
			{
				BoxCollider kutija = objekat.GetComponent<BoxCollider>();
				if (!kutija || !objekat.activeInHierarchy) continue;
				Vector3 centar = objekat.transform.position + kutija.center;
				Vector3 pola = kutija.size * 0.5f;
				float daljina = centar.z - pola.z - ray.origin.z;
				if (System.Math.Abs(ray.origin.x - centar.x) > pola.x || System.Math.Abs(ray.origin.y - centar.y) > pola.y) continue;
				if (centar.z + pola.z < ray.origin.z || daljina > maxDistance || daljina >= najbliza) continue;
				najbliza = daljina;
				hitInfo.transform = objekat.transform;
			}
			return hitInfo.transform;
		}
	}

	public class Animator : Behaviour
	{
		public Dictionary<string, object> Parametri = new Dictionary<string, object>();

		public void SetBool(string name, bool value) { Parametri[name] = value; }
		public bool GetBool(string name) { return Parametri.TryGetValue(name, out object v) && (bool)v; }
		public void SetInteger(string name, int value) { Parametri[name] = value; }
		public int GetInteger(string name) { return Parametri.TryGetValue(name, out object v) ? (int)v : 0; }
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> stanja = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!stanja.ContainsKey(name)) stanja[name] = new AnimationState();
				return stanja[name];
			}
		}

		public bool Play(string animation)
		{
			// Always gives true and plays nothing, whereas Unity returns false when the clip
			// cannot be played.
			return true;
		}

		public void Stop(string name) { }
	}

	public class ParticleSystem : Component
	{
		public int maxParticles = 1000;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		public AudioClip PustenJednom;

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { PustenJednom = clip; }
	}
}
