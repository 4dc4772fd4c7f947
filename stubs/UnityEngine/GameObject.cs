// Stand-in for the Unity engine (UnityEngine): only the members this project calls; draws nothing.
namespace UnityEngine
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// A named holder of components. No hierarchy: each GameObject stands alone.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			EngineHost.AddObject(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		/// <summary>
		/// Activating an object runs Awake on the behaviours added while it was inactive, as Unity does.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (value)
			{
				foreach (var component in components.ToArray())
				{
					EngineHost.Awake(component);
				}
			}
		}

		/// <summary>
		/// Awake runs at once when the object is active, otherwise when it is first activated.
		/// </summary>
		public T AddComponent<T>() where T : Component
		{
			var component = (T)Activator.CreateInstance(typeof(T), true);
			component.gameObject = this;
			components.Add(component);
			if (active)
			{
				EngineHost.Awake(component);
			}
			return component;
		}
	}
}
