// A stand-in for Unity's engine (UnityEngine), not Unity's code: objects, components and
// transforms, with only the members the game's scripts call. Host.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		static bool Dead(Object o) => o is null || o.destroyed;

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || Dead(a) && Dead(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Copies the original's GameObject with its children and components; a field that points
		/// into the original points into the copy. Returns the copy of the original.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			Host.Build(() =>
			{
				var copy = source.Copy(null, map);
				foreach (var made in map.Values)
				{
					for (var t = made.GetType(); t != null; t = t.BaseType)
					{
						foreach (var f in t.GetFields(Host.Members | System.Reflection.BindingFlags.DeclaredOnly))
						{
							if (f.GetValue(made) is Object o && map.TryGetValue(o, out var mapped))
							{
								f.SetValue(made, mapped);
							}
						}
					}
				}
				copy.transform.position = position;
				copy.transform.rotation = rotation;
			});
			return map[original];
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				go.Kill();
			}
			obj.destroyed = true;
		}

		/// <summary>The first component of that type on a live object.</summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (var go in Host.objects)
			{
				foreach (var c in go.components)
				{
					if (type.IsInstanceOfType(c))
					{
						return c;
					}
				}
			}
			return null;
		}

		/// <summary>Keeps the object's GameObject when another scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		readonly bool live;

		public Transform transform { get; }

		/// <summary>A new live object, or a prefab's part while Host.Prefab builds one.</summary>
		public GameObject(string name)
		{
			this.name = name;
			live = !Host.prefabMode;
			if (live)
			{
				Host.objects.Add(this);
			}
			transform = new Transform();
			Attach(transform);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var c in components)
			{
				if (c is T t)
				{
					return t;
				}
			}
			return null;
		}

		/// <summary>Calls the method of that name, of any visibility, on each component.</summary>
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (var c in components.ToArray())
			{
				received |= Host.Call(c, methodName, value);
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			if (live)
			{
				Host.Added(c);
			}
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(name);
			map[this] = go;
			map[transform] = go.transform;
			go.transform.position = transform.position;
			go.transform.rotation = transform.rotation;
			go.transform.parent = parent;
			foreach (var c in components)
			{
				if (!(c is Transform))
				{
					var k = (Component)c.Clone();
					map[c] = k;
					go.Attach(k);
				}
			}
			foreach (var child in transform.children)
			{
				child.gameObject.Copy(go.transform, map);
			}
			return go;
		}

		internal void Kill()
		{
			destroyed = true;
			Host.objects.Remove(this);
			foreach (var c in components)
			{
				c.destroyed = true;
			}
			foreach (var child in transform.children.ToArray())
			{
				child.gameObject.Kill();
			}
		}
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.GetComponent<Renderer>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal object Clone() => MemberwiseClone();
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.Euler(0, 0, 0);

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			var e = rotation.eulerAngles;
			rotation = Quaternion.Euler(e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine to its first yield now, then a step each frame.</summary>
		public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
	}

	public class Renderer : Component
	{
		Material own;

		public Material material => own ??= new Material();
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public void SetTexture(string propertyName, Texture value) => textures[propertyName] = value;

		public Texture GetTexture(string propertyName) => textures.GetValueOrDefault(propertyName);
	}

	/// <summary>A blank texture: only its name.</summary>
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	/// <summary>A blank sound: only its name.</summary>
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		/// <summary>No sound is played.</summary>
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class Collider : Component
	{
	}
}
