// Stand-in for the Unity engine's input, physics rays and camera: input is what player/ sets for
// the next frame; colliders are axis-aligned boxes; the camera is a 60-degree perspective.
using System;
using System.Collections.Generic;
using SN = System.Numerics;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape,
		Space,
		UpArrow,
		DownArrow
	}
	
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary
	}
	
	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}
	
	public static class Input
	{
		/// <summary>Set by player/: keys down, the wheel and the touches of the next frame.</summary>
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static float scrollWheel;
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool leftButton;
		
		public static int touchCount => touches.Length;
		
		public static Touch GetTouch(int index) => touches[index];
		
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		
		public static bool GetKeyDown(string name) => Enum.TryParse(name, true, out KeyCode key) && GetKeyDown(key);
		
		public static bool GetMouseButton(int button) => button == 0 && leftButton;
		
		public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? scrollWheel : 0;
		
		internal static void NextFrame()
		{
			keysDown.Clear();
			scrollWheel = 0;
			touches = new Touch[0];
		}
	}
	
	public static class iPhoneInput
	{
		/// <summary>A device lying flat.</summary>
		public static Vector3 acceleration = new Vector3(0, 0, -1);
	}
	
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		
		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = new Vector3(SN.Vector3.Normalize(direction.N));
		}
	}
	
	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}
	
	public class Collider : Component
	{
	}
	
	/// <summary>An axis-aligned box of that size around its object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}
	
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		
		/// <summary>
		/// The nearest box that the ray enters within maxDistance; a box that it starts inside is
		/// not hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			SN.Vector3 start = origin.N, way = SN.Vector3.Normalize(direction.N);
			foreach (GameObject obj in Engine.objects)
			{
				BoxCollider box = obj.GetComponent<BoxCollider>();
				if (box == null || !obj.activeSelf)
					continue;
				SN.Vector3 low = obj.transform.position.N - box.size.N / 2, high = low + box.size.N;
				float near = 0, far = maxDistance;
				bool inside = true;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					inside &= start[i] > low[i] && start[i] < high[i];
					if (way[i] == 0)
					{
						if (start[i] < low[i] || start[i] > high[i])
							far = -1;
						continue;
					}
					float t1 = (low[i] - start[i]) / way[i], t2 = (high[i] - start[i]) / way[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && !inside)
				{
					hitInfo = new RaycastHit { collider = box, point = new Vector3(start + way * near) };
					maxDistance = near;
				}
			}
			return hitInfo.collider != null;
		}
	}
	
	public class Camera : Component
	{
		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main => Engine.objects.Find(obj => obj.activeSelf && obj.tag == "MainCamera" && obj.GetComponent<Camera>() != null)?.GetComponent<Camera>();
		
		public Ray ScreenPointToRay(Vector3 pos)
		{
			float half = Screen.height / 2f, slope = MathF.Tan(30 * Mathf.Deg2Rad);
			return new Ray(transform.position, transform.rotation * new Vector3((pos.x - Screen.width / 2f) / half * slope, (pos.y - half) / half * slope, 1));
		}
	}
	
	public static class Screen
	{
		public static int width => 800;
		
		public static int height => 480;
	}
}
