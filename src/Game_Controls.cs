/*
 * Holds the UI controller reference that Scene.Build assigns on the player.
 */
using UnityEngine;

public class Game_Controls : MonoBehaviour {

	public UI_Controller ref_UI_Controller;
}
