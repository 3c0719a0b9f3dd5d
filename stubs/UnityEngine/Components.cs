// Stand-in for the Unity engine (not Unity itself): the rendering, audio and 2D physics components
// the game scripts touch. Nothing is drawn; renderers keep their values and take part in visibility.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	public class Material : Object { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingLayerID;
	}
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
	public class MeshRenderer : Renderer { }
	public class ParticleRenderer : Renderer { public float lengthScale; }
	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}
	public class ParticleEmitter : Component { public float minEnergy, maxEnergy; }
	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Color color = Color.white;
		public int fontSize;
	}
	public class AudioSource : Behaviour { public bool mute; }

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual float Radius { get { return 0.5f; } }
	}
	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override float Radius { get { return radius; } }
	}
	// Treated as a circle of this radius.
	public class PolygonCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override float Radius { get { return radius; } }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1f, drag;
		public void AddForce(Vector2 force) { velocity += force / mass * Time.fixedDeltaTime; }
	}

	public struct RaycastHit2D
	{
		public Vector2 point;
	}

	public static class Physics2D
	{
		internal static readonly HashSet<int> ignored = new HashSet<int>();
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			int key = Key(layer1, layer2);
			if (ignore) ignored.Add(key); else ignored.Remove(key);
		}
		internal static int Key(int a, int b) { return a < b ? a * 32 + b : b * 32 + a; }

		// The first collider along the ray; a ray that starts inside one hits it at the origin.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D best = new RaycastHit2D();
			float bestT = float.MaxValue;
			Vector2 d = direction.normalized;
			foreach (Collider2D c in Engine.ActiveColliders())
			{
				Vector2 m = origin - (Vector2)c.transform.position;
				float r = Engine.WorldRadius(c), b = Vector2.Dot(m, d), cc = Vector2.Dot(m, m) - r * r;
				if (cc > 0 && b > 0) continue;
				float disc = b * b - cc;
				if (disc < 0) continue;
				float t = cc <= 0 ? 0 : -b - Mathf.Abs((float)System.Math.Sqrt(disc));
				if (t < bestT) { bestT = t; best.point = origin + d * t; }
			}
			return best;
		}
	}
}
