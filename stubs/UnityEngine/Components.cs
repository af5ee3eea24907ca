// Stand-in for the Unity engine (UnityEngine.dll): renderers, 2D physics without a simulation, sound,
// animation and particles. Each sound, animation and particle play prints one line.
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	/// <summary>Forces and torques change the velocities at once (mass and inertia 1); nothing moves by itself.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public bool isKinematic;

		public void AddForce(Vector2 force)
		{
			if (!isKinematic)
				velocity = velocity + force * Time.fixedDeltaTime;
		}

		public void AddTorque(float torque)
		{
			if (!isKinematic)
				angularVelocity += torque * Time.fixedDeltaTime;
		}

		public void Sleep()
		{
			velocity = Vector2.zero;
			angularVelocity = 0;
		}
	}

	public class DistanceJoint2D : Behaviour
	{
	}

	public static class Physics2D
	{
		/// <summary>The enabled colliders of active objects on the masked layers whose position lies within radius.</summary>
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
		{
			return Host.Objects.Where(g => g.activeInHierarchy && (layerMask & 1 << g.layer) != 0)
				.SelectMany(g => g.GetComponents<Collider2D>())
				.Where(c => c.enabled && ((Vector2)c.transform.position - point).magnitude <= radius).ToArray();
		}
	}

	public static class LayerMask
	{
		static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		public static int NameToLayer(string layerName)
		{
			return System.Array.IndexOf(builtIn, layerName);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Host.Log("[sound] " + clip.name);
		}

		public void PlayDelayed(float delay)
		{
			Host.Log("[sound] " + clip.name + " in " + delay + " s");
		}

		public void Stop()
		{
			Host.Log("[sound stops] " + clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Host.Log("[sound] " + clip.name);
		}
	}

	public class Animation : Behaviour
	{
		public void Play()
		{
			Host.Log("[animation] " + name);
		}
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
			Host.Log("[particles] " + name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
	}
}
