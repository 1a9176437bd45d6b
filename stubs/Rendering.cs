// Stand-in for Unity's renderer, audio, physics, camera, gizmo and inspector types: plain values
// that the game sets and reads, no drawing, sound or simulation. There is no physics world, so
// Physics.Raycast hits nothing; the host delivers trigger and collision messages by SendMessage.
using System;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static Color ambientLight;
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class Collision
	{
		public Collision (GameObject gameObject) { this.gameObject = gameObject; }
		public GameObject gameObject { get; private set; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			return false;
		}
	}

	public static class Gizmos
	{
		public static Matrix4x4 matrix;
		public static Color color;
		public static void DrawCube (Vector3 center, Vector3 size) { }
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header) { }
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute (float height) { }
	}
}
