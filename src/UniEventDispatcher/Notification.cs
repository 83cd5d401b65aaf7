/*
 * Carries the payload of one dispatched event: an optional sending GameObject and an arbitrary
 * parameter. The parameter-only constructor leaves sender null, and ToString prints both fields.
 */
using UnityEngine;
namespace UniEventDispatcher
{
	public class Notification
	{
		public GameObject sender;
		public System.Object param;
		public Notification(GameObject sender, System.Object param)
		{
			this.sender = sender;
			this.param = param;
		}
		public Notification(System.Object param)
		{
			this.sender = null;
			this.param = param;
		}
		public override string ToString()
		{
			return string.Format("sender={0},param={1}", sender, param);
		}
	}
}
