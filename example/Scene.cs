/*
 * Wires a player carrying camera, crosshair image, sound, controllers and intro texts; a soldier
 * patrolling two points with a hidden muzzle and a head part; a human with a chest part; and a
 * Flesh-tagged sphere. Build must run before the static fields are read, and Tests rebuild after
 * each Engine.Reset. Main plays sixteen 0.25 s frames, logging typed text, crosshair colour and
 * soldier position, then alerts the soldier, passes 100 to the chest's Damage_Enemey and starts
 * the player animation.
 */
using UnityEngine;
using UnityEngine.UI;
using static Enemy_Body.Body_Type;

// The host's part: builds the level as the editor would, and plays it.
public static class Scene {

	/// <summary>
	/// Filled by Build so that Main and Tests can reach the built objects; each Build overwrites
	/// them.
	/// </summary>
	public static Enemy_Movement soldier;
	public static Enemy_AI_Human human;
	public static Enemy_Body head, chest;
	public static Heli_Intro intro;

	/// <summary>
	/// Parent is set before localPosition, so x and z are offsets from the parent, and y is always
	/// 0.
	/// </summary>
	static GameObject Place (string name, float x, float z, string tag = null, GameObject parent = null) {
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, 0, z);
		return g;
	}

	/// <summary>
	/// Adds an Animator on the enemy, plus a child at its origin named after the type, with a
	/// SphereCollider that raycasts can hit.
	/// </summary>
	static Enemy_Body Part (GameObject enemy, Enemy_Body.Body_Type type) {
		enemy.AddComponent<Animator>();
		var part = Place(type + "", 0, 0, null, enemy).AddComponent<Enemy_Body>();
		part.gameObject.AddComponent<SphereCollider>();
		part.Selected_Body_Part = type;
		return part;
	}

	public static void Build () {
		var player = Place("Player", 0, 0, "MainCamera");
		player.AddComponent<Game_Controls>().ref_UI_Controller = player.AddComponent<UI_Controller>();
		var controller = player.AddComponent<Game_Controller>();
		(controller.ref_soundController = player.AddComponent<Sound_Controller>()).ref_headShoot_Audio = player.AddComponent<AudioSource>();
		(controller.ref_Scene_Controller = player.AddComponent<Scene_Controller>()).ref_player_LookAT = player.transform;
		player.AddComponent<Camera>();
		player.AddComponent<Camera_CrossAlerter>().ref_crossHair = player.AddComponent<Image>();
		intro = player.AddComponent<Heli_Intro>();
		intro.ref_player_Anim = player.AddComponent<Animation>();
		(intro.ref_copyFrom_txt = player.AddComponent<Text>()).text = "Stop the train.";
		intro.ref_Typer_txt = player.AddComponent<Text>();

		var train = Place("Soldier", 0, 10, "Enemy");
		soldier = train.AddComponent<Enemy_Movement>();
		soldier.path = new[] { Place("Point", -3, 10).transform, Place("Point", 3, 10).transform };
		soldier.muzzl = Place("Muzzle", 0, 0, null, train);
		soldier.muzzl.SetActive(false);
		head = Part(train, Head);
		head.isOnTrain = true;
		human = Place("Human", 5, 15, "Enemy").AddComponent<Enemy_AI_Human>();
		chest = Part(human.gameObject, Chest);
		Place("Civilian", 0, 20, "Flesh").AddComponent<SphereCollider>();
	}

	static void Main () {
		Build();
		for (int frame = 0; frame < 16; frame++) {
			Engine.Step(0.25f);
			Debug.Log($"{intro.ref_Typer_txt.text} {Object.FindObjectOfType<Image>().color} {soldier.transform.position}");
		}
		soldier.alert_soldier_by_fire();
		chest.Damage_Enemey(100);
		intro.play_player_Anim();
		Debug.Log($"{soldier.GetComponent<Animator>().played} {human.health} {intro.ref_player_Anim.played}");
	}
}
