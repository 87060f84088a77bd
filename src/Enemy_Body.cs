/*
 * Passes hits on a body part to the enemy at the root of its hierarchy. When isOnTrain is false,
 * that root's Enemy_AI_Human takes the damage amount. When it is true, the root's Enemy_Movement
 * death is called at once, whatever the amount.
 */
using UnityEngine;


public class Enemy_Body : MonoBehaviour {

    public bool isOnTrain;

	public enum Body_Type {None , Head ,Chest ,Legs , FullBody};

	public Body_Type Selected_Body_Part;

	// Update is called once per frame
	void  Update () {

	}

	public void  	DoSlowmotion (){

	}

	/// <summary>
	/// Routes the damage the same way as Damage_Enemey but ignores Selected_Body_Part, so it also
	/// acts for None or Legs.
	/// </summary>
	public void Fake_Damage(float damge){
        if (!isOnTrain)
        {
            transform.root.GetComponent<Enemy_AI_Human>().ApplyDamage(damge);
        } else {
            transform.root.GetComponent<Enemy_Movement>().death();
        }
    }

	public void  	Damage_Enemey (float  damge){
		// None and Legs have no case, so a hit on them does nothing here.
		switch (Selected_Body_Part) {
		case Body_Type.Head:
			// When no sound controller is set, the sound is skipped but the damage still follows.
			if(Singleton<Game_Controller>.Instance.ref_soundController != null){
				Singleton<Game_Controller>.Instance.ref_soundController.play_HeadShoot ();
			}
			if(!isOnTrain)
				transform.root.GetComponent<Enemy_AI_Human>().ApplyDamage(damge);
			else
				transform.root.GetComponent<Enemy_Movement>().death();
			break;
		case Body_Type.Chest:
			if(!isOnTrain)
				transform.root.GetComponent<Enemy_AI_Human>().ApplyDamage(damge);
			else
				transform.root.GetComponent<Enemy_Movement>().death();
			break;
		case Body_Type.FullBody:
			if(!isOnTrain){
				transform.root.GetComponent<Enemy_AI_Human>().ApplyDamage(damge);
			}
			else{
				Debug.Log("in here :" + transform.root.gameObject.name);
				transform.root.GetComponent<Enemy_Movement>().death();
			}
			break;
		}
	}
}
