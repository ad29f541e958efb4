// A stand-in for the game engine, which can't be had here: vectors, boxes for sprites and
// colliders (no drawing), a camera whose screen units are world units, and sound sources that
// write each Play, Stop and volume change into Engine.Log instead of a speaker.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Bounds {
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public bool Intersects(Bounds b) {
			return Math.Abs(center.x - b.center.x) * 2 <= size.x + b.size.x
				&& Math.Abs(center.y - b.center.y) * 2 <= size.y + b.size.y
				&& Math.Abs(center.z - b.center.z) * 2 <= size.z + b.size.z;
		}
	}

	public class Sprite : Object { }

	public class Renderer : Component {
		public Vector3 size = new Vector3(1, 1, 0);
		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Collider2D : Component {
		public Vector3 size = new Vector3(1, 1, 0);
		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public static class Physics2D {
		// The first active collider, in the order of creation, whose box holds the point.
		public static Collider2D OverlapPoint(Vector2 point) {
			foreach (GameObject o in Engine.objects)
				if (o.active && o.GetComponent<Collider2D>() is Collider2D c && c.bounds.Intersects(new Bounds(point, new Vector3())))
					return c;
			return null;
		}
	}

	public class Camera : Component {
		public static Camera main = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop, isPlaying;
		float level = 1;
		public float volume { get { return level; } set { level = value; Engine.Log.Add(gameObject.name + " volume " + value); } }
		public void Play() { isPlaying = true; Engine.Log.Add(gameObject.name + " play"); }
		public void Stop() { isPlaying = false; Engine.Log.Add(gameObject.name + " stop"); }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
}

namespace UnityEngine.EventSystems {
	// Only so that the `using` in StopGamePlay compiles.
	public class EventSystem : MonoBehaviour { }
}
