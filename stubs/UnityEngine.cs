// Stand-in for the Unity engine, which can't be had here: not Unity. It holds only the members the
// game's scripts call, doing their work on a simulated clock, and the few members (Host,
// AddComponent, the GameObject constructor, Resources.prefabs) that the host in example/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate (Object original){
			return Clone((GameObject)original, ((GameObject)original).transform.position);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation){
			return Clone((GameObject)original, position);
		}

		/// <summary>
		/// Copies the object with its components into the scene, then wakes them. Fields that point
		/// at a component of the original point at the clone's.
		/// </summary>
		static GameObject Clone (GameObject original, Vector3 position){
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			foreach (var component in original.components)
				clone.AddComponent(component.GetType());
			for (int i = 0; i < clone.components.Count; i++)
				for (var type = clone.components[i].GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)){
						var value = field.GetValue(original.components[i]);
						int index = original.components.IndexOf(value as MonoBehaviour);
						field.SetValue(clone.components[i], index < 0 ? value : clone.components[index]);
					}
			Host.Scene.Add(clone);
			Host.Send(clone, "Awake");
			return clone;
		}

		/// <summary>
		/// The object leaves the scene at the end of the frame; its invokes and coroutines stop now.
		/// </summary>
		public static void Destroy (Object obj){
			var gameObject = obj as GameObject;
			if (gameObject != null)
				gameObject.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();
		public List<MonoBehaviour> components = new List<MonoBehaviour>();
		internal bool destroyed;

		public GameObject (string name){
			this.name = name;
		}

		public static GameObject Find (string name){
			return Host.Scene.Find(o => o.name == name);
		}

		public MonoBehaviour AddComponent (Type componentType){
			var component = (MonoBehaviour)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T> () where T : MonoBehaviour {
			return (T)AddComponent(typeof(T));
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
		internal bool started;

		public void InvokeRepeating (string methodName, float time, float repeatRate){
			Host.Start(this, Repeat(methodName, time, repeatRate), true);
		}

		IEnumerator Repeat (string methodName, float time, float repeatRate){
			yield return new WaitForSeconds(time);
			while (true){
				Host.Send(this, methodName);
				yield return new WaitForSeconds(repeatRate);
			}
		}

		public void CancelInvoke (){
			foreach (var routine in Host.routines)
				routine.done |= routine.owner == this && routine.invoke;
		}

		public void StartCoroutine (IEnumerator routine){
			Host.Start(this, routine, false);
		}
	}

	public class Transform
	{
		public Vector3 position;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds){
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static int Range (int min, int max){
			return source.Next(min, max);
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static KeyCode? pressed;

		public static bool GetKeyDown (KeyCode key){
			return pressed == key;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt (string key){
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value){
			values[key] = value;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Prefabs by path; a path that nothing filled gets a blank one named after its last part.
		/// </summary>
		public static Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

		public static Object Load (string path, Type systemTypeInstance){
			if (!prefabs.ContainsKey(path))
				prefabs[path] = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			return prefabs[path];
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		internal static int next = -1;

		public static void LoadLevel (int index){
			next = index;
		}
	}

	/// <summary>
	/// The host's side of the engine: the scene, the builder that fills scene N, and frames.
	/// </summary>
	public static class Host
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
			public bool invoke, done;
		}

		/// <summary>
		/// Unscaled seconds a frame; scaled time advances by this times Time.timeScale.
		/// </summary>
		public const double Frame = 0.02;
		internal static double now;
		public static List<GameObject> Scene = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		public static Action<int> Builder;

		internal static void Start (MonoBehaviour owner, IEnumerator body, bool invoke){
			var routine = new Routine { owner = owner, body = body, due = now, invoke = invoke };
			routines.Add(routine);
			Run(routine);
		}

		static void Run (Routine routine){
			if (!routine.body.MoveNext()){
				routine.done = true;
				return;
			}
			var wait = routine.body.Current as WaitForSeconds;
			routine.due = wait == null ? now : (routine.invoke ? routine.due : now) + wait.seconds;
		}

		/// <summary>
		/// Calls the message on the component if it has it; one that returns IEnumerator is a coroutine.
		/// </summary>
		internal static void Send (MonoBehaviour component, string message){
			var method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			var result = method == null ? null : method.Invoke(component, null) as IEnumerator;
			if (result != null)
				component.StartCoroutine(result);
		}

		internal static void Send (GameObject target, string message){
			foreach (var component in target.components.ToArray())
				Send(component, message);
		}

		public static void Step (){
			now += Frame * Time.timeScale;
			foreach (var target in Scene.ToArray())
				foreach (var component in target.components.ToArray()){
					if (!component.started){
						component.started = true;
						Send(component, "Start");
					}
					Send(component, "Update");
				}
			foreach (var routine in routines.ToArray())
				if (!routine.done && !routine.owner.gameObject.destroyed && now >= routine.due - 1e-4)
					Run(routine);
			routines.RemoveAll(r => r.done || r.owner.gameObject.destroyed);
			if (Application.next >= 0){
				Scene.Clear();
				routines.Clear();
				Application.loadedLevel = Application.next;
				Application.next = -1;
				Builder(Application.loadedLevel);
				foreach (var target in Scene.ToArray())
					Send(target, "Awake");
			}
			Scene.RemoveAll(o => o.destroyed);
		}

		public static void Tap (GameObject target){
			Send(target, "OnMouseDown");
			Send(target, "OnMouseUp");
			Step();
		}

		public static void Key (KeyCode key){
			Input.pressed = key;
			Step();
			Input.pressed = null;
		}
	}
}
