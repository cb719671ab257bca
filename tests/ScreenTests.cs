/*
 * Drives the example player through its typed commands and checks what the scripts print, draw and
 * set. The constructor sends Console output to a StringWriter and calls Player.Begin, so every
 * test starts on the Start level with "Level Start" already written. xUnit builds a new instance
 * for each test, which reruns that setup. Drew searches GUI.drawn, which holds only what the last
 * frame drew.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScreenTests {
	StringWriter output = new StringWriter();

	public ScreenTests() {
		Console.SetOut(output);
		Player.Begin();
	}

	/// <summary>
	/// First record of the last frame that contains the text, or null. Each record reads kind,
	/// rect, content and background name.
	/// </summary>
	static string Drew(string content) { return GUI.drawn.Find(d => d.Contains(content)); }

	[Fact]
	public void StartMenu() {
		Player.Run("click MarketButton");
		Player.Run("click VKButton");
		Player.Run("click TwitterButton");
		Player.Run("click ExitButton");
		// ExitButton prints Quit and sets quit, but Run keeps working because only Main checks
		// that flag.
		Assert.Equal("Level Start\nOpen market://search?q=pub:Example Games\nOpen https://vk.com/examplegames\nOpen https://twitter.com/ExampleGames\nQuit\n", output.ToString());
		Player.Run("key Escape");
		Assert.EndsWith("Quit\nQuit\n", output.ToString());
		Player.Run("click PlayButton");
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void PropPicker() {
		Player.Run("click PlayButton");
		Player.Run("frames 1");
		// Three props sit one screen width (360) apart: 65 - 360 = -295 and 65 + 360 = 425.
		Assert.StartsWith("Button -295,50 ", Drew("Buttons/a"));
		Assert.StartsWith("Button 65,50 ", Drew("Buttons/b"));
		Assert.StartsWith("Button 425,50 ", Drew("Buttons/c"));
		Assert.NotNull(Drew("buttons/vlevo"));
		Player.Run("tap 300 480");
		MainGUI menu = GameObject.Find("MainGUI").GetComponent<MainGUI>();
		// One frame after the tap, Offset is -7. The 51 frames that follow bring it to -360, one
		// full screen.
		Assert.Equal(-7, menu.Offset);
		Player.Run("frames 51");
		Assert.Equal(-360, menu.Offset);
		Assert.Null(Drew("buttons/vpravo"));
		// A tap at 180,200 picks the prop that is centred on screen at that moment.
		Player.Run("tap 180 200");
		Assert.Equal("c", GameController.ActiveTool);
		Assert.Equal("Shok", Application.loadedLevelName);
	}

	[Fact]
	public void LeftArrowAndBack() {
		Player.Run("click PlayButton");
		Player.Run("tap 50 480");
		Player.Run("frames 51");
		Assert.Equal(360, GameObject.Find("MainGUI").GetComponent<MainGUI>().Offset);
		Assert.Null(Drew("buttons/vlevo"));
		Player.Run("tap 180 200");
		Assert.Equal("a", GameController.ActiveTool);
		Player.Run("key Escape");
		Player.Run("click PlayButton");
		Player.Run("key Escape");
		Assert.Equal("Start", Application.loadedLevelName);
	}

	[Fact]
	public void PropScreen() {
		Player.Run("click PlayButton");
		Player.Run("tap 180 200");
		Player.Run("frames 1");
		Assert.EndsWith(" img/b", Drew("RepeatButton"));
		Player.Run("tap 180 300");
		// The engine may call OnGUI more than once a frame.
		Shock shock = GameObject.Find("Main Camera").GetComponent<Shock>();
		// Ten extra OnGUI calls inside frames check that the result doesn't depend on how often
		// OnGUI runs.
		for (int i = 0; i < 10; i++) Application.Frame(() => Application.Call(shock, "OnGUI"));
		Assert.EndsWith(" img/b1", Drew("RepeatButton"));
		AudioSource audio = shock.audio;
		// The sound is still playing after 69 more frames and stops on the next one.
		Player.Run("frames 69");
		Assert.True(audio.isPlaying);
		Player.Run("frames 1");
		Assert.False(audio.isPlaying);
		Assert.Contains("Playing sounds/b\nStopped sounds/b\n", output.ToString());
		Player.Run("tap 300 30");
		Assert.Equal("Start", Application.loadedLevelName);
	}
}
