/*
 * An in-game console that mirrors Unity log messages into a capped text view and runs typed
 * commands looked up by name in a static table. The first instance becomes the persistent Instance
 * in Awake, registers the echo, help and clear commands, and subscribes to Unity's log event.
 * LogToConsole colors each message by severity and hands it to UpdateView, which keeps only the
 * newest lines. While the panel is active, Update completes input on Tab and OnGUI refreshes the
 * suggestion preview and runs the input on Return. Echo goes through Instance, so it needs a
 * ConsoleView to have woken first.
 */
namespace PriveTec.UI {

	using System;
	using System.Linq;
	using System.Text;
	using System.Collections.Generic;

	using UnityEngine;
	using UnityEngine.UI;

	[AddComponentMenu("PriveTec/UI/Console View")]
	public class ConsoleView : MonoBehaviour {

		/// <summary>
		/// The maximum number of lines kept. UpdateView drops the oldest line once the count goes
		/// past this.
		/// </summary>
		public const int History = 40;
		static ConsoleView Instance = null;

		/// <summary>
		/// The registry is shared by every instance. Execution matches keys exactly, while
		/// suggestions ignore case.
		/// </summary>
		static Dictionary<string, Action<string[]>> Commands = new Dictionary<string, Action<string[]>> ();

		Queue<string> log = new Queue<string>();

        [SerializeField] Text output = null;
        [SerializeField] Text autofillPreview = null;
        [SerializeField] InputField input = null;
		[SerializeField] GameObject showButton = null;
		[SerializeField] GameObject consoleView = null;

		void Awake() {
			// Only the first ConsoleView sets Instance, registers the built-in commands and
			// subscribes to logs. Awake does none of this for later ones.
			if (Instance == null) {
				Instance = this;
				DontDestroyOnLoad (this.gameObject);
				this.gameObject.name = "(Singleton) Console View";

				RegisterCommand ("echo", (args) => {
					if (args.Length > 0) {
						Echo(string.Join(" ", args), LogType.Log);
					}
				});

				// With no argument, help lists every command. With an argument, it lists the
				// commands starting with it, ignoring case.
				RegisterCommand ("help", (args) => {
					if (args.Length == 0) {
						foreach (var pair in Commands) {
							Echo (pair.Key, LogType.Log);
						}
					} else {
						var matches = GetPotentialCommandMatches(args [0]);
						foreach (var match in matches) {
							Echo(match, LogType.Log);
						}
					}
				});

				RegisterCommand ("clear", (args) => {
					log.Clear();
					UpdateView(string.Empty);
				});

				// From here on, Debug.Log calls anywhere show up in the view, including the line
				// logged next.
				Application.logMessageReceived += Application_LogMessageReceived;
				Debug.Log ("ConsoleView Initialized");
			}
		}

        void Application_LogMessageReceived (string message, string stackTrace, LogType type)
        {
			LogToConsole (message, stackTrace, type);
        }

		void LogToConsole (string message, string stackTrace, LogType type)
		{
			switch (type) {
			case LogType.Exception:
				// An exception adds two lines, the message and the stack trace, and both count
				// toward History.
				UpdateView (string.Format ("<color=#FBB>{0}</color>", message));
				UpdateView (string.Format ("<color=#FBB>{0}</color>", stackTrace));
				break;
			case LogType.Error:
			case LogType.Assert:
				UpdateView (string.Format ("<color=#FBB>{0}</color>", message));
				break;
				
			case LogType.Warning:
				UpdateView (string.Format ("<color=#FFC>{0}</color>", message));
				break;
				
			case LogType.Log:
				UpdateView (message);
				break;

			default:
				break;
			}
			
		}

        void UpdateView(string message)
        {
			log.Enqueue(message);
			// For example, when a 41st line is added, the oldest is removed, so the view shows the
			// newest 40.
			if (log.Count > ConsoleView.History)
				log.Dequeue();
			
            output.text = string.Join ("\n", log.ToArray ());
        }

		void Update()
		{
			// While the panel is hidden, neither the Tab nor the Return handling runs.
			if (!consoleView.activeSelf) {
				return;
			}
			if (input.isFocused && Input.GetKeyDown(KeyCode.Tab)) {
				TryAutocompleteInput ();
			}
		}

		void OnGUI () {
			if (!consoleView.activeSelf) {
				return;
			}
			UpdateAutocompleteText ();
			if (input.isFocused && Input.GetKeyDown(KeyCode.Return)) {
				ExecuteCommand ();
			}
		}

		void UpdateAutocompleteText() {
			autofillPreview.text = string.Empty;
			// only shows suggestion if there is an input string and the string doesnt contains a space.
			// commands dont contain spaces, it may be an console error/warning.
			if (!string.IsNullOrEmpty (input.text) && input.text.Split (' ').Count () == 1) {
				var matches = GetPotentialCommandMatches(input.text);
				var autofill = GetClosestPartialCommandMatch(matches);
				if (!string.IsNullOrEmpty(autofill)) {
					StringBuilder preview = new StringBuilder ();
					// The typed part is wrapped in a fully transparent color, so the overlay shows
					// only the remaining characters. For example, "he" with autofill "help" shows
					// just "lp". Every match starts with the input, so autofill is never shorter
					// than it.
					preview.Append ("<color=#0000>").Append (input.text).Append ("</color>").Append (autofill.Substring (input.text.Length));
					autofillPreview.text = preview.ToString ();
				}
			}
		}

		public void ExecuteCommand ()
		{
			if (string.IsNullOrEmpty(input.text)) {
				return;
			}
			// The typed line is echoed in grey before the command runs.
			UpdateView (string.Format ("<color=#BBB>> {0}</color>", input.text));
			
			// Only spaces are trimmed and split on, so two spaces in a row yield an empty
			// argument.
			var args = input.text.Trim(' ').Split(new char[] { ' ' });
			input.text = string.Empty;
			switch (args.Length) {
			case 0:
				break;
			case 1:
				ExecuteCommand (args [0]);
				break;
			default:
				ExecuteCommand (args [0], args.Skip (1).ToArray ());
				break;
			}
		}

		public void ShowConsoleView() {
			showButton.SetActive (false);
			consoleView.SetActive (true);
		}

		public void HideConsoleView() {
			showButton.SetActive (true);
			consoleView.SetActive (false);
		}

		public void TryAutocompleteInput() {
			var matches = GetPotentialCommandMatches (input.text);
			var autofill = GetClosestPartialCommandMatch (matches);
			if (!string.IsNullOrEmpty (autofill)) {
				// When the shared prefix is no longer than the input, nothing can be completed, so
				// the candidates are listed instead. Otherwise the input is replaced with the
				// prefix, which takes its casing from the first match.
				if (autofill.Length == input.text.Length) {
					foreach (var match in matches) {
						Echo(match, LogType.Log);
					}
				} else {
					input.text = autofill;
					input.MoveTextEnd (false);
				}
			}
		}

		public static void RegisterCommand (string command, Action<string[]> callback) {
			// Registering an existing name replaces its callback.
			Commands [command] = callback;
		}

		public static void ExecuteCommand (string commmand, params string[] args) {
			Action<string[]> action = null;
			if (Commands.TryGetValue (commmand, out action)) {
				action.Invoke (args);
			}
			else {
				// Without an exact match, commands starting with the typed name are offered as
				// suggestions.
				var matches = GetPotentialCommandMatches (commmand);
				if (matches.Count == 0) {
					Echo (string.Format ("'{0}' is not a recognised command.", commmand), LogType.Error);
				} else {
					var matchString = string.Join(", ", matches.ToArray());
					Echo (string.Format ("'{0}' is not a recognised command, did you mean {1}.", commmand, matchString), LogType.Error);
				}
			}
		}

		static List<string> GetPotentialCommandMatches(string partialString) {
			var suggestions = new List<string> ();
			if (!string.IsNullOrEmpty (partialString)) {
				foreach (var key in Commands.Keys) {
					// The match ignores case, so "HE" matches "help".
					if (partialString.Length <= key.Length && key.ToLower ().StartsWith (partialString.ToLower ())) {
						suggestions.Add (key);
					}
				}
			}
			return suggestions;
		}

		static string GetClosestPartialCommandMatch(List<string> potentialMatches) {
			if (potentialMatches.Count == 0) {
				return string.Empty;
			}

			// This starts from the first match and trims it to the prefix shared with each later
			// one, ignoring case. For example, "clear" and "close" give "cl".
			StringBuilder autofill = new StringBuilder (potentialMatches [0]);

			for (int i = 1; i < potentialMatches.Count; i++) {
				int j = 0;
				while (j < potentialMatches[i].Length && j < autofill.Length) {
					if (char.ToLower (potentialMatches [i] [j]) == char.ToLower (autofill [j]))
						j++;
					else
						break;
				}
				autofill.Remove (j, autofill.Length - j);
			}
			return autofill.ToString ();
		}

		public static void Echo (string message, LogType logType = LogType.Log) {
			// Unsubscribing around the Unity log call stops the event handler from adding the
			// message a second time. The message is then added directly in bold, together with the
			// current stack trace.
			Application.logMessageReceived -= Instance.Application_LogMessageReceived;
			Debug.unityLogger.Log (logType, "Console", message);
			Application.logMessageReceived += Instance.Application_LogMessageReceived;
			StringBuilder boldString = new StringBuilder ();
			boldString.Append ("<b>").Append (message).Append ("</b>");
			Instance.LogToConsole (boldString.ToString (), StackTraceUtility.ExtractStackTrace(), logType);
		}
   }	
}
