/*
 * Checks the scripts that open the game: the intro, the loading screen and the music player. Each
 * test starts a fresh scene, sets the clips, pictures, statics and screen size the scripts read,
 * and runs one-second frames. It then looks at the loaded level, the picture and GUI scale the
 * loading screen keeps, the player's saved volume and clip, and what is printed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class StartTests {
	[Fact]
	public void IntroLoadsTheNextLevelWhenItsClipHasPassed() {
		// Starting at level 4 shows that the intro adds one to the current level: it is still 4
		// after two seconds of a 2-second clip and 5 after the third.
		Engine.Fresh(4);
		new GameObject("intro").AddComponent<intro>().animlenght = new AnimationClip { length = 2 };
		Engine.Frames(2);
		Assert.Equal(4, Application.loadedLevel);
		Engine.Frames(1);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Theory]
	[InlineData(true, false, "p1 p2 p3", 5)]
	[InlineData(true, true, "p1 p2 p3", 5)]
	[InlineData(false, true, "cop1", 6)]
	[InlineData(false, false, "e1 e2", 6)]
	public void LoadingShowsTheModesPicturesThenLoadsTheLevel(bool practice, bool copmode, string pictures, int frames) {
		Engine.Fresh();
		translation.loading_p1 = new Texture { name = "p1" };
		translation.loading_p2 = new Texture { name = "p2" };
		translation.loading_p3 = new Texture { name = "p3" };
		translation.loading_cop1 = new Texture { name = "cop1" };
		translation.loading_e1 = new Texture { name = "e1" };
		translation.loading_e2 = new Texture { name = "e2" };
		Driving.practice = practice;
		Driving.copmode = copmode;
		loading.loadinglevel = 7;
		// Twice the 800 by 450 default, so the GUI matrix is expected to scale both axes by 2.
		Screen.width = 1600;
		Screen.height = 900;
		var screen = new GameObject("loading").AddComponent<loading>();
		var shown = new List<string>();
		for (var i = 0; i < frames; i++) {
			// The level stays 0 before every frame, so the load happens in the last frame.
			Assert.Equal(0, Application.loadedLevel);
			Engine.Frames(1);
			if (shown.LastOrDefault() != screen.loadingt.name) shown.Add(screen.loadingt.name);
		}
		Screen.width = 800;
		Screen.height = 450;
		Assert.Equal(pictures, string.Join(" ", shown));
		Assert.Equal(7, Application.loadedLevel);
		Assert.Equal(2, GUI.matrix[0, 0]);
		Assert.Equal(2, GUI.matrix[1, 1]);
	}

	[Fact]
	public void MusicPlayerPlaysTheTracksInTurnAtTheSavedVolume() {
		Engine.Fresh();
		var camera = new GameObject("camera");
		var audio = camera.AddComponent<AudioSource>();
		var music = camera.AddComponent<musicplayer>();
		var tracks = Enumerable.Range(1, 5).Select(n => Engine.Clip("track" + n, 2)).ToArray();
		music.track1 = tracks[0];
		music.track2 = tracks[1];
		music.track3 = tracks[2];
		music.track4 = tracks[3];
		music.track5 = tracks[4];
		Engine.Frames(1);
		// With no saved volume the player stores 0.4 and sets its source to it.
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("musicvolume"));
		Assert.Equal(0.4f, audio.volume);
		Assert.True(music.showsong);
		Assert.Equal(audio.clip.name, music.songname);
		Assert.True(music.animatepos > -289);
		// tracknumb × 10 rounds to the first track's index; with 2-second clips, every 3 seconds
		// moves to the next track, wrapping from track5 to track1.
		var first = (int)Math.Round(music.tracknumb * 10);
		Assert.Same(tracks[first], audio.clip);
		for (var next = first + 1; next <= first + 5; next++) {
			Engine.Frames(3);
			Assert.Same(tracks[next % 5], audio.clip);
		}
		Assert.StartsWith("opens https://", Engine.Printed(() => camera.SendMessage("OnMouseDown")));

		// A saved volume of 0 makes the player play nothing and clear its clip.
		PlayerPrefs.SetFloat("musicvolume", 0);
		Engine.Fresh();
		var silent = new GameObject("camera").AddComponent<AudioSource>();
		silent.clip = tracks[0];
		silent.gameObject.AddComponent<musicplayer>();
		Assert.Equal("", Engine.Printed(() => Engine.Frames(3)));
		Assert.Null(silent.clip);
	}
}
