// Stand-in for Unity's rendering and sound (Renderer, SpriteRenderer, SkinnedMeshRenderer, Material, Texture,
// Sprite, ParticleEmitter, Animation, AudioSource, AudioClip) and the Camera and Screen: they hold their state;
// nothing is drawn or heard. The camera is a plain pinhole on one fixed screen size.
namespace UnityEngine
{
	public class Texture : Object { }

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Material material = new Material();
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;

		public bool Play() { isPlaying = true; return true; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		/// <summary>
		/// Stays playing until Stop, since no clip ever ends here.
		/// </summary>
		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip oneShot) { }
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static int width { get { return 1080; } }

		public static int height { get { return 1920; } }

		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public static Camera main
		{
			get
			{
				// Takes the Camera of the first active tagged object even when that component is
				// disabled; Unity's main needs an enabled camera.
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		float Focal { get { return Screen.height / 2f / System.MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 local = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, Focal);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float scale = local.z == 0 ? 0 : Focal / local.z;
			return new Vector3(Screen.width / 2f + local.x * scale, Screen.height / 2f + local.y * scale, local.z);
		}
	}
}
