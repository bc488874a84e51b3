// Stand-in for the Unity engine's built-in components and assets: they hold their values; sound prints the clip's name.
using System;

namespace UnityEngine {
	public class Renderer : Component {
		public Material sharedMaterial;
		public Material material { get { return sharedMaterial ?? (sharedMaterial = new Material()); } set { sharedMaterial = value; } }
	}

	public class SpriteRenderer : Renderer {
	}

	public class Collider : Component {
		public Vector3 size = Vector3.one;
	}

	public class Camera : Component {
		public float nearClipPlane = 0.3f;

		public static Camera main { get { return Object.FindObjectOfType<Camera>(); } }

		/// <summary>
		/// Offsets the camera position by the screen point and casts along its forward, unlike
		/// Unity, which projects pixels through the camera's view.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), transform.forward);
		}
	}

	public class AudioSource : Component {
		public float volume = 1, pitch = 1;

		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Material : Object {
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Texture : Object {
	}

	public class AudioClip : Object {
	}

	public class TextAsset : Object {
		public string text;
	}

	public class WaitForSeconds {
		public WaitForSeconds(float seconds) {
		}
	}

	public class HideInInspector : Attribute {
	}

	public class RequireComponent : Attribute {
		public RequireComponent(Type requiredComponent) {
		}
	}
}
