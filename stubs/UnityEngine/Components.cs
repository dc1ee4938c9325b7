// Stand-in for Unity's built-in components and assets (renderer, colliders, rigidbody, audio,
// animator, UI text, sprites and clips): plain holders of what the scripts set and read.
namespace UnityEngine
{
	/// <summary>
	/// A named placeholder: the art is not in the repo.
	/// </summary>
	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public int sortingOrder;
		public string sortingLayerName = "Default";
		public Color color = Color.white;
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		internal float vy;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		bool dang_chay;

		/// <summary>
		/// A disabled source does not play, as in Unity.
		/// </summary>
		public bool isPlaying { get { return dang_chay && enabled; } }

		public void Play()
		{
			dang_chay = enabled;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Behaviour
	{
		public string state;

		public void Play(string stateName)
		{
			state = stateName;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
