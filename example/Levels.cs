/*
 * Builds the scenes of the two levels in code, as their scene files would have them. Register puts
 * the Menu and Play builders into Engine.levels at 0 and 1, and Engine.Load calls one after it has
 * emptied the scene. Each builder creates GameObjects, which join Engine.scene as they are
 * constructed, adds the game's scripts to them and wires the public fields those scripts read. The
 * object names are what GameObject.Find, the host's commands and the tests look up, so a renamed
 * object is no longer found by them.
 */
using UnityEngine;

/// <summary>
/// The two levels, built from the real scripts as their scene files would be, with every public field
/// that the scripts use wired. Objects are named as the host's commands call them.
/// </summary>
public static class Levels {
	
	/// <summary>
	/// This must run before the first Engine.Load, because Load looks up its builder in
	/// Engine.levels by number. Calling it again only overwrites the same two keys.
	/// </summary>
	public static void Register() {
		Engine.levels[0] = Menu;
		Engine.levels[1] = Play;
	}
	
	/// <summary>
	/// A parent matters: activeInHierarchy follows the parent chain, and Find matches the path
	/// built from the parents' names.
	/// </summary>
	static GameObject Make(string name, Transform parent = null) {
		var g = new GameObject(name);
		g.transform.parent = parent;
		return g;
	}
	
	/// <summary>
	/// Starts the object inactive. Load has already cleared the routines, so the Engine.Stop that
	/// SetActive(false) calls has nothing to end at this point.
	/// </summary>
	static GameObject Hidden(string name) {
		var g = Make(name);
		g.SetActive(false);
		return g;
	}
	
	/// <summary>
	/// Every script gets its own new object, named so that it can be found and clicked under that
	/// name.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => Make(name).AddComponent<T>();
	
	/// <summary>
	/// The text goes on the script's own object, so reading the text of the script's object shows
	/// what the script wrote.
	/// </summary>
	static GUIText Text(Component c) => c.gameObject.AddComponent<GUIText>();
	
	/// <summary>
	/// Only the clip's name is used, since AudioSource plays a clip by printing its name.
	/// </summary>
	static AudioClip Clip(string name) => new AudioClip { name = name };
	
	static void Menu() {
		var mute = Add<AudioMuteToggle>("mute");
		mute.Splash = Hidden("Splash");
		mute.Off = Make("Off");
		Add<check>("start").Warning = Add<GUITexture>("Warning");
		var holder = Add<rotate>("cars");
		holder.cars = new GameObject[4];
		// Only car1 starts active, which matches rotate.carSelection starting at 1. The cars are
		// children of the holder, so they can be listed as the holder's children.
		for (int i = 0; i < 4; i++) {
			holder.cars[i] = Make("car" + (i + 1), holder.transform);
			holder.cars[i].SetActive(i == 0);
		}
		Add<leftArrow>("leftArrow").holder = holder.transform;
		Add<MagnetPurchase>("buyMagnets").NotEnough = Make("NotEnough");
		Add<PlayerDataReset>("reset");
		Add<getCoins>("getCoins");
		Add<quit>("quit");
	}
	
	static void Play() {
		// The tag lets FindGameObjectWithTag("rigid") find the player. The AudioSource carries its
		// sounds, and the Collider is needed because Engine.Trigger does nothing unless both
		// objects have one.
		var player = Add<rigidEx>("rigid");
		var rigid = player.gameObject;
		rigid.tag = "rigid";
		rigid.AddComponent<AudioSource>();
		rigid.AddComponent<Collider>();
		player.GoldCol = Clip("GoldCol");
		player.powerUp = Clip("powerUp");
		player.GoldBulk = Clip("GoldBulk");
		player.Accident = Clip("Accident");
		player.explosion = Clip("explosion");
		player.Fire = Make("Fire").transform;
		player.SaveMe = Make("SaveMe");
		player.LightEnergy = Hidden("LightEnergy");
		player.tempGoldCoins = Add<GUIText>("tempGoldCoins");
		// Holder is made a child of Cubec, so a Find of "Cubec/Holder" matches its path.
		Make("Holder", Make("Cubec").transform);
		
		var spawner = Add<SpawnManager>("spawner");
		spawner.SpawnPointOne = Point(1);
		spawner.SpawnPointTwo = Point(2);
		spawner.SpawnPointThree = Point(3);
		spawner.SpawnPointFour = Point(4);
		var follower = Add<TargetFollower>("Camera");
		follower.transform.position = new Vector3(0, 5, -10);
		follower.end = rigid.transform;
		
		var coins = Add<goldCoinCounter>("coins");
		coins.dispcount = Text(coins);
		var magnet = Add<manualMag>("magnet");
		magnet.Rem = Text(magnet);
		var missed = Add<missShootPunish>("missedShots");
		missed.MissShootPunish = Text(missed);
		var blast = Add<destroyAll>("blast");
		blast.RemFire = Text(blast);
		blast.gameObject.AddComponent<AudioSource>();
		blast.blast = Clip("blast");
		blast.OutAmmo = Clip("OutAmmo");
		
		var pauseButton = Add<pause>("pause");
		var resumeButton = Add<resume>("resume");
		var reloadButton = Add<reload>("reload");
		var exitButton = Add<returntoMnu>("exit");
		// Each chained assignment hands the same object to every button on its left, so the pause,
		// resume, reload and exit scripts all refer to one another's objects.
		pauseButton.exit = resumeButton.exit = reloadButton.exit = exitButton.gameObject;
		pauseButton.reload = resumeButton.reload = reloadButton.gameObject;
		pauseButton.resume = reloadButton.resume = resumeButton.gameObject;
		reloadButton.gameObject.AddComponent<AudioSource>();
		reloadButton.btn = Clip("btn");
		reloadButton.rigid = exitButton.rigid = rigid;
		
		var intro = Add<StartScreen>("intro");
		intro.Intrface = Make("Intrface");
		intro.skip = Make("skip");
		Add<speedUp>("speedUp");
		var challenge = Add<dailychallengeManager>("challenge");
		// Each name from challenge1 to challenge20 must be a public field of
		// dailychallengeManager. For a missing one GetField returns null and the SetValue call
		// throws. The images are children of challenge, so they are listed with OkButton and
		// price.
		for (int i = 1; i <= 20; i++)
			typeof(dailychallengeManager).GetField("challenge" + i).SetValue(challenge, Make("challenge" + i, challenge.transform).AddComponent<GUITexture>());
		challenge.OkButton = Make("OkButton", challenge.transform);
		challenge.price = Make("price", challenge.transform).AddComponent<GUIText>();
		Add<playCasual>("casual").Interface1 = challenge.gameObject;
		
		// It is named as an instantiated copy would be, and it gets a collider so that Trigger
		// reaches it.
		Add<goldBox>("goldBox(Clone)").gameObject.AddComponent<Collider>();
		// The trigger is a child of obstacle, so hiding obstacle also makes the trigger inactive
		// in the hierarchy.
		var trigger = Make("obstacleTrigger", Make("obstacle").transform);
		trigger.AddComponent<destroyer>();
		trigger.AddComponent<Collider>();
		Add<circle>("circle").transform.position = new Vector3(0, .54f, 0);
		// What the player runs into that comes from prefabs and spawners this code lacks.
		foreach (var name in new[] { "Cube", "BombBall", "car1e(Clone)", "spl1(Clone)", "Gold" })
			Add<Collider>(name);
	}
	
	/// <summary>
	/// Point n sits at x = n, z = 30. The tests pick out spawned copies by z == 30 and report their
	/// x, so anything spawned at point 4 shows as "name 4".
	/// </summary>
	static Transform Point(int n) {
		var point = Make("point" + n).transform;
		point.position = new Vector3(n, 0, 30);
		return point;
	}
}
