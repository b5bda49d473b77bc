// A stand-in for the part of Unity's engine that a built game runs in, not Unity's code: the scene
// table, the frames, coroutines and clicks. A host program fills the table and plays the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>One GUI call of the last frame: Label, Box, Button or Texture.</summary>
		public record Drawing(string kind, string text, Rect rect);

		internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static bool prefabMode;
		internal static Vector3? click;

		static readonly List<(string name, int index, Action build)> scenes = new List<(string, int, Action)>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
		static List<Component> waking;
		static List<Drawing> drawing = new List<Drawing>();
		static int frame;
		static bool inFrame;
		static bool clickUsed;
		static object pendingScene;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>What the last frame's OnGUI calls drew, in drawing order.</summary>
		public static IReadOnlyList<Drawing> drawn { get; private set; } = new List<Drawing>();

		/// <summary>The live objects in creation order.</summary>
		public static IReadOnlyList<GameObject> Objects => objects.ToArray();

		/// <summary>Destroys every object and empties the scene table.</summary>
		public static void Reset()
		{
			foreach (var go in objects.ToArray())
			{
				go.Kill();
			}
			scenes.Clear();
			coroutines.Clear();
			drawn = drawing = new List<Drawing>();
			pendingScene = null;
			waking = null;
			click = null;
		}

		/// <summary>A scene that Application.LoadLevel finds by name or build index.</summary>
		public static void AddScene(string name, int index, Action build) => scenes.Add((name, index, build));

		/// <summary>Runs build, then wakes the components it added, as a scene load does.</summary>
		public static void Build(Action build)
		{
			var outer = waking;
			waking = new List<Component>();
			build();
			var woken = waking;
			waking = outer;
			foreach (var c in woken)
			{
				Added(c);
			}
		}

		/// <summary>Makes an object that is no live object: it gets no frames and no Find sees it.</summary>
		public static GameObject Prefab(Func<GameObject> make)
		{
			prefabMode = true;
			try
			{
				return make();
			}
			finally
			{
				prefabMode = false;
			}
		}

		/// <summary>A mouse click at that point of the 1024 x 768 screen in the next frame.</summary>
		public static void Click(float x, float y) => click = new Vector3(x, y, 0);

		/// <summary>One frame: Start, Update, coroutines, OnGUI, then a scene load asked for.</summary>
		public static void Frame()
		{
			frame++;
			inFrame = true;
			clickUsed = false;
			var behaviours = objects.ToArray().SelectMany(go => go.components).OfType<MonoBehaviour>().ToArray();
			foreach (var b in behaviours)
			{
				if (!b.destroyed && !b.started)
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
			foreach (var b in behaviours.Where(b => !b.destroyed))
			{
				Call(b, "Update", null);
			}
			foreach (var co in coroutines.ToArray())
			{
				if (co.owner.destroyed || co.frame < frame && !co.routine.MoveNext())
				{
					coroutines.Remove(co);
				}
			}
			drawing = new List<Drawing>();
			foreach (var b in behaviours.Where(b => !b.destroyed))
			{
				Call(b, "OnGUI", null);
			}
			drawn = drawing;
			click = null;
			inFrame = false;
			if (pendingScene != null)
			{
				var scene = pendingScene;
				pendingScene = null;
				Load(scene);
			}
		}

		internal static void LoadLevel(object scene)
		{
			if (inFrame)
			{
				pendingScene = scene;
			}
			else
			{
				Load(scene);
			}
		}

		static void Load(object scene)
		{
			var found = scenes.FirstOrDefault(s => scene is string name ? s.name == name : s.index == (int)scene);
			if (found.build == null)
			{
				Debug.Log("Scene " + scene + " couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (var go in objects.ToArray())
			{
				if (!go.kept)
				{
					go.Kill();
				}
			}
			Build(found.build);
		}

		internal static void Added(Component c)
		{
			if (waking != null)
			{
				waking.Add(c);
			}
			else if (!c.destroyed)
			{
				Call(c, "Awake", null);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				coroutines.Add((owner, routine, frame));
			}
		}

		/// <summary>Calls the named method with no argument, or with the one given; false where there is none.</summary>
		internal static bool Call(object target, string method, object argument)
		{
			int count = argument == null ? 0 : 1;
			var key = (target.GetType(), method, count);
			if (!methods.TryGetValue(key, out var m))
			{
				for (var t = key.Item1; t != null && m == null; t = t.BaseType)
				{
					m = t.GetMethods(Members | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == count);
				}
				methods[key] = m;
			}
			m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, count == 0 ? null : new[] { argument }, null);
			return m != null;
		}

		internal static void Draw(string kind, string text, Rect rect) => drawing.Add(new Drawing(kind, text, rect));

		/// <summary>True where this frame's click lies in the rect and no button before took it.</summary>
		internal static bool Button(string text, Rect rect)
		{
			Draw("Button", text, rect);
			if (click is Vector3 point && !clickUsed && rect.Contains(point))
			{
				clickUsed = true;
				return true;
			}
			return false;
		}
	}
}
