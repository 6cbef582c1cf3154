// Stand-in for the Unity engine's parts that the scripts use (audio, canvas, art, physics
// bodies and colliders, animator, gizmos, attributes, UnityEngine.UI and UnityEngine.AI): each
// holds the state that the scripts set and read. Nothing is rendered, heard or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool playOnAwake;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Canvas : Behaviour
	{
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Terrain : Behaviour
	{
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezePosition = 14,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class WheelCollider : Collider
	{
	}

	public struct AnimatorStateInfo
	{
		internal string state;

		public bool IsName (string name)
		{
			return state == name;
		}
	}

	// The controller is a table of states, each with its clip's length and the state that its
	// exit-time transition leads to; a state missing from it plays on.
	public class Animator : Behaviour
	{
		public readonly Dictionary<string, KeyValuePair<float, string>> controller = new Dictionary<string, KeyValuePair<float, string>> ();
		string state;
		float stateTime;

		public void Play (string stateName)
		{
			state = stateName;
			stateTime = 0f;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			return new AnimatorStateInfo { state = state };
		}

		void Update ()
		{
			KeyValuePair<float, string> clip;
			stateTime += Time.deltaTime;
			if (state != null && controller.TryGetValue (state, out clip) && stateTime >= clip.Key)
				Play (clip.Value);
		}
	}

	public static class Gizmos
	{
		// Each cube drawn: the matrix and colour it was drawn with, its centre and its size.
		internal static readonly List<Tuple<Matrix4x4, Color, Vector3, Vector3>> cubes = new List<Tuple<Matrix4x4, Color, Vector3, Vector3>> ();
		public static Matrix4x4 matrix;
		public static Color color;

		public static void DrawCube (Vector3 center, Vector3 size)
		{
			cubes.Add (Tuple.Create (matrix, color, center, size));
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float radius, speed, height;
		public int avoidancePriority;
		public Vector3 destination;

		public bool SetDestination (Vector3 target)
		{
			destination = target;
			return true;
		}
	}
}
