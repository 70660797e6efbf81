// Stands in for Unity, Qarth and DOTween.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityEngine
{
	public class SerializeField : Attribute { }

	public class MonoBehaviour
	{
		public GameObject gameObject;
	}

	public class GameObject
	{
		private static List<MonoBehaviour> s_Components = new();

		public bool activeSelf { get; private set; } = true;

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T { gameObject = this };
			s_Components.Add(component);
			Send("Awake", component.Equals);
			Send("OnEnable", component.Equals);
			return component;
		}

		public void SetActive(bool value)
		{
			if (activeSelf != value)
				Send((activeSelf = value) ? "OnEnable" : "OnDisable", receiver => receiver.gameObject == this);
		}

		public static void Frame(float seconds)
		{
			Time.time += Time.deltaTime = seconds;
			Send("Update", receiver => receiver.gameObject.activeSelf);
			// Unity calls OnRenderImage only on scripts attached to a camera, but this stub calls
			// it on every component of an active object, passing two new empty textures.
			Send("OnRenderImage", receiver => receiver.gameObject.activeSelf, new RenderTexture(), new RenderTexture());
		}

		private static void Send(string message, Predicate<MonoBehaviour> receives, params object[] args)
		{
			foreach (MonoBehaviour receiver in s_Components.FindAll(receives))
				receiver.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(receiver, args);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Unity exposes these as read-only properties; here they are writable fields that only
		/// Frame advances.
		/// </summary>
		public static float time, deltaTime;
	}

	public class Material : Dictionary<string, float>
	{
		public void SetFloat(string name, float value) => this[name] = value;

		public float GetFloat(string name) => this.GetValueOrDefault(name);
	}

	public class RenderTexture { }

	public static class Graphics
	{
		/// <summary>
		/// This stub does nothing, whereas Unity's Graphics.Blit renders source into dest through
		/// the material's shader.
		/// </summary>
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat) { }
	}
}

namespace Qarth
{
	public class MonoSingleton : MonoBehaviour
	{
		public static bool isApplicationQuit;
	}

	public class TMonoSingleton<T> : MonoSingleton where T : MonoSingleton, new()
	{
		public static T S { get; } = new GameObject().AddComponent<T>();
	}

	public class Timer : TMonoSingleton<Timer>
	{
		private int m_LastId;
		private Dictionary<int, (Action<int> callback, float due)> m_Timers = new();

		public int Post2Scale(Action<int> callback, float delay)
		{
			m_Timers[++m_LastId] = (callback, Time.time + delay);
			return m_LastId;
		}

		public void Cancel(int id) => m_Timers.Remove(id);

		private void Update()
		{
			foreach (var timer in m_Timers.ToArray())
				if (timer.Value.due <= Time.time && m_Timers.Remove(timer.Key))
					timer.Value.callback(timer.Key);
		}
	}

	public class GameObjectPoolMgr : TMonoSingleton<GameObjectPoolMgr>
	{
		public void Recycle(GameObject go) => go.SetActive(false);
	}

	public static class Log
	{
		public static void e(object msg) => Console.Error.WriteLine(msg);
	}

	public static class TSingleton<T> where T : new()
	{
		public static T S { get; } = new T();
	}

	public class EventSystem : Dictionary<Enum, Action<int, object[]>>
	{
		public void Register(Enum key, Action<int, object[]> handler) => this[key] = this.GetValueOrDefault(key) + handler;

		public void Send(Enum key, params object[] param) => this.GetValueOrDefault(key)?.Invoke((int)(object)key, param);
	}

	public class ResLoader
	{
		public static ResLoader Allocate(string name, object strategy) => new();

		public object LoadSync(string name) => System.IO.File.Exists(AppContext.BaseDirectory + "src/Resources/" + name + ".mat") ? new Material() : null;
	}
}

namespace DG.Tweening
{
	public class Tween : MonoBehaviour
	{
		public static List<Tween> playing = new();
		public Material target;
		public float duration;
		public Action<float> step;
		private float m_Elapsed;
		private Action m_OnComplete;

		public Tween OnComplete(Action action)
		{
			m_OnComplete = action;
			return this;
		}

		public void Kill(bool complete)
		{
			gameObject.SetActive(false);
			if (playing.Remove(this) && complete)
			{
				step(1);
				m_OnComplete?.Invoke();
			}
		}

		private void Update()
		{
			if ((m_Elapsed += Time.deltaTime) < duration)
				step(m_Elapsed / duration);
			else
				Kill(true);
		}
	}

	public static class ShortcutExtensions
	{
		public static Tween DOFloat(this Material mat, float endValue, string property, float duration)
		{
			float from = mat.GetFloat(property);
			Tween tween = new GameObject().AddComponent<Tween>();
			(tween.target, tween.duration, tween.step) = (mat, duration, progress => mat.SetFloat(property, from + (endValue - from) * progress));
			Tween.playing.Add(tween);
			return tween;
		}

		public static void DOKill(this Material mat, bool complete) => Tween.playing.FindAll(tween => tween.target == mat).ForEach(tween => tween.Kill(complete));
	}
}
