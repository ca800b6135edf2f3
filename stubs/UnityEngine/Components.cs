// Stand-in for the Unity engine's built-in components and assets: GUITexture, Rigidbody, Collider,
// AudioSource, Animation, Renderer, and the art (textures, materials, clips, skins) as plain named
// placeholders. No renderer, sound or physics engine stands behind them: sounds and animations are
// reported through the log, and the physics step is Engine's.

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Material : Object { }

	public class AudioClip : Object { }

	public class AnimationClip : Object { }

	public class GUISkin : Object { }

	public class GUIStyle
	{
		public string name;

		public static GUIStyle none => new GUIStyle { name = "none" };

		/// <summary>A style named by a string is the skin's style of that name.</summary>
		public static implicit operator GUIStyle(string name) => new GUIStyle { name = name };
	}

	/// <summary>
	/// A texture drawn on screen. Its position is a fraction of the screen; its rectangle on screen
	/// is x = position.x × Screen.width + pixelInset.x, width = pixelInset.width + localScale.x ×
	/// Screen.width, and likewise y and height (origin bottom-left).
	/// </summary>
	public sealed class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		public Rect GetScreenRect()
		{
			Vector3 position = transform.position, scale = transform.localScale;
			return new Rect(position.x * Screen.width + pixelInset.x, position.y * Screen.height + pixelInset.y,
				pixelInset.width + scale.x * Screen.width, pixelInset.height + scale.y * Screen.height);
		}

		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
	}

	public enum ForceMode { Impulse = 1 }

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public float drag;

		public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force / mass;
	}

	/// <summary>A box about the object's position plus center; a trigger reports what moves into it.</summary>
	public sealed class Collider : Component
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool Contains(Vector3 point)
		{
			Vector3 middle = transform.position + center;
			return System.Math.Abs(point.x - middle.x) <= size.x / 2 && System.Math.Abs(point.y - middle.y) <= size.y / 2
				&& System.Math.Abs(point.z - middle.z) <= size.z / 2;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => Engine.Log("Sound " + clip?.name + " played on " + gameObject.name);
	}

	public sealed class Animation : Behaviour
	{
		string[] clips = new string[0];

		public void AddClip(AnimationClip clip, string newName) => clips = [.. clips, newName];

		public bool Play(string animation)
		{
			bool found = System.Array.IndexOf(clips, animation) >= 0;
			Engine.Log(found ? "Animation " + animation + " played on " + gameObject.name
				: "The animation state " + animation + " could not be played because it couldn't be found!");
			return found;
		}
	}

	public sealed class Renderer : Component
	{
		public Material material;
	}
}
