namespace RenbeTec.Core {

	using System;
	using UnityEngine;

	public class Singleton <T> : MonoBehaviour where T: MonoBehaviour {


		#region singleton pattern

		protected static T instance;

		/// <summary>
		/// Gets the current instance, and creates a new one if it has not already been done so.
		/// </summary>
		/// <value>The instance.</value>
		public static T Instance {
			get {
				// Unity's == also treats a destroyed object as null, so after a destroy a fresh
				// GameObject is created here.
				if (instance == null) {
					GameObject singleton = new GameObject (string.Format ("(Singleton) {0}", typeof(T).Name));
					instance = singleton.AddComponent <T> ();
					// The created object survives scene loads.
					DontDestroyOnLoad (singleton);
				}
				return instance;
			}
		}

		/// <summary>
		/// Singleton has been inittialized.
		/// </summary>
		public event Action Initialized;

		/// <summary>
		/// Whether the singleton has already been initialized.
		/// </summary>
		protected bool IsInitialized;

		protected Singleton (){
		}

		#endregion


		private void Awake() {
			Initialize();
		}

		/// <summary>
		/// Initialize the singleton/whatever you need.
		/// </summary>
		public void Initialize(){
			// This guard makes OnInitialize and the Initialized event run once, even if Initialize
			// is also called by hand.
			if (!IsInitialized) {
				OnInitialize ();
				IsInitialized = true;
				if (Initialized != null) {
					Initialized ();
				}
			}
		}

		/// <summary>
		/// Initializing the <see cref="RenbeTec.Core.Singleton`1"/> class.
		/// </summary>
		protected virtual void OnInitialize (){

		}
	}
}
