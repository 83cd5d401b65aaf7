// Stand-in for the Unity engine's script attributes (no editor here): markers only; SerializeField also decides what Instantiate copies.
using System;

namespace UnityEngine
{
	public sealed class SerializeField : Attribute { }

	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class ContextMenu : Attribute
	{
		public ContextMenu(string itemName) { menuItem = itemName; }
		public readonly string menuItem;
	}

	public sealed class ExecuteInEditMode : Attribute { }
}
