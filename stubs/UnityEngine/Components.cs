// Stand-in for the Unity engine: renderers, sound, animation clocks, colliders, the camera and rays (no device, nothing drawn).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material
	{
		public Texture mainTexture;
		public Vector2 textureOffset;

		public void SetTextureOffset(string propertyName, Vector2 offset) { textureOffset = offset; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Copy()
		{
			Renderer r = (Renderer)base.Copy();
			r.material = new Material { mainTexture = material.mainTexture, textureOffset = material.textureOffset };
			return r;
		}
	}

	public class AudioClip : Object { }

	// No audio device: what would sound is printed.
	public class AudioSource : Behaviour
	{
		public bool loop;
		public float volume = 1;
		public bool isPlaying;

		public void Play() { System.Console.WriteLine("play " + gameObject.name); isPlaying = true; }
		public void Stop() { if (isPlaying) System.Console.WriteLine("stop " + gameObject.name); isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { System.Console.WriteLine("sound " + clip.name); }
	}

	public class AnimationState
	{
		public float speed = 1, length, time, rise;
		public bool playing;
	}

	// A clock per clip: it tells whether the clip still plays, and a clip with a rise moves its object up by it over its length.
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();

		public void AddClip(string name, float length, float rise = 0) { clips[name] = new AnimationState { length = length, rise = rise }; }
		public AnimationState this[string name] { get { return clips[name]; } }
		public bool IsPlaying(string name) { return clips[name].playing; }
		public void Play(string name)
		{
			foreach (AnimationState s in clips.Values) s.playing = false;
			clips[name].time = 0;
			clips[name].playing = true;
		}
		public void Rewind(string name) { clips[name].time = 0; }

		internal void Tick()
		{
			foreach (AnimationState s in clips.Values.Where(s => s.playing))
			{
				float step = System.Math.Min(Time.deltaTime * s.speed, s.length - s.time);
				s.time += step;
				transform.position = transform.position + new Vector3(0, s.rise * step / s.length, 0);
				if (s.time >= s.length) s.playing = false;
			}
		}

		internal override Component Copy()
		{
			Animation a = (Animation)base.Copy();
			a.clips = clips.ToDictionary(c => c.Key, c => new AnimationState { speed = c.Value.speed, length = c.Value.length, rise = c.Value.rise });
			return a;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	// A box of the given size centred on its object, tested in x and y.
	public class Collider : Component
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Contains(float x, float y)
		{
			Vector3 p = transform.position;
			return System.Math.Abs(x - p.x) < size.x / 2 && System.Math.Abs(y - p.y) < size.y / 2;
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return System.Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && System.Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return (Camera)FindObjectOfType(typeof(Camera)); } }

		// A ray from the camera's x + p.x, y + p.y straight ahead.
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Ray { origin = new Vector3(c.x + p.x, c.y + p.y, c.z) };
		}
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The active collider under the ray's point nearest the camera in z, within the distance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit
			{
				collider = Engine.Colliders(Engine.objects).Where(c => c.Contains(ray.origin.x, ray.origin.y))
					.Select(c => new { c, d = c.transform.position.z - ray.origin.z })
					.Where(h => h.d >= 0 && h.d <= distance).OrderBy(h => h.d).Select(h => h.c).FirstOrDefault()
			};
			return hitInfo.collider != null;
		}
	}
}
