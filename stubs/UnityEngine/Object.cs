// Stand-in for the Unity engine (UnityEngine): only the members this project calls; draws nothing.
namespace UnityEngine
{
	using System;

	/// <summary>
	/// Base of every engine object. A destroyed object compares equal to null, as in Unity.
	/// </summary>
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		public static bool operator ==(Object left, Object right)
		{
			bool leftNull = (object)left == null || left.destroyed;
			bool rightNull = (object)right == null || right.destroyed;
			if (leftNull || rightNull)
			{
				return leftNull && rightNull;
			}
			return ReferenceEquals(left, right);
		}

		public static bool operator !=(Object left, Object right)
		{
			return !(left == right);
		}

		public override bool Equals(object other)
		{
			return this == (other as Object);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Only prefabs from Resources.Load are instantiated here: their registered factory builds the live object.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return ((Prefab)original).Factory();
		}

		/// <summary>
		/// The object goes at the end of the frame (EngineHost.Frame); until then it still compares unequal to null.
		/// </summary>
		public static void Destroy(Object obj)
		{
			EngineHost.ScheduleDestroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var component = target as Component;
			var gameObject = component != null ? component.gameObject : (GameObject)target;
			gameObject.keepOnLoad = true;
		}

		/// <summary>
		/// Returns the first live component of the type on an active GameObject, or null.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (var component in EngineHost.LiveComponents())
			{
				if (type.IsInstanceOfType(component) && component.gameObject.activeSelf)
				{
					return component;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// What Resources.Load gives for a prefab path the host registered.
	/// </summary>
	internal sealed class Prefab : Object
	{
		public readonly Func<GameObject> Factory;

		public Prefab(string path, Func<GameObject> factory)
		{
			name = path;
			Factory = factory;
		}
	}
}
