// The start: does the engine's and the scenes' part. Each scene is built from the game's scripts
// with blank placeholder clips, pictures and prefabs, run frame by frame, and sent the clicks and
// contacts that a player would cause.
using UnityEngine;

/// <summary>
/// The clip placeholders carry a length because the scripts time themselves by it: in the tests the
/// drink waits out each clip's length before the next, and the music player moves to the next track
/// after its clip.
/// </summary>
static class Program {
	static AudioClip Clip(string name, float length) { return new AudioClip { name = name, length = length }; }
	static Texture Picture(string name) { return new Texture { name = name }; }

	static void Main() {
		System.Console.WriteLine("== intro");
		// The intro's clip is 3 seconds long, and the loop that follows runs half-second frames
		// until the intro loads the next level (the tests show it loads the current level plus
		// one, so 1 here), which is the loading screen's level.
		new GameObject("intro").AddComponent<intro>().animlenght = new AnimationClip { length = 3 };
		while (Application.loadedLevel == 0) Player.Frame(0.5f);
		System.Console.WriteLine("level " + Application.loadedLevel);

		System.Console.WriteLine("== loading");
		// Which of these pictures the loading screen shows depends on the mode; with practice set,
		// as below, the tests show p1, p2 and p3 in turn.
		translation.loading_p1 = Picture("loading_p1");
		translation.loading_p2 = Picture("loading_p2");
		translation.loading_p3 = Picture("loading_p3");
		translation.loading_cop1 = Picture("loading_cop1");
		translation.loading_e1 = Picture("loading_e1");
		translation.loading_e2 = Picture("loading_e2");
		Driving.practice = true;
		// The loading screen loads this level when it has shown its pictures, which ends the loop
		// below; the garage then runs as level 2.
		loading.loadinglevel = 2;
		var screen = new GameObject("loading").AddComponent<loading>();
		Texture shown = null;
		while (Application.loadedLevel == 1) {
			Player.Frame(0.5f);
			// A name is printed only when the shown picture changes, so each picture appears once
			// however many frames it stays.
			if (screen.loadingt != shown) System.Console.WriteLine("shows " + (shown = screen.loadingt).name);
		}
		System.Console.WriteLine("level " + Application.loadedLevel);

		System.Console.WriteLine("== garage");
		var camera = new GameObject("camera");
		// The music player plays through the AudioSource on its own object, and the exhaust click
		// plays its screw sound on this camera's source, so the camera needs one.
		camera.AddComponent<AudioSource>();
		var music = camera.AddComponent<musicplayer>();
		music.track1 = Clip("track1", 4);
		music.track2 = Clip("track2", 4);
		music.track3 = Clip("track3", 4);
		music.track4 = Clip("track4", 4);
		music.track5 = Clip("track5", 4);
		// SmoothLookAt keeps the camera still until the modding click gives it a target.
		camera.AddComponent<SmoothLookAt>();
		// The object's name matters: newmodding sets the bikeselect flag with that name, so this
		// click is expected to set newmodingzanta, and a name that matches no flag sets nothing.
		var part = new GameObject("newmodingzanta");
		part.AddComponent<newmodding>();
		// The exhaust pick is taken from the object's name, so eksatmisi2 is expected to leave
		// bikeselect.eksatmisi at 2.
		var exhaust = new GameObject("eksatmisi2").AddComponent<eksatmisiselect>();
		exhaust.cam = camera;
		exhaust.audioscrew = Clip("screw", 1);
		var mod = new GameObject("modding").AddComponent<modding>();
		mod.moding1 = new GameObject("moding1").transform;
		mod.moding1.position = new Vector3(10, 0, 10);
		var drink = new GameObject("drink");
		drink.AddComponent<AudioSource>();
		var easter = drink.AddComponent<EasterDrink>();
		easter.easteraudio = Clip("easteraudio", 1);
		easter.easteraudioaw = Clip("easteraudioaw", 2);
		easter.easteraudiofull = Clip("easteraudiofull", 1);
		// With bn at 1, langindef renames its object to Greek, which the last garage line prints
		// as the language.
		translation.bn = 1;
		var language = new GameObject("language");
		language.AddComponent<langindef>();
		var lights = new GameObject("lights");
		var light = lights.AddComponent<Light>();
		lights.AddComponent<christmaslights>();
		// Set so the part and modding clicks can be seen to clear it.
		bikeselect.custombikecolor = true;
		// One frame first, so every script's Start has run before the clicks arrive.
		Player.Frame(1);
		part.SendMessage("OnMouseDown");
		exhaust.gameObject.SendMessage("OnMouseDown");
		mod.gameObject.SendMessage("OnMouseDown");
		drink.SendMessage("OnMouseDown");
		// The lights keep their colour for the first second, then move through red, green, blue,
		// yellow and clear a second apart, so seven one-second frames show most of the cycle.
		for (var i = 0; i < 7; i++) {
			Player.Frame(1);
			System.Console.WriteLine("light " + light.color);
		}
		System.Console.WriteLine("custombikecolor " + bikeselect.custombikecolor + ", newmodingzanta " + bikeselect.newmodingzanta + ", exhaust " + bikeselect.eksatmisi);
		System.Console.WriteLine("language " + language.name + ", camera turned to " + camera.transform.rotation);
		// Loading level 3 ends the garage: its objects and coroutines leave the scene, and the
		// statics keep the picks.
		Application.LoadLevel(3);

		System.Console.WriteLine("== ride");
		// At -1 the killer's Awake, which runs as the component is added, spawns no bike and fills
		// none of Driving's statics, so building this prefab changes nothing.
		killer.bikeint = -1;
		var killerprefab = new GameObject("killer").AddComponent<killer>();
		killerprefab.bike1 = new GameObject("bike1").transform;
		killerprefab.bike2 = new GameObject("bike2").transform;
		killerprefab.bike3 = new GameObject("bike3").transform;
		killerprefab.bike4 = new GameObject("bike4").transform;
		killerprefab.riderlook = new GameObject("riderlook").transform;
		killerprefab.maincamera = new GameObject("camera").AddComponent<Camera>();
		// Index 1 picks bike2, so the clone's Awake spawns bike2(Clone) and points
		// Driving.killerobj, riderlook and maincamera at it.
		killer.bikeint = 1;
		var killerobj = (killer)Object.Instantiate(killerprefab, Vector3.zero, Quaternion.identity);
		var bike = GameObject.Find("bike2(Clone)");
		System.Console.WriteLine("spawned " + bike.name + " at " + bike.transform.position + ", killer " + Driving.killerobj.gameObject.name);
		var rock = new GameObject("rock").AddComponent<Collider>();
		// A collider entering the killer has its object destroyed, so the rock no longer appears
		// in the scene.
		killerobj.gameObject.SendMessage("OnTriggerEnter", rock);
		System.Console.WriteLine("rock left the scene: " + (GameObject.Find("rock") == null));

		var tuning = new GameObject("tuning").AddComponent<ftiaksimoscript>();
		tuning.soustapisoobj = new GameObject("rear");
		tuning.soustapisoobj.AddComponent<HingeJoint>();
		tuning.soustamprosobj = new GameObject("front");
		var front = tuning.soustamprosobj.AddComponent<ConfigurableJoint>();
		tuning.rodaobj = new GameObject("wheel");
		var wheel = tuning.rodaobj.AddComponent<WheelCollider>();
		tuning.rodarotation = tuning.rodaobj.transform;
		// After one frame the tuning is expected on the joints and the wheel: the rear hinge
		// spring becomes soustapiso (30), the brake torque freno (50), and the wheel turns by
		// gkazi, -10 degrees about x.
		bikeselect.bikeint = 1;
		ftiaksimoscript.soustapiso = 30;
		ftiaksimoscript.gkazi = 10;
		ftiaksimoscript.freno = 50;
		ftiaksimoscript.go = ftiaksimoscript.stop = true;

		var police = new GameObject("police");
		// The police car's wheels turn by its speed each frame, and any contact with it sets
		// Driving.cophit.
		police.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 8);
		var skoda = police.AddComponent<skodawheels>();
		skoda.wheels = new[] { new GameObject("wheel1").transform, new GameObject("wheel2").transform, new GameObject("wheel3").transform, new GameObject("wheel4").transform };

		// A contact with a ground-tagged collider clears fontwheel.rodasikomeni, and outside
		// practice it also sets laspotcoll.colls; the practice flag is cleared below for that.
		var ground = new GameObject("ground") { tag = "ground" }.AddComponent<Collider>();
		var bikeparts = new GameObject("bikeparts");
		bikeparts.AddComponent<fontwheel>();
		bikeparts.AddComponent<laspotcoll>();
		var onscreen = new GameObject("onscreen");
		onscreen.AddComponent<onscreenguis>();
		// onscreenguis clears the y of its rotation: Euler(0, 90, 0) is (0, 0.7071, 0, 0.7071),
		// which becomes (0, 0, 0, 0.7071).
		onscreen.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
		Driving.practice = false;

		Player.Frame(0.5f);
		// No value is sent, so the handler receives null and still counts the contact as a hit.
		police.SendMessage("OnTriggerEnter");
		bikeparts.SendMessage("OnTriggerEnter", ground);
		System.Console.WriteLine("rear spring " + tuning.soustapisoobj.hingeJoint.spring.spring + ", front spring " + front.zDrive.positionSpring + ", brake " + wheel.brakeTorque + ", wheel " + tuning.rodarotation.rotation);
		System.Console.WriteLine("police wheel " + skoda.wheels[0].rotation + ", cophit " + Driving.cophit);
		System.Console.WriteLine("colls " + laspotcoll.colls + ", rodasikomeni " + fontwheel.rodasikomeni + ", onscreen " + onscreen.transform.rotation);
	}
}
