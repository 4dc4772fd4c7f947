/*
 * Supplies the game's localized text and fonts, loops and fades the title theme, keeps the set of
 * completed levels on disk, and runs a horizontal swipe carousel of scene buttons. L fills its
 * string table from a CSV text asset in its static constructor, and LocString picks a translation
 * whenever it is turned into a string. MusicManager and SceneSwiper need Update called every frame
 * with the elapsed seconds for their fades and easing to advance. PersistenceManager loads the
 * save in its static constructor and writes it again after each recorded level.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Impeller;
using Impeller.Accessibility;
using UnityEngine;

using Font = Impeller.Font;
using Vector2 = Impeller.Vector2;

namespace Game
{
	public class LocString
	{
		public readonly string English;
		public readonly string Spanish;
		public readonly string Hindi;

		public LocString(string english, string spanish, string hindi)
		{
			English = english;
			Spanish = spanish;
			Hindi = hindi;
		}

		/// <summary>
		/// The language is read at each conversion, so changing L.CurrentLanguage changes every
		/// existing LocString's output; languages other than the three shown throw.
		/// </summary>
		public override string ToString()
		{
			switch(L.CurrentLanguage)
			{
				case LocalizationLanguage.English: return English;
				case LocalizationLanguage.Spanish: return Spanish;
				case LocalizationLanguage.Hindi: return Hindi;
				default: throw new Exception("Unknown language.");
			}
		}

		public LocString ToUpper()
		{
			return new LocString(English.ToUpper(), Spanish.ToUpper(), Hindi.ToUpper());
		}

		public LocString ToLower()
		{
			return new LocString(English.ToLower(), Spanish.ToLower(), Hindi.ToLower());
		}

		public static implicit operator string(LocString s)
		{
			return s.ToString();
		}
	}

	public static class L
	{
		public static LocalizationLanguage CurrentLanguage;

		static Dictionary<LocKey, LocString> TranslatedStrings;

		struct LocKey
		{
			public readonly string Text;
			public readonly string Context;

			public LocKey(string text, string context)
			{
				Text = text;
				Context = context;
			}
		}

		static L()
		{
			CurrentLanguage = LocalizationLanguage.English;
			TranslatedStrings = new Dictionary<LocKey, LocString>();

			// Each line is one CSV record of English, description, Spanish and Hindi; rows that
			// parse to any other field count, including blank lines, are skipped.
			var rows = Resources.Load<TextAsset>("strings").text.Split('\n');
			foreach(var row in rows)
			{
				var data = ParseCsvRow(row);
				if(data.Length == 4)
				{
					// The asset stores line breaks as the two characters backslash and n, and they
					// become real newlines here.
					var english = data[0].Replace("\\n", "\n");
					var description = data[1];
					var spanish = data[2].Replace("\\n", "\n");
					var hindi = data[3].Replace("\\n", "\n");

					// The key is the English text plus its description, so one English string can
					// carry several translations by context; a repeated key keeps the last row.
					TranslatedStrings[new LocKey(english, description)] = new LocString(english, spanish, hindi);

					if (GameGlobal.PseudoLocMode)
					{
						// Pseudo-localization keeps the lookup key as the plain English but shows
						// it uppercased with accented vowels, e.g. "Save" becomes "SÃVÉ".
						var upper = english.ToUpper();
						var pseudoEnglish = upper.Replace("A", "Ã").Replace("E", "É").Replace("I", "Ï").Replace("O", "Ô").Replace("U", "Ù");
						TranslatedStrings[new LocKey(english, description)] = new LocString(pseudoEnglish, spanish, hindi);
					}
				}
			}
		}

		/// <summary>
		/// Splits on commas outside quotes and strips quoting; a doubled quote inside a quoted
		/// field yields one literal quote, e.g. "a""b" gives a"b, because the second quote finds
		/// writeQuote set by the first. The last field is always added, so an empty row returns one
		/// empty field.
		/// </summary>
		static string[] ParseCsvRow(string row)
		{
			var fields = new List<string>();
			var currentField = new StringBuilder();
			var insideQuote = false;
			var writeQuote = false;

			foreach(var ch in row)
			{
				if(ch == '"')
				{
					insideQuote = !insideQuote;
					if(writeQuote)
					{
						currentField.Append('"');
						writeQuote = false;
					}
					else
					{
						writeQuote = true;
					}
				}
				else if(ch == ',' && !insideQuote)
				{
					fields.Add(currentField.ToString());
					currentField.Length = 0;
					writeQuote = false;
					insideQuote = false;
				}
				else
				{
					currentField.Append(ch);
					writeQuote = false;
				}
			}

			fields.Add(currentField.ToString());
			return fields.ToArray();
		}

		/// <summary>
		/// The text and context must match the CSV's English and description exactly; a miss
		/// returns the text with a visible marker in all three languages instead of throwing.
		/// </summary>
		public static LocString _(string text, string context = "")
		{
			LocString s;
			if(TranslatedStrings.TryGetValue(new LocKey(text, context), out s))
				return s;

			// Text not translated
			return new LocString("!MISSING! " + text, "!MISSING! " + text, "!MISSING! " + text);
		}

		/// <summary>
		/// Hindi gets its own set of fonts for every style; every other language shares the default
		/// Fonts.
		/// </summary>
		public static Font GetFont(FontType type)
		{
			switch (type)
			{
				case FontType.BodyLarge: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Body_Large_Hindi : Fonts.Body_Large;
				case FontType.BodyLargeBold: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Body_LargeBold_Hindi : Fonts.Body_LargeBold;
				case FontType.BodyMedium: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Body_Medium_Hindi : Fonts.Body_Medium;
				case FontType.BodyMediumItalic: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Body_MediumItalic_Hindi : Fonts.Body_MediumItalic;
				case FontType.GraphLarge: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Graph_Large_Hindi : Fonts.Graph_Large;
				case FontType.GraphSmall: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Graph_Small_Hindi : Fonts.Graph_Small;
				case FontType.TitleHandwritten: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Title_Handwritten_Hindi : Fonts.Title_Handwritten;
				case FontType.TitleHandwrittenSmall: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Title_Handwritten_Small_Hindi : Fonts.Title_Handwritten_Small;
				case FontType.TitleHandwrittenTiny: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Title_Handwritten_Tiny_Hindi : Fonts.Title_Handwritten_Tiny;
				case FontType.TitleHuge: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Title_Huge_Hindi : Fonts.Title_Huge;
				case FontType.TitleHugeOutline: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Title_HugeOutline_Hindi : Fonts.Title_HugeOutline;
				case FontType.TitleLarge: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Title_Large_Hindi : Fonts.Title_Large;
				case FontType.TitleMedium: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Title_Medium_Hindi : Fonts.Title_Medium;
				case FontType.TitleMediumOutline: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Title_MediumOutline_Hindi : Fonts.Title_MediumOutline;
				case FontType.TitleSmall: return CurrentLanguage == LocalizationLanguage.Hindi ? HindiFonts.Title_Small_Hindi : Fonts.Title_Small;
				default: throw new Exception("Unknown font.");
			}
		}
	}

	public static class MusicManager
	{
		static IMusicHandle themeMusic = Music.Title;
		static bool themeMusicPlaying = false;

		static Maybe<double> fadeProgress = Maybe.Nothing;

		public static bool PlayThemeMusic
		{
			set
			{
				// Setting the same value again does nothing, so repeated calls neither restart the
				// track nor reset a fade in progress.
				if(value != themeMusicPlaying)
				{
					if(value)
					{
						themeMusic.Volume = 1f;
						themeMusic.Play();
						fadeProgress = Maybe.Nothing;
					}
					else
					{
						// Turning the theme off only starts a fade; Update lowers the volume and
						// stops the track later.
						fadeProgress = 0.0;
					}
				}
				themeMusicPlaying = value;
			}
		}

		public static void Update(double elapsedSeconds)
		{
			// Restarts the track whenever it should be playing but has ended, which makes it loop;
			// during a fade themeMusicPlaying is already false, so a track that ends mid-fade is
			// not restarted.
			if(themeMusicPlaying && !themeMusic.IsPlaying)
			{
				themeMusic.Stop();
				themeMusic.Play();
			}

			if(fadeProgress.HasValue)
			{
				fadeProgress = fadeProgress.Value + elapsedSeconds;
				// The fade lasts one second: with 0.25 s frames the volume goes 0.75, 0.5, 0.25,
				// and the fourth frame reaches 1.0 and stops the track.
				themeMusic.Volume = 1f - (float)fadeProgress.Value;
				if(fadeProgress.Value >= 1.0)
				{
					themeMusic.Stop();
					fadeProgress = Maybe.Nothing;
				}
			}
		}
	}

	internal static class PersistenceManager
	{
		static readonly string SavePath = System.IO.Path.Combine(Global.Platform.InternalSavePath, "save.dat");
		static SaveFile saveFile = new SaveFile();

		static PersistenceManager()
		{
			Load();
		}

		public static bool IsLevelComplete(MissionType mission)
		{
			// Debug builds and cheat mode unlock every level whatever the save holds.
			if (BuildSettings.IsDebug || GameGlobal.EnableCheatMode)
				return true;

			return saveFile.CompletedLevels.Contains(mission.SaveID);
		}


		/// <summary>
		/// Counts completed IDs of the form name-N with N of 3 or more: "forest-3" counts,
		/// "forest-2" does not, and "a-b-3" is skipped for having three parts.
		/// </summary>
		public static int GetAllTrophiesEarned()
		{
			if (BuildSettings.Debug_EarnedAllTrophies)
			{
				return EcosystemTypes.All.Length*4;
			}

			int result = 0;

			foreach (var level in saveFile.CompletedLevels.ToArray())
			{
				var splits = level.Split('-');
				if (splits.Length == 2)
				{
					int stars;
					if (int.TryParse(splits[1], out stars))
					{
						if (stars >= 3)
							++result;
					}
				}
			}

			return result;
		}

		public static void OnAchievementUnlocked(string achievementID)
		{
		}

		public static void RecordLevelComplete(MissionType mission)
		{
			OnAchievementUnlocked(mission.SaveID);

			Debug.Log("RecordLevelComplete");

			// The set ignores duplicates, so recording a level twice leaves one entry, though the
			// file is still rewritten.
			saveFile.CompletedLevels.Add(mission.SaveID);
			Save();
		}

		public static void Save()
		{
			Debug.Log ("*****save"); 
			// Creates the save folder first, because WriteAllText fails when the directory does
			// not exist.
			Directory.CreateDirectory(Global.Platform.InternalSavePath);
			File.WriteAllText(SavePath, saveFile.Serialize());			
		}

		public static void Load()
		{
			Debug.Log ("*****load");

			saveFile.DeserializeInPlace();
		}

		public static void LoadAsync()
		{
			Debug.Log ("*****LoadAsync");

			AmplifyStartupFlow.Instance.LoadGameDataAsync();
		}

		public static void LoadWithString(string data)
		{
			Debug.Log ("*****LoadWithString");

			saveFile.DeserializeInPlaceWithString(data);
		}

		public class SaveFile
		{
			public HashSet<string> CompletedLevels = new HashSet<string>();

			/// <summary>
			/// The format is one line of comma-joined level IDs, so an ID containing a comma would
			/// be split into two on load.
			/// </summary>
			public string Serialize()
			{
				var result = new StringBuilder();
				result.Append(string.Join(",", CompletedLevels.ToArray()));
				result.Append("\n");

				return result.ToString();
			}

			/// <summary>
			/// Only the first line is read; the result replaces the static saveFile and not this
			/// instance, so calling it on the current save swaps the save out. Empty data gives a
			/// set holding one empty string.
			/// </summary>
			public void DeserializeInPlaceCallback(string data)
			{
				var newSaveFile = new SaveFile();

				var parts = data.Split('\n');
				newSaveFile.CompletedLevels = new HashSet<string>(parts[0].Split(new[] {','}));

				saveFile = newSaveFile;
			}

			/// <summary>
			/// Any failure, such as no save file yet, keeps the current in-memory save unchanged.
			/// </summary>
			public void DeserializeInPlace()
			{
				try
				{
					string data = File.ReadAllText(SavePath);
					DeserializeInPlaceCallback(data);
				}
				catch(Exception)
				{
					// Ignored.
				}
			}

			public void DeserializeInPlaceWithString(string data)
			{
				try
				{
					var newSaveFile = new SaveFile();
					// A null string is treated as an empty save, and any parse failure resets to a
					// fresh, empty save.
					if (data == null)
						data = string.Empty;
					Debug.Log("@#@data: " + data);
					var parts = data.Split('\n');
					newSaveFile.CompletedLevels = new HashSet<string>(parts[0].Split(new[] { ',' }));
					saveFile = newSaveFile;
				}
				catch (Exception)
				{
					Debug.Log ("Fellout! Making New");
					saveFile = new PersistenceManager.SaveFile();
				}
				return;
			}

			private void HandleStorageLoadComplete()
			{
			}

			public class CBGetter : MonoBehaviour
			{
				public delegate void callbackDelegate(string result);

				public callbackDelegate callback;

				/// <summary>
				/// Forwards a string result to whatever callback was assigned.
				/// </summary>
				public void CB(string result)
				{
					callback(result);
				}
			}
		}
	}

	public class SceneSwiper
	{
		static float SwipeSpeed = 1.5f;
		static float SwipeTime = 0.25f;

		static float ScaleMin = 1f;
		static float ScaleMax = 1.4f;
		static float Spacing = 340;

		TouchButtonWidget[] buttons;

		/// <summary>
		/// Used by nothing in the carousel's shown code.
		/// </summary>
		float zValue = -0.1f;

		/// <summary>
		/// rotation is the index the carousel settles on; offset is the continuous position drawn
		/// on screen, which eases toward rotation.
		/// </summary>
		int rotation;
		float offset;

		Maybe<Vector2> touchPosition = Maybe.Nothing;
		Maybe<int> activeTouchID = Maybe.Nothing;
		bool dontSnap;

		Action selectionCallback;

		public SceneSwiper(Scene[] scenes, Action selectionCallback)
		{
			buttons = new TouchButtonWidget[scenes.Length];

			for(int i = 0; i < buttons.Length; i++)
			{
				var index = i;
				buttons[i] = new TouchButtonWidget(scenes[i], scenes[i], () => OnPressedScene(index));
			}

			rotation = 0;
			offset = 0;

			this.selectionCallback = selectionCallback;
		}

		/// <summary>
		/// Only the buttons are replaced; rotation and offset stay as they were, even if they now
		/// point past the new count.
		/// </summary>
		public void RefreshScenes(Scene[] scenes)
		{
			buttons = new TouchButtonWidget[scenes.Length];
			
			for(int i = 0; i < buttons.Length; i++)
			{
				var index = i;
				buttons[i] = new TouchButtonWidget(scenes[i], scenes[i], () => OnPressedScene(index));
			}
		}
		
		public void Update(double elapsedTime)
		{
			// Easing runs only with no finger down; at 1/SwipeTime units per second a 0.1 s frame
			// moves offset 0.4, clamped so it never passes rotation.
			if(!activeTouchID.HasValue)
			{
				if(offset > rotation)
				{
					offset -= (float)elapsedTime / SwipeTime;

					if(offset < rotation)
					{
						offset = rotation;
					}
				}
				else if(offset < rotation)
				{
					offset += (float)elapsedTime / SwipeTime;

					if(offset > rotation)
					{
						offset = rotation;
					}
				}
			}
		}

		void OnTouchDown(TouchDownEvent e)
		{
			// Only the first finger is tracked; rotation snaps to the nearest index so a release
			// without motion keeps the current choice.
			if (!activeTouchID.HasValue)
			{
				activeTouchID = e.ID;
				touchPosition = e.Position;
				rotation = (int)System.Math.Round(offset);
				dontSnap = false;
			}
		}

		void OnTouchMotion(TouchMotionEvent e)
		{
			if (activeTouchID.HasValue && activeTouchID.ValueEquals(e.ID) && touchPosition.HasValue)
			{
				// Dragging 340 px to the right moves offset back 1.5 buttons; offset is held
				// within one slot beyond each end.
				offset -= SwipeSpeed * e.Motion.X / Spacing;
				if (offset < -1)
				{
					offset = -1;
				}
				if (offset > buttons.Length)
				{
					offset = buttons.Length;
				}
				// Moving more than 0.05 from the start marks the touch as a drag, which blocks the
				// button press that may follow it.
				if (Math.Abs(offset - rotation) > 0.05f)
				{
					dontSnap = true;
				}
			}
		}

		void OnTouchUp(TouchUpEvent e)
		{
			if (activeTouchID.HasValue && activeTouchID.ValueEquals(e.ID))
			{
				// The chosen index is the nearest button, clamped into 0 to buttons.Length - 1,
				// and Update then eases offset onto it.
				rotation = (int)Math.Round(offset);
				if (rotation < 0)
				{
					rotation = 0;
				}
				if (rotation >= buttons.Length)
				{
					rotation = buttons.Length - 1;
				}

				activeTouchID = Maybe.Nothing;
				touchPosition = Maybe.Nothing;
			}
		}

		void OnPressedScene(int index)
		{
			// A press on the centered button fires the selection only once the carousel has
			// settled within 0.05 of it; a press on any other button makes it the target.
			if (!dontSnap)
			{
				if (index == rotation)
				{
					if (Math.Abs(offset - index) < 0.05f)
					{
						selectionCallback();
					}
				}
				else
				{
					rotation = index;
				}
			}
			dontSnap = false;
		}

		public int GetRotation()
		{
			return rotation;
		}

		/// <summary>
		/// Jumps straight to the index, skipping the easing.
		/// </summary>
		public void SetRotation(int newRotation)
		{
			offset = newRotation;
			rotation = newRotation;
		}

		public IEnumerable<Scene> BuildScenes(LogicalResolution resolution)
		{
			// The touch handlers come before the buttons in the returned scenes.
			yield return Scene.EventHandler<TouchDownEvent>(OnTouchDown);
			yield return Scene.EventHandler<TouchMotionEvent>(OnTouchMotion);
			yield return Scene.EventHandler<TouchUpEvent>(OnTouchUp);

			for(int i = 0; i < buttons.Length; i++)
			{
				// The base is 2*1 - 1.4 = 0.6, so scale is 1.4 at the center, about 1.08 half a
				// slot away and 0.84 one slot away, which clamps to 1; only buttons within about
				// 0.66 of offset are enlarged.
				var scale = ScaleMax * (float)Math.Pow(2 * ScaleMin - ScaleMax, Math.Abs(i - offset));
				if(scale < ScaleMin)
				{
					scale = ScaleMin;
				}

				// Each button is centered on the screen and shifted 340 units per slot from the
				// current offset.
				yield return buttons[i].Scene
					.Scale(scale)
					.Translate(resolution.Bounds.Center)
					.Translate((i - offset) * Spacing, 0, 0)
					;
			}
		}
	}
}
