/*
 * Loads the game's data classes and checks their contents, after the constructor installs the test
 * platform before each test. One test runs every asset class's static initializer, one checks each
 * tile type's scenes and texts, one reads the strings table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Game;
using Impeller;
using Xunit;

public class DataTests
{
	public DataTests()
	{
		TestPlatform.Install();
	}

	static IEnumerable<Type> WithNested(Type type)
	{
		// Yields the type itself, then depth-first every nested type, public or not, with their
		// own nested types.
		return new[] { type }.Concat(type.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic).SelectMany(WithNested));
	}

	[Fact]
	public void EveryDataClassLoads()
	{
		var failures = new List<string>();
		var roots = new[] { typeof(Sprites), typeof(Textures), typeof(Fonts), typeof(HindiFonts), typeof(Sounds), typeof(Music) };
		foreach (var type in roots.SelectMany(WithNested))
		{
			try
			{
				// Forces the static initializer; failures are gathered so one run reports every
				// broken class.
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			}
			catch (TypeInitializationException e)
			{
				failures.Add(type.FullName + ": " + e.InnerException);
			}
		}
		Assert.Empty(failures);
		// No path ending in .fnt may be among the resources the platform failed to find.
		Assert.DoesNotContain(TestPlatform.MissingTextResources, path => path.EndsWith(".fnt"));
	}

	[Fact]
	public void EveryTileTypeHasItsScenesAndTexts()
	{
		var tileTypes = typeof(PuzzleTileTypes).GetFields(BindingFlags.Public | BindingFlags.Static)
			.Where(field => field.FieldType == typeof(PuzzleTileType))
			.ToDictionary(field => field.Name, field => (PuzzleTileType)field.GetValue(null));
		Assert.NotEmpty(tileTypes);
		foreach (var (name, type) in tileTypes)
		{
			Assert.True(type != null, name);
			var scenes = new[] { type.Scene, type.SceneDead, type.SceneTiny, type.SceneFoodweb, type.FactPicture }
				.Concat(type.FoodScenes).Concat(type.FoodScenesChallenge1).Concat(type.FoodScenesChallenge2);
			Assert.True(scenes.All(scene => scene != null), name + " has a null scene");
			// Identity check: a board scene left as the shared empty scene means the type has no
			// art.
			Assert.False(ReferenceEquals(type.Scene, Scene.Empty) || ReferenceEquals(type.SceneTiny, Scene.Empty), name + " has no board scene");
			Assert.True(!type.Animation.HasValue || type.Animation.Value != null, name + " has a null animation");

			// Or(null) turns an absent optional text into null, which the next line skips.
			var texts = new[] { type.Name, type.Role, type.FoodwebInfo, type.AbilityName, type.FullName.Or(null), type.Description.Or(null) };
			foreach (var text in texts.Where(text => text != null))
				Assert.False(text.English.StartsWith("!MISSING!"), name + ": " + text.English);
		}
	}

	[Fact]
	public void StringsTableKeepsNewlinesQuotesAndContexts()
	{
		var instruction = "Rabbits eat their own poop for nutrition!\nPress the \"Poop\" button and select a target.";
		var text = L._(instruction);
		// The table entry keeps the newline and quotes, and all three languages match the English
		// here.
		Assert.Equal(new[] { instruction, instruction, instruction }, new[] { text.English, text.Spanish, text.Hindi });

		Assert.Equal("RABBIT", L._("RABBIT", "trophy label").Hindi);
		// The context is part of the key: without it the lookup misses and returns the missing
		// marker.
		Assert.StartsWith("!MISSING!", L._("RABBIT").English);
	}
}
