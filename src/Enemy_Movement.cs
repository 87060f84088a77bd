/*
 * Moves an enemy along looping waypoints each frame, and on alert turns it to fire at the player.
 * alert_soldier_by_fire stops path-facing and starts repeated muzzle flashes, while death plays an
 * animation and destroys the object 0.3 s later.
 */
using UnityEngine;

public class Enemy_Movement : MonoBehaviour {

	public Transform[] path;
	public int current_point ;
	public GameObject muzzl;
	public float speed = 1f;
	public float reachDist = 1f;
	Animator anim;
	 private Vector3 pos;

	bool can_fire = true ;


	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animator>();

			}
	
	// Update is called once per frame
	void Update () {

		float dist = Vector3.Distance(path[current_point].position,transform.position);
		transform.position = Vector3 .MoveTowards(transform.position,path[current_point].position,Time.deltaTime * speed) ;

		if(can_fire){
			transform.LookAt(path[current_point].position);
		}

		if(dist <= reachDist) {
			current_point ++;
		}

		// Wrapping right after the increment keeps current_point a valid index for the next frame.
		if (current_point >= path.Length) {
				current_point = 0 ;
				speed = 1;
			}


		// Speed jumps to 7 once point 1 is the target and stays there until the wrap resets it to
		// 1.
		if(current_point == 1) {
			speed = 7f ;

		}
	}

	public void alert_soldier_by_fire(){
		can_fire = false ;
		anim.Play("ShotRifle1");
	    transform.LookAt(Singleton<Game_Controller>.Instance.ref_Scene_Controller.get_Player_LookAT().position);
		InvokeRepeating("muzzlflash" , 0 ,0.2f);
		}

     public void muzzlflash () { 
		muzzl.SetActive(true);
	}


     public void death () { 
		anim.Play("death");
		Destroy (gameObject , 0.3f);
	}
   }
