/*
 * Each frame casts a ray from the centre of the main camera's view, up to 100 units, and tints the
 * crosshair by the tag on the root of the hit object: red for Enemy, green for Flesh, white
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class Camera_CrossAlerter : MonoBehaviour {



    public Image ref_crossHair;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // The reset comes before the cast, so a frame with no hit in range leaves the crosshair
        // white and the fire hold off.
        ref_crossHair.color = Color.white;
        Singleton<Game_Controls>.Instance.ref_UI_Controller.weapon_Fire_Hold(false);
        Ray ray = Camera.main.ViewportPointToRay(new Vector3(.5f, .5f, 0f));
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 100f))
        {
            if (hit.transform.root.gameObject.CompareTag("Enemy")){
                ref_crossHair.color = Color.red;
            }
            else if (hit.transform.root.gameObject.CompareTag("Flesh"))
            {
                ref_crossHair.color = Color.green;
            }
            else
            {
                ref_crossHair.color = Color.white;
                Singleton<Game_Controls>.Instance.ref_UI_Controller.weapon_Fire_Hold(false);
            }
        }

    }
}
