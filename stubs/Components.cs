// Stand-in for the Unity 4 engine's built-in components and assets (UnityEngine), with only the
// members that the scripts and their tests call. There is no physics simulation, rendering or sound:
// a force changes the velocity, a clip played is kept in Host.Clips, textures are blank placeholders.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		/// <summary>
		/// Here the velocity changes at once, by force / mass times 0.02; Unity applies a force at
		/// its next physics step.
		/// </summary>
		public void AddForce(Vector3 force) => velocity += force / mass * Time.fixedDeltaTime;
		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
	}

	public class Collider : Component
	{
		public bool isTrigger;
		/// <summary>
		/// The box ignores the rotation here, unlike Unity's world bounds, which enclose the
		/// rotated collider.
		/// </summary>
		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(this is BoxCollider box ? box.size : Vector3.one, transform.localScale));
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class CharacterController : Collider
	{
		/// <summary>
		/// Moves with no collision check, unlike Unity's CharacterController.
		/// </summary>
		public void Move(Vector3 motion) => transform.position += motion;
	}

	public class Collision
	{
		public Collider collider;
	}

	public class Material : Object
	{
		Dictionary<string, object> properties = new Dictionary<string, object>();
		public void SetColor(string propertyName, Color color) => properties[propertyName] = color;
		public Color GetColor(string propertyName) => (Color)properties[propertyName];
		public void SetTexture(string propertyName, Texture texture) => properties[propertyName] = texture;
		public Texture GetTexture(string propertyName) => (Texture)properties[propertyName];

		protected internal override Object Clone()
		{
			var copy = (Material)base.Clone();
			copy.properties = new Dictionary<string, object>(properties);
			return copy;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		/// <summary>
		/// Returns the shared material itself; Unity gives the renderer its own copy on first read.
		/// </summary>
		public Material material { get => sharedMaterial; set => sharedMaterial = value; }
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];
		public Color[] colors = new Color[0];
		public Vector2[] uv = new Vector2[0];

		public void Clear()
		{
			vertices = new Vector3[0];
			triangles = new int[0];
			colors = new Color[0];
			uv = new Vector2[0];
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
		public float range = 10;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (var go in Host.objects)
				{
					var camera = go.camera;
					if (go.tag == "MainCamera" && camera && camera.enabled) return camera;
				}
				return null;
			}
		}

		// Nothing is drawn: the cubemap only counts the renders made into it.
		public bool RenderToCubemap(Cubemap cubemap, int faceMask)
		{
			cubemap.renders++;
			return true;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => Host.Clips.Add(clip);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Host.Clips.Add(clip);
	}

	public class Animation : Behaviour
	{
		string playing;
		public void CrossFade(string animation) => playing = animation;
		public bool IsPlaying(string animation) => playing == animation;
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement
	{
		public Texture texture;
	}

	public class GUIText : GUIElement
	{
		public string text = "";
	}

	public enum TextureFormat { ARGB32 }

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Color[] GetPixels() => new Color[width * height];
	}

	public class Cubemap : Texture
	{
		public int renders;
		public Cubemap(int size, TextureFormat format, bool mipmap) { width = height = size; }
	}

	public class MovieTexture : Texture { }
}
