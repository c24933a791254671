using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class GarageTests {
	/// <summary>
	/// Every bool static of bikeselect but custombikecolor, that is, the part flags; PartFlags
	/// gives the names of those set, and an empty string when none is.
	/// </summary>
	static readonly FieldInfo[] partflags = typeof(bikeselect).GetFields()
		.Where(f => f.FieldType == typeof(bool) && f.Name != "custombikecolor").ToArray();

	static string PartFlags() { return string.Join(" ", partflags.Where(f => (bool)f.GetValue(null)).Select(f => f.Name)); }

	[Theory]
	[InlineData("eksatmisi2", 2)]
	[InlineData("eksatmisi9", 1)]
	public void ExhaustClickPlaysTheScrewAndPicksByName(string name, int exhaust) {
		Engine.Fresh();
		// Starting from 1 means the eksatmisi2 row can pass only if the click changes the pick.
		bikeselect.eksatmisi = 1;
		var camera = new GameObject("camera");
		camera.AddComponent<AudioSource>();
		var select = new GameObject(name).AddComponent<eksatmisiselect>();
		select.cam = camera;
		select.audioscrew = Engine.Clip("screw", 1);
		Assert.Equal("plays screw", Engine.Printed(() => select.gameObject.SendMessage("OnMouseDown")));
		Assert.Equal(exhaust, bikeselect.eksatmisi);
	}

	[Theory]
	[InlineData("newmodingglx", "newmodingglx")]
	[InlineData("newmodingother", "")]
	public void PartClickSetsTheNamedFlagOnce(string name, string flags) {
		Engine.Fresh();
		foreach (var f in partflags) f.SetValue(null, false);
		bikeselect.custombikecolor = true;
		var part = new GameObject(name);
		part.AddComponent<newmodding>();
		part.SendMessage("OnMouseDown");
		// The click clears custombikecolor at once, but the flag appears only after a frame has
		// run.
		Assert.False(bikeselect.custombikecolor);
		Engine.Frames(1);
		Assert.Equal(flags, PartFlags());
		// Clearing the flags and running one more frame checks that the click sets its flag once
		// and not every frame.
		foreach (var f in partflags) f.SetValue(null, false);
		Engine.Frames(1);
		Assert.Equal("", PartFlags());
	}

	[Fact]
	public void ModdingClickTurnsTheLookAtCameraTowardThePart() {
		Engine.Fresh();
		SmoothLookAt.target = null;
		bikeselect.custombikecolor = true;
		var camera = new GameObject("camera");
		camera.AddComponent<SmoothLookAt>();
		var mod = new GameObject("modding").AddComponent<modding>();
		mod.moding1 = new GameObject("moding1").transform;
		mod.moding1.position = new Vector3(10, 0, 0);
		// With no target, this frame leaves the camera at identity. After the click, a 1/16 s
		// frame gives Slerp a t of 0.0625 × 6 = 0.375, so y lies part way toward sin 45° ≈ 0.707.
		// The one-second frame gives 6, clamped to 1, which reaches the target.
		Player.Frame(0.0625f);
		Assert.Equal(Quaternion.identity, camera.transform.rotation);
		mod.gameObject.SendMessage("OnMouseDown");
		Assert.False(bikeselect.custombikecolor);
		Player.Frame(0.0625f);
		Assert.InRange(camera.transform.rotation.y, 0.1f, 0.6f);
		Engine.Frames(1);
		Assert.Equal(Quaternion.Euler(new Vector3(0, 90, 0)).y, camera.transform.rotation.y, 4);
	}

	[Theory]
	[InlineData(1, "Greek")]
	[InlineData(5, "language")]
	public void LanguageNamesTheObject(int bn, string name) {
		Engine.Fresh();
		translation.bn = bn;
		var language = new GameObject("language");
		language.AddComponent<langindef>();
		Engine.Frames(1);
		Assert.Equal(name, language.name);
	}

	[Fact]
	public void ChristmasLightsChangeColourASecondApart() {
		Engine.Fresh();
		var lights = new GameObject("lights");
		var light = lights.AddComponent<Light>();
		light.color = new Color(1, 1, 1, 1);
		lights.AddComponent<christmaslights>();
		Engine.Frames(1);
		Assert.Equal(new Color(1, 1, 1, 1), light.color);
		foreach (var colour in new[] { Color.red, Color.green, Color.blue, Color.yellow, Color.clear }) {
			Engine.Frames(1);
			Assert.Equal(colour, light.color);
		}
		// After clear the cycle takes two seconds, not one, to come back to red.
		Engine.Frames(2);
		Assert.Equal(Color.red, light.color);
	}

	[Fact]
	public void DrinkClickPlaysItsThreeClipsEachAfterTheOneBefore() {
		Engine.Fresh();
		var drink = new GameObject("drink");
		drink.AddComponent<AudioSource>();
		var easter = drink.AddComponent<EasterDrink>();
		easter.easteraudio = Engine.Clip("easteraudio", 1);
		easter.easteraudioaw = Engine.Clip("easteraudioaw", 2);
		easter.easteraudiofull = Engine.Clip("easteraudiofull", 1);
		// Each clip waits for the one before it: easteraudio plays on the click, easteraudioaw one
		// second later (its length 1), easteraudiofull two seconds after that, and then nothing
		// plays.
		Assert.Equal("plays easteraudio", Engine.Printed(() => drink.SendMessage("OnMouseDown")));
		Assert.Equal("plays easteraudioaw", Engine.Printed(() => Engine.Frames(1)));
		Assert.Equal("", Engine.Printed(() => Engine.Frames(1)));
		Assert.Equal("plays easteraudiofull", Engine.Printed(() => Engine.Frames(1)));
		Assert.Equal("", Engine.Printed(() => Engine.Frames(3)));
	}
}
