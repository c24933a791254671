/*
 * Checks the ride scripts against fresh scenes. Killer builds a killer prefab with bikeint at -1,
 * so the prefab's own Awake spawns nothing, then sets the chosen index and instantiates it, which
 * runs the clone's Awake. That Awake spawns the bike and fills Driving's statics. The other tests
 * set their statics, add the scripts and run one-second frames or send contacts, then read joints,
 * wheels, rotations and flags.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class RideTests {
	/// <summary>The scene's killer: set up first, then placed as the scene does, which runs its Awake.</summary>
	static killer Killer(int bike) {
		Engine.Fresh();
		// Driving's statics outlive a scene, so they are cleared here to make the null checks of
		// the out-of-range test depend on this run alone.
		Driving.killerobj = Driving.riderlook = null;
		Driving.maincamera = null;
		killer.bikeint = -1;
		var prefab = new GameObject("killer").AddComponent<killer>();
		prefab.bike1 = new GameObject("bike1").transform;
		prefab.bike2 = new GameObject("bike2").transform;
		prefab.bike3 = new GameObject("bike3").transform;
		prefab.bike4 = new GameObject("bike4").transform;
		prefab.riderlook = new GameObject("riderlook").transform;
		prefab.maincamera = new GameObject("camera").AddComponent<Camera>();
		killer.bikeint = bike;
		return (killer)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
	}

	[Fact]
	public void KillerSpawnsTheChosenBikeAndDestroysWhatEntersIt() {
		var placed = Killer(0);
		var bike = GameObject.Find("bike1(Clone)");
		// Index 0 picks bike1, cloned at this fixed pose and turned by Euler(270, 180, 0).
		Assert.Equal(new Vector3(1038.641f, 0.4847132f, 957.6158f), bike.transform.position);
		Assert.Equal(Quaternion.Euler(new Vector3(270, 180, 0)), bike.transform.rotation);
		Assert.Same(placed.transform, Driving.killerobj);
		Assert.Same(placed.riderlook, Driving.riderlook);
		Assert.Same(placed.maincamera, Driving.maincamera);
		// Any collider entering the killer takes its object out of the scene.
		placed.gameObject.SendMessage("OnTriggerEnter", new GameObject("rock").AddComponent<Collider>());
		Assert.Null(GameObject.Find("rock"));
	}

	[Fact]
	public void KillerWithABikeOutsideTheFourSpawnsNothing() {
		// The bikes take indexes 0 to 3, so 4 spawns none of them and fills none of Driving's
		// statics.
		Killer(4);
		for (var n = 1; n <= 4; n++) Assert.Null(GameObject.Find("bike" + n + "(Clone)"));
		Assert.Null(Driving.killerobj);
		Assert.Null(Driving.riderlook);
		Assert.Null(Driving.maincamera);
	}

	[Theory]
	[InlineData(0, 0f, 19f)]
	[InlineData(1, 25f, 25f)]
	[InlineData(2, 25f, 7f)]
	public void TuningGoesOntoTheJointsAndTheWheel(int bike, float soustampros, float frontspring) {
		Engine.Fresh();
		var tuning = new GameObject("tuning").AddComponent<ftiaksimoscript>();
		tuning.soustapisoobj = new GameObject("rear");
		var rear = tuning.soustapisoobj.AddComponent<HingeJoint>();
		tuning.soustamprosobj = new GameObject("front");
		var front = tuning.soustamprosobj.AddComponent<ConfigurableJoint>();
		// Preset to 7 so the bike 2 row can show the front spring left alone: bike 0 sets 19
		// whatever soustampros is, and bike 1 copies soustampros, 25.
		front.zDrive.positionSpring = 7;
		tuning.rodaobj = new GameObject("wheel");
		var wheel = tuning.rodaobj.AddComponent<WheelCollider>();
		tuning.rodarotation = tuning.rodaobj.transform;
		bikeselect.bikeint = bike;
		ftiaksimoscript.soustapiso = 30;
		ftiaksimoscript.soustampros = soustampros;
		ftiaksimoscript.gkazi = 10;
		ftiaksimoscript.freno = 50;
		ftiaksimoscript.go = ftiaksimoscript.stop = true;
		Engine.Frames(1);
		Assert.Equal(30, rear.spring.spring);
		Assert.Equal(frontspring, front.zDrive.positionSpring);
		// A gkazi of 10 turns the wheel's transform by -10 degrees about x in one frame.
		Assert.Equal(Quaternion.Euler(new Vector3(-10, 0, 0)), tuning.rodarotation.rotation);
		Assert.Equal(50, wheel.brakeTorque);
	}

	[Theory]
	[InlineData("ground", false, true, false)]
	[InlineData("ground", true, false, false)]
	[InlineData("road", false, false, true)]
	public void GroundContactSetsCollsAndClearsRodasikomeni(string tag, bool practice, bool colls, bool rodasikomeni) {
		Engine.Fresh();
		laspotcoll.colls = false;
		fontwheel.rodasikomeni = true;
		Driving.practice = practice;
		var parts = new GameObject("parts");
		parts.AddComponent<laspotcoll>();
		parts.AddComponent<fontwheel>();
		// A ground-tagged contact clears rodasikomeni in both of its rows and sets colls only
		// outside practice; a road tag changes neither.
		parts.SendMessage("OnTriggerEnter", new GameObject(tag) { tag = tag }.AddComponent<Collider>());
		Assert.Equal(colls, laspotcoll.colls);
		Assert.Equal(rodasikomeni, fontwheel.rodasikomeni);
	}

	[Fact]
	public void PoliceWheelsTurnWithTheSpeedAndAnyContactIsAHit() {
		Engine.Fresh();
		Driving.cophit = false;
		var police = new GameObject("police");
		police.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
		var skoda = police.AddComponent<skodawheels>();
		skoda.wheels = new[] { new GameObject("w1").transform, new GameObject("w2").transform, new GameObject("w3").transform, new GameObject("w4").transform };
		Engine.Frames(1);
		// At a speed of 10, one one-second frame turns each wheel by -5 degrees about x.
		foreach (var w in skoda.wheels) Assert.Equal(Quaternion.Euler(new Vector3(-5, 0, 0)), w.rotation);
		police.SendMessage("OnTriggerEnter");
		Assert.True(Driving.cophit);
	}

	[Fact]
	public void OnScreenGuiClearsTheRotationsY() {
		Engine.Fresh();
		var onscreen = new GameObject("onscreen");
		onscreen.AddComponent<onscreenguis>();
		onscreen.transform.rotation = new Quaternion(0.1f, 0.5f, 0.2f, 0.8f);
		Engine.Frames(1);
		// Only y is set to 0; x, z and w are kept as they are, not renormalised.
		Assert.Equal(new Quaternion(0.1f, 0, 0.2f, 0.8f), onscreen.transform.rotation);
	}
}
