// Stand-ins for Unity and NGUI: only what src/ and example/ use.
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using static System.Reflection.BindingFlags;
using UnityEngine;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Only a null check here; Unity also reports destroyed objects as false.
		/// </summary>
		public static implicit operator bool(Object o) => o is object;

		public static Object Instantiate(Object original){
			GameObject copy = new GameObject();
			// Shallow-copies components only; Unity also clones the transform's position and
			// children.
			foreach(Component c in ((GameObject)original).components) copy.Add((Component)c.MemberwiseClone());
			return copy;
		}
	}

	public class GameObject : Object {
		public Transform transform = new Transform();
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject() => transform.gameObject = this;
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
		internal Component Add(Component c){ c.gameObject = this; components.Add(c); return c; }

		public void BroadcastMessage(string methodName){
			if(!activeSelf) return;
			foreach(Component c in components)
				c.GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(c, null);
			foreach(Transform child in transform.children) child.gameObject.BroadcastMessage(methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component { public bool enabled = true; }

	public class Transform : Component {
		public Vector3 localPosition;
		Transform parentTransform;
		public List<Transform> children = new List<Transform>();

		public Transform parent { set { parentTransform?.children.Remove(this); (parentTransform = value).children.Add(this); } }
	}

	public class Sprite : Object {}
	public class SpriteRenderer : Component { public Sprite sprite; }
	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
	/// <summary>
	/// Settable here; Unity's value is read-only and engine-driven.
	/// </summary>
	public static class Time { public static float timeSinceLevelLoad; }
}

public static class NGUITools { public static void SetActive(GameObject go, bool state) => go.SetActive(state); }

public class UI2DSprite : MonoBehaviour {}
