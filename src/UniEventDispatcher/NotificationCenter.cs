/*
 * Routes string-keyed events to registered callbacks through one lazily created shared instance.
 * Each key maps to a list of delegates: AddEventListener appends without duplicates, the removal
 * methods drop one delegate, one key or everything, and DispatchEvent calls a key's delegates from
 * last to first. A dispatch tolerates listeners that unregister during the call.
 */
using System.Collections.Generic;
using UnityEngine;
namespace UniEventDispatcher
{
	public class NotificationCenter
	{
		private static NotificationCenter instance;
		private Dictionary<string, List<OnNotification>> eventListeners = new Dictionary<string, List<OnNotification>>();
		/// <summary>
		/// Creates the shared instance on first call; every later call returns that same object.
		/// </summary>
		public static NotificationCenter GetInstance()
		{
			if (instance == null)
			{
				instance = new NotificationCenter();
				return instance;
			}
			else
			{
				return instance;
			}
		}
		/// <summary>
		/// Duplicates are detected by delegate equality, so the same method on the same target is
		/// stored only once per key.
		/// </summary>
		public void AddEventListener(string eventKey, OnNotification eventListener)
		{
			if (!eventListeners.ContainsKey(eventKey))
			{
				List<OnNotification> eventlist = new List<OnNotification>();
				eventlist.Add(eventListener);
				eventListeners.Add(eventKey, eventlist);
			}
			else
			{
				if (!eventListeners[eventKey].Contains(eventListener))
				{
					eventListeners[eventKey].Add(eventListener);
				}
			}
		}
		/// <summary>
		/// Removing the key also ends any dispatch of it that is in progress, because the dispatch
		/// loop checks the key before each call.
		/// </summary>
		public void RemoveEventListener(string eventKey)
		{
			if (!eventListeners.ContainsKey(eventKey))
			{
				return;
			}
			eventListeners[eventKey].Clear();
			eventListeners.Remove(eventKey);
		}
		/// <summary>
		/// The key stays registered even when its list becomes empty, so HasEventListener still
		/// reports true afterwards.
		/// </summary>
		public void RemoveEventListener(string eventKey, OnNotification eventListener)
		{
			if (!eventListeners.ContainsKey(eventKey))
			{
				return;
			}
			eventListeners[eventKey].Remove(eventListener);
		}
		public void RemoveAllEventListener()
		{
			eventListeners.Clear();
		}
		public void DispatchEvent(string eventKey, Notification notific)
		{
			if (!eventListeners.ContainsKey(eventKey)) 
			{ 
				return;
			}
            // Walks backward from the count taken at the start. Before each call it rechecks that
            // the key still exists and that the index is still inside the list, since a listener
            // may remove itself, others, or the key. Listeners added during the pass are not
            // reached by it.
            int i = eventListeners[eventKey].Count;
            while (i > 0)
            {
                 i--;
                 if (!eventListeners.ContainsKey(eventKey))
                 {
                     return;
                 }
                 if (i < eventListeners[eventKey].Count)
                 {
                     // Every listener in this overload receives the same Notification instance.
                     eventListeners[eventKey][i](notific);
                 }
            }
		}
		public void DispatchEvent(string eventKey, GameObject sender, System.Object param)
		{
			if (!eventListeners.ContainsKey(eventKey))
			{
				return;
			}
            int i = eventListeners[eventKey].Count;
            while (i > 0)
            {
                i--;
                if (!eventListeners.ContainsKey(eventKey))
                {
                    return;
                }
                if (i < eventListeners[eventKey].Count)
                {
                    // A fresh Notification is built for each listener call.
                    eventListeners[eventKey][i](new Notification(sender,param));
                }
            }
		}
		public void DispatchEvent(string eventKey, System.Object param = null)
		{
			if (!eventListeners.ContainsKey(eventKey))
			{
				return;
			}
            int i = eventListeners[eventKey].Count;
            while (i > 0)
            {
                i--;
                if (!eventListeners.ContainsKey(eventKey))
                {
                    return;
                }
                if (i < eventListeners[eventKey].Count)
                {
                    // The sender is null here; only param is carried.
                    eventListeners[eventKey][i](new Notification(param));
                }
            }
		}
		/// <summary>
		/// True whenever the key is present, even if its list has been emptied by single-listener
		/// removals.
		/// </summary>
		public bool HasEventListener(string eventKey)
		{
			return eventListeners.ContainsKey(eventKey);
		}
	}
}
