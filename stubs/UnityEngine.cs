// A stand-in for the Unity engine, with only what src/Step.cs calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
	}

	public class Component
	{
		public Transform	transform = new();
		public GameObject	gameObject;

		// An object has every component; a constructor finds none.
		public T GetComponent<T>() where T : new()
		{
			return this.gameObject == null ? default : new T();
		}
	}

	public class MonoBehaviour : Component
	{
		List<IEnumerator>	routines = new();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				this.routines.Add(routine);
			}
		}

		// The engine's clock.
		public void Pass(float seconds)
		{
			foreach (IEnumerator routine in this.routines.ToArray())
			{
				// Only WaitForSeconds yields are handled here, unlike Unity, which also accepts
				// null and other yield instructions.
				WaitForSeconds	wait = (WaitForSeconds)routine.Current;
				wait.seconds -= seconds;
				if (wait.seconds <= 0 && !routine.MoveNext())
				{
					this.routines.Remove(routine);
				}
			}
		}
	}

	public class WaitForSeconds
	{
		public float	seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform
	{
		public Vector3	position;
		public string	tag;
	}

	public struct Vector3
	{
		public float	y;
		public static Vector3	down = new Vector3 { y = -1 };
	}

	public struct RaycastHit
	{
		public Transform	transform;
	}

	public static class Physics
	{
		// One flat floor.
		public static Transform	floor;

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			float	distance = (floor.position.y - origin.y) / direction.y;
			hitInfo = new RaycastHit { transform = distance >= 0 && distance <= maxDistance ? floor : null };
			return hitInfo.transform != null;
		}
	}

	public static class Input
	{
		public static HashSet<string>	held = new();

		public static bool GetButton(string buttonName)
		{
			return held.Contains(buttonName);
		}
	}

	public static class Random
	{
		static System.Random	random = new();

		public static float Range(float min, float max)
		{
			// The max is excluded here, whereas Unity's float Range can also return max.
			return min + (float)random.NextDouble() * (max - min);
		}

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public class CharacterController : Component
	{
		public bool	isGrounded;
	}

	public class AudioClip
	{
		public string	name;
	}

	public class AudioSource : Component
	{
		public float	pitch;
		public float	volume;

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("{0} at pitch {1:0.00}, volume {2:0.00}", clip.name, this.pitch, this.volume);
		}
	}
}
