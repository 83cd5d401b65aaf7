// Stand-in for the MonsterLove StateMachine library (absent from the sources): per-state <State>_Enter/_Update/_FixedUpdate/_LateUpdate/_Exit methods found by name and driven from the component's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace MonsterLove.StateMachine
{
	public class StateMapping
	{
		internal readonly object state;
		internal Action Enter, Exit, Update, FixedUpdate, LateUpdate;

		internal StateMapping(object state, MonoBehaviour component, Func<IEnumerator, IEnumerator> track)
		{
			this.state = state;
			Enter = Bind(component, state + "_Enter", track);
			Exit = Bind(component, state + "_Exit", track);
			Update = Bind(component, state + "_Update", null);
			FixedUpdate = Bind(component, state + "_FixedUpdate", null);
			LateUpdate = Bind(component, state + "_LateUpdate", null);
		}

		// A method returning IEnumerator (Enter or Exit) runs as a coroutine of the component.
		static Action Bind(MonoBehaviour component, string name, Func<IEnumerator, IEnumerator> track)
		{
			for (Type t = component.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m == null) continue;
				if (m.ReturnType == typeof(void))
					return (Action)Delegate.CreateDelegate(typeof(Action), component, m);
				if (track != null && m.ReturnType == typeof(IEnumerator))
				{
					var routine = (Func<IEnumerator>)Delegate.CreateDelegate(typeof(Func<IEnumerator>), component, m);
					return () => component.StartCoroutine(track(routine()));
				}
			}
			return null;
		}
	}

	public class StateMachine<T> : IStateMachine where T : struct, IConvertible
	{
		readonly MonoBehaviour component;
		readonly Dictionary<T, StateMapping> mappings = new Dictionary<T, StateMapping>();
		StateMapping current;
		int transitions;

		StateMachine(MonoBehaviour component)
		{
			this.component = component;
		}

		public static StateMachine<T> Initialize(MonoBehaviour component, T startState)
		{
			var fsm = new StateMachine<T>(component);
			StateMachineDriver driver = component.GetComponent<StateMachineDriver>() ?? component.gameObject.AddComponent<StateMachineDriver>();
			driver.machines.Add(fsm);
			fsm.ChangeState(startState);
			return fsm;
		}

		public MonoBehaviour Component { get { return component; } }
		public bool IsInTransition { get { return transitions > 0; } }
		public StateMapping CurrentStateMap { get { return current; } }
		public T State { get { return current == null ? default(T) : (T)current.state; } }

		// Changing to the state already current does nothing.
		public void ChangeState(T newState)
		{
			// Exit and Enter are only started one after the other, so an IEnumerator Exit is not
			// awaited before Enter runs; MonsterLove waits by default for the exit coroutine to
			// finish before entering.
			if (current != null && EqualityComparer<T>.Default.Equals((T)current.state, newState)) return;
			StateMapping next;
			if (!mappings.TryGetValue(newState, out next))
				mappings[newState] = next = new StateMapping(newState, component, Track);
			StateMapping previous = current;
			current = next;
			transitions++;
			try
			{
				if (previous != null && previous.Exit != null) previous.Exit();
				if (next.Enter != null) next.Enter();
			}
			finally { transitions--; }
		}

		IEnumerator Track(IEnumerator routine)
		{
			transitions++;
			try { yield return routine; }
			finally { transitions--; }
		}
	}

	// Added once to the component's gameObject: forwards the frame calls to each machine's current state.
	internal sealed class StateMachineDriver : MonoBehaviour
	{
		internal readonly List<IStateMachine> machines = new List<IStateMachine>();

		void Update() { Forward(m => m.Update); }
		void FixedUpdate() { Forward(m => m.FixedUpdate); }
		void LateUpdate() { Forward(m => m.LateUpdate); }

		/// <summary>
		/// Frame calls reach every machine whose component is alive, even mid-transition or with
		/// the component disabled; MonsterLove's own runner skips a machine in transition and one
		/// whose component is disabled.
		/// </summary>
		void Forward(Func<StateMapping, Action> pick)
		{
			for (int i = 0; i < machines.Count; i++)
			{
				if (!machines[i].Component || machines[i].CurrentStateMap == null) continue;
				Action call = pick(machines[i].CurrentStateMap);
				if (call != null) call();
			}
		}
	}
}
