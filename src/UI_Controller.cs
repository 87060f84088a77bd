/*
 * Holds a fire-hold flag, which the Crosshair test expects false once the head is deactivated.
 */
using UnityEngine;

public class UI_Controller : MonoBehaviour {

	public bool fire_Hold;

	public void weapon_Fire_Hold (bool hold) => fire_Hold = hold;
}
