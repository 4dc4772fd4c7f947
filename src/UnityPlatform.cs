/*
 * Each LoadSound or LoadMusic call adds a new AudioSource to the shared object and wraps it in a
 * handle that controls only that source; text resources and the save path come from Unity's
 * Resources and persistent data path.
 */
using Impeller;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Impeller's platform on Unity: sounds and music play through AudioSources on one object that
	/// outlives scene loads; a clip that isn't in the resources is blank and plays nothing.
	/// </summary>
	public class UnityPlatform : IPlatform
	{
		readonly GameObject audioObject = new GameObject("(Singleton) Audio");

		public UnityPlatform()
		{
			// Keeps the object, and with it every source that the handles point at, alive across
			// scene loads.
			Object.DontDestroyOnLoad(audioObject);
		}

		AudioSource CreateSource(string path, float volume)
		{
			var source = audioObject.AddComponent<AudioSource>();
			// Resources paths leave out the extension, so "Sfx/click.wav" is looked up as
			// "Sfx/click".
			source.clip = Resources.Load<AudioClip>(System.IO.Path.ChangeExtension(path, null));
			source.volume = volume;
			return source;
		}

		public ISoundHandle LoadSound(string path, float volume)
		{
			return new UnitySound(CreateSource(path, volume));
		}

		public IMusicHandle LoadMusic(string path)
		{
			// Music starts at full volume; the handle's Volume setter changes it later.
			return new UnityMusic(CreateSource(path, 1f));
		}

		public string InternalSavePath
		{
			get { return Application.persistentDataPath; }
		}

		public string LoadTextResource(string path)
		{
			var asset = Resources.Load<TextAsset>(System.IO.Path.ChangeExtension(path, null));
			// A missing resource gives null rather than empty text.
			return asset == null ? null : asset.text;
		}

		class UnitySound : ISoundHandle
		{
			readonly AudioSource source;

			public UnitySound(AudioSource source)
			{
				this.source = source;
			}

			public void Play()
			{
				source.Play();
			}

			/// <summary>
			/// The position is ignored, so the sound plays just as it does from Play().
			/// </summary>
			public void Play(Impeller.Vector3 position)
			{
				source.Play();
			}
		}

		class UnityMusic : IMusicHandle
		{
			readonly AudioSource source;

			public UnityMusic(AudioSource source)
			{
				this.source = source;
			}

			public void Play()
			{
				source.Play();
			}

			public void Stop()
			{
				source.Stop();
			}

			public float Volume
			{
				set { source.volume = value; }
			}

			public bool IsPlaying
			{
				get { return source.isPlaying; }
			}
		}
	}
}
