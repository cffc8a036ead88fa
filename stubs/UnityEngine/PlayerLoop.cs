// Stand-in for the Unity engine's player loop: one call runs one frame of the open scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double resumeAt;
		}

		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static int frameCount;
		static double scaledTime;

		/// <summary>
		/// Awake and OnEnable, then Start, then Update for every enabled behaviour of the live, active
		/// objects; then the coroutines go on; then OnGUI; then the one-frame input is cleared.
		/// </summary>
		public static void RunFrame(float seconds)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			scaledTime += Time.deltaTime;
			GUI.drawn.Clear();
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in GameObject.live)
				foreach (Component component in gameObject.components)
					if (component is MonoBehaviour behaviour)
						behaviours.Add(behaviour);
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!Runs(behaviour))
				{
					behaviour.onEnableCalled = false;
					continue;
				}
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
				if (!behaviour.onEnableCalled)
				{
					behaviour.onEnableCalled = true;
					Call(behaviour, "OnEnable");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
				if (Runs(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					if (Call(behaviour, "Start") is IEnumerator routine)
						StartCoroutine(behaviour, routine);
				}
			foreach (MonoBehaviour behaviour in behaviours)
				if (Runs(behaviour) && behaviour.started)
					Call(behaviour, "Update");
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				GameObject owner = coroutine.owner.gameObject;
				if (owner.destroyed || !owner.activeInHierarchy)
					coroutines.Remove(coroutine);
				else if (coroutine.frame < frameCount && scaledTime >= coroutine.resumeAt && !Step(coroutine))
					coroutines.Remove(coroutine);
			}
			foreach (MonoBehaviour behaviour in behaviours)
				if (Runs(behaviour) && behaviour.started)
					Call(behaviour, "OnGUI");
			Input.EndFrame();
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Coroutine coroutine = new Coroutine { owner = owner, body = body };
			if (Step(coroutine))
				coroutines.Add(coroutine);
		}

		/// <summary>Runs the coroutine to its next yield; false once it has ended.</summary>
		static bool Step(Coroutine coroutine)
		{
			if (!coroutine.body.MoveNext())
				return false;
			WaitForSeconds wait = coroutine.body.Current as WaitForSeconds;
			coroutine.frame = frameCount;
			coroutine.resumeAt = scaledTime + (wait == null ? 0 : wait.seconds);
			return true;
		}

		static bool Runs(MonoBehaviour behaviour)
		{
			return !behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy && behaviour.enabled;
		}

		static object Call(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			return method == null || behaviour.gameObject.destroyed ? null : Invoke(behaviour, method);
		}

		/// <summary>A script's exception is logged and the frame goes on, as in the engine.</summary>
		internal static object Invoke(Component target, MethodInfo method, params object[] arguments)
		{
			try
			{
				return method.Invoke(target, arguments);
			}
			catch (TargetInvocationException exception)
			{
				Debug.Log(exception.InnerException);
				return null;
			}
		}
	}
}
