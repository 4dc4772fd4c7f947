/*
 * Exercises the console view, splash screen and singleton components by driving an engine host
 * frame by frame from xUnit. Each test starts from a reset host, builds its objects, then advances
 * time with EngineHost.Frame. Private serialized fields are filled through reflection while
 * objects are still inactive, so Awake sees them set. Enter types text, presses a key and runs one
 * frame before a test inspects the result.
 */
using System.Linq;
using System.Reflection;
using PriveTec.UI;
using RenbeTec.Core;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests that drive the Unity stand-in share its static state, so they run alone, one at a time.
/// </summary>
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection
{
}

[Collection("Engine")]
public class UnityPartsTests
{
	/// <summary>
	/// One frame at 30 frames per second; the splash loop adds these up to measure elapsed seconds.
	/// </summary>
	const float FrameTime = 1f / 30f;

	public UnityPartsTests()
	{
		// xUnit builds a new instance per test, so every test begins with the host's shared state
		// cleared.
		EngineHost.Reset();
	}

	static void SetField(object target, string name, object value)
	{
		// Looks up instance fields whether public or not; a misspelled name makes GetField return
		// null and SetValue throw.
		target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}

	/// <summary>
	/// Built inactive, so Awake runs once the serialized fields are set, as when Unity loads the prefab.
	/// </summary>
	static ConsoleView CreateConsole(out Text output, out InputField input)
	{
		var root = new GameObject("ConsoleUI");
		root.SetActive(false);
		var view = new GameObject("ConsoleView");
		var console = root.AddComponent<ConsoleView>();
		output = view.AddComponent<Text>();
		input = view.AddComponent<InputField>();
		SetField(console, "output", output);
		SetField(console, "autofillPreview", new GameObject("Autofill").AddComponent<Text>());
		SetField(console, "input", input);
		SetField(console, "showButton", new GameObject("ShowButton"));
		SetField(console, "consoleView", view);
		root.SetActive(true);
		// Keyboard input sent through EngineHost.Type and PressKey goes to this field.
		EngineHost.SetFocusedInput(input);
		return console;
	}

	static void Enter(string text, KeyCode key)
	{
		EngineHost.Type(text);
		EngineHost.PressKey(key);
		EngineHost.Frame(FrameTime);
	}

	static string LastLine(Text output)
	{
		return output.text.Split('\n').Last();
	}

	[Fact]
	public void ConsoleCompletesRunsAndClearsCommands()
	{
		Text output;
		InputField input;
		CreateConsole(out output, out input);

		Enter("he", KeyCode.Tab);
		Assert.Equal("help", input.text);

		// Tab already filled the field with "help", so typing nothing and pressing Return runs it.
		Enter("", KeyCode.Return);
		Assert.Equal(string.Empty, input.text);
		var lines = output.text.Split('\n');
		Assert.Contains("<color=#BBB>> help</color>", lines);
		Assert.Contains("<b>echo</b>", lines);
		Assert.Contains("<b>clear</b>", lines);

		// The argument keeps its inner spacing: the double space reaches the output unchanged.
		Enter("echo hi  there", KeyCode.Return);
		Assert.Equal("<b>hi  there</b>", LastLine(output));

		// Lookup is exact, so a prefix only earns a suggestion.
		Enter("ech", KeyCode.Return);
		Assert.Equal("<color=#FBB><b>'ech' is not a recognised command, did you mean echo.</b></color>", LastLine(output));
		Enter("zap", KeyCode.Return);
		Assert.Equal("<color=#FBB><b>'zap' is not a recognised command.</b></color>", LastLine(output));

		Enter("clear", KeyCode.Return);
		Assert.Equal(string.Empty, output.text);
	}

	[Fact]
	public void ConsoleKeepsTheLast40Lines()
	{
		Text output;
		InputField input;
		CreateConsole(out output, out input);

		// Each echo adds two lines, the command and its output.
		for (int i = 0; i < 45; i++)
		{
			Enter("echo " + i, KeyCode.Return);
		}

		// 45 commands make 90 lines and 40 are kept, so the first kept line is the command of echo
		// 25 (45 - 40 / 2) and the 40th is the output of echo 44.
		var lines = output.text.Split('\n');
		Assert.Equal(ConsoleView.History, lines.Length);
		Assert.Equal("<color=#BBB>> echo 25</color>", lines[0]);
		Assert.Equal("<b>44</b>", lines[39]);
	}

	[Theory]
	[InlineData("Game", true)]
	[InlineData("Splash", false)]
	public void SplashFadesItsLogosThenLoadsItsInitScene(string initSceneName, bool loads)
	{
		int gameLoads = 0;
		Image background = null, vendorLogo = null, logo = null;
		GameObject panel = null, dots = null;
		EngineHost.RegisterScene("Splash", () =>
		{
			dots = new GameObject("LoadingDots");
			dots.AddComponent<LoadingDots>();
			panel = new GameObject("SplashPanel");
			panel.SetActive(false);
			var splash = new GameObject("Splash").AddComponent<SplashScreen>();
			splash.splashbackgroud = background = new GameObject("Background").AddComponent<Image>();
			splash.vandorLogo = vendorLogo = new GameObject("VendorLogo").AddComponent<Image>();
			splash.renbeTecLogo = logo = new GameObject("Logo").AddComponent<Image>();
			SetField(splash, "splashPanel", panel);
			splash.InitSceneName = initSceneName;
		});
		EngineHost.RegisterScene("Game", () => gameLoads++);
		EngineHost.LoadScene("Splash");
		// Muted here so the final check shows the splash restored the listener volume to 1.
		AudioListener.volume = 0f;

		float seconds = 0f;
		float vendorAlphaWhenDotsHide = -1f;
		// Stops after 8 seconds or at the first load of Game; when loading is expected, it must
		// come between 6 and 6.5 seconds.
		while (seconds < 8f && gameLoads == 0)
		{
			EngineHost.Frame(FrameTime);
			seconds += FrameTime;
			// Captures the vendor logo's alpha in the first frame the loading dots are inactive.
			if (!dots.activeSelf && vendorAlphaWhenDotsHide < 0f)
			{
				vendorAlphaWhenDotsHide = vendorLogo.color.a;
			}
		}

		Assert.True(panel.activeSelf);
		Assert.Equal(1f, vendorAlphaWhenDotsHide);
		Assert.Equal(0f, background.color.a);
		Assert.Equal(0f, vendorLogo.color.a);
		Assert.Equal(0f, logo.color.a);
		Assert.Equal(1f, AudioListener.volume);
		if (loads)
		{
			Assert.Equal(1, gameLoads);
			Assert.InRange(seconds, 6f, 6.5f);
			Assert.Equal("Game", Application.loadedLevelName);
			Assert.Null(SplashScreen.Instance);
		}
		else
		{
			// Already in the init scene: no reload.
			Assert.Equal(0, gameLoads);
			Assert.Equal("Splash", Application.loadedLevelName);
			Assert.NotNull(SplashScreen.Instance);
		}
	}

	class Counter : Singleton<Counter>
	{
		/// <summary>
		/// Counts OnInitialize calls so the test sees how many times initialization ran.
		/// </summary>
		public int Initializations;

		protected override void OnInitialize()
		{
			Initializations++;
		}
	}

	[Fact]
	public void SingletonIsCreatedOnceAndRecreatedAfterDestroy()
	{
		var first = Counter.Instance;
		Assert.Same(first, Counter.Instance);
		int events = 0;
		first.Initialized += () => events++;
		// A second Initialize on an already created instance neither reruns OnInitialize nor
		// raises Initialized.
		first.Initialize();
		Assert.Equal(1, first.Initializations);
		Assert.Equal(0, events);

		EngineHost.RegisterScene("Next", () => { });
		EngineHost.LoadScene("Next");
		Assert.Same(first, Counter.Instance);

		UnityEngine.Object.Destroy(first.gameObject);
		// One frame runs after Destroy before Instance is read, and the next read yields a new,
		// freshly initialized object.
		EngineHost.Frame(FrameTime);
		var second = Counter.Instance;
		Assert.NotSame(first, second);
		Assert.Equal(1, second.Initializations);
	}
}
