/*
 * xUnit tests on a freshly built scene: the constructor runs for every test, clears the engine and
 * calls Scene.Build, so the static fields point at new objects. The tests drive the enemies,
 * crosshair and intro through their public members and check what the stub components recorded,
 * such as colours, played states and whether destroyed objects are gone after a step.
 */
using UnityEngine;
using Xunit;
using static Enemy_Body.Body_Type;
using static Scene;

public class Tests {

	public Tests () {
		Engine.Reset();
		Build();
		// Step(0) runs every Start and one Update without advancing the clock.
		Engine.Step(0);
	}

	[Fact]
	public void Crosshair () {
		var crossHair = Camera.main.GetComponent<Camera_CrossAlerter>().ref_crossHair;
		var ui = Object.FindObjectOfType<UI_Controller>();
		Assert.Equal(Color.red, crossHair.color);
		ui.fire_Hold = true;
		head.gameObject.SetActive(false);
		Engine.Step(0);
		Assert.Equal((Color.green, false), (crossHair.color, ui.fire_Hold));
	}

	[Fact]
	public void Hits_Off_The_Train () {
		chest.Damage_Enemey(50);
		chest.Selected_Body_Part = Head;
		chest.Damage_Enemey(25);
		chest.Fake_Damage(25);
		Assert.True(Object.FindObjectOfType<AudioSource>().isPlaying);
		// 0.4 s is past the 0.3 s Destroy delay in Enemy_AI_Human, so the removal timer has fired.
		Engine.Step(0.4f);
		Assert.Null(Object.FindObjectOfType<Enemy_AI_Human>());
	}

	[Theory]
	[InlineData(Head)]
	[InlineData(Chest)]
	[InlineData(FullBody)]
	public void Hits_On_The_Train (Enemy_Body.Body_Type part) {
		head.Selected_Body_Part = part;
		head.Damage_Enemey(0);
		Engine.Step(0.4f);
		Assert.Null(Object.FindObjectOfType<Enemy_Movement>());
	}

	[Fact]
	public void Patrol () {
		Engine.Step(1);
		// After one second, the soldier has moved one unit from x 0 toward the point at x -3 and
		// faces -x.
		Assert.Equal((new(-1, 0, 10), new(-1, 0, 0)), (soldier.transform.position, soldier.transform.forward));
		for (int frame = 0; frame < 4; frame++)
			Engine.Step(1);
		Assert.Equal((0, 1f), (soldier.current_point, soldier.speed));
	}

	[Fact]
	public void Alert () {
		soldier.alert_soldier_by_fire();
		Engine.Step(1);
		Assert.Equal(("ShotRifle1", new(0, 0, -1), true), (soldier.GetComponent<Animator>().played, soldier.transform.forward, soldier.muzzl.activeSelf));
	}

	[Fact]
	public void Intro () {
		for (int frame = 0; frame < 20; frame++)
			Engine.Step(0.1f);
		Assert.Equal(intro.story, intro.ref_Typer_txt.text);
		intro.play_player_Anim();
		Assert.Equal(("run", false), (intro.ref_player_Anim.played, intro.ref_Typer_txt.enabled));
	}
}
