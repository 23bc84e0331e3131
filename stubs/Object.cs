// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// MonoBehaviour, Transform): objects live in Engine.Scene, and a destroyed one compares equal to null.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the scene's objects as plain lists: each GameObject joins Engine.Scene when built, its
	/// Transform is added first, components are found by type in list order, and a destroyed object
	/// compares equal to null.
	/// </summary>
	public class Object
	{
		public string name;

		internal bool Destroyed;

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			// Only GameObjects can be destroyed in this stub: a component fails this cast with
			// InvalidCastException, while Unity removes just that component.
			Engine.RequestDestroy((GameObject)obj, t);
		}

		/// <summary>
		/// Copies the original's object and components into the scene; returns the copy's match of
		/// the original (its Transform when a Transform is given).
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in source.Components)
			{
				if (!(component is Transform))
				{
					Component clone = (Component)component.MemberwiseClone();
					clone.gameObject = copy;
					if (clone is MonoBehaviour behaviour)
					{
						behaviour.Started = false;
					}
					copy.Components.Add(clone);
				}
			}
			return original is GameObject ? copy : copy.transform;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.Destroyed;
			bool bNull = b is null || b.Destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public readonly List<Component> Components = new List<Component>();

		/// <summary>
		/// A new object joins the scene, as in Unity; the start takes prefabs out of it again.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Scene.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)Components[0]; }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			Components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in Components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return null;
		}

		public static GameObject Find(string name)
		{
			return Engine.Scene.Find(go => go.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public string tag
		{
			get { return gameObject.tag; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool Started;
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public void Rotate(Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}
}
