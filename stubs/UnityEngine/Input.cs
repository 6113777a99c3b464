// A stand-in of the Unity engine, not the engine: one frame's pointer and key, and the raycast that
// finds the collider box under the pointer. Pixels count from the top left.
using System;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool up;
		internal static KeyCode key;

		public static int touchCount
		{
			get { return 0; }
		}

		public static bool GetKey(KeyCode key)
		{
			return key == Input.key;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && up;
		}

		public static Touch GetTouch(int index)
		{
			throw new ArgumentException("Index out of bounds.");
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public struct Touch
	{
		public TouchPhase phase;
	}

	public enum TouchPhase
	{
		Began
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public class Camera
	{
		public static Camera main = new Camera();

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = position };
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			foreach (var o in Engine.objects)
			{
				var c = o.GetComponent<Collider>();
				if (c != null && c.box.Contains(ray.origin))
				{
					hitInfo.transform = o.transform;
					return true;
				}
			}
			return false;
		}
	}
}
