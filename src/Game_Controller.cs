/*
 * Holds the sound and scene controller references that Scene.Build assigns.
 */
using UnityEngine;

public class Game_Controller : MonoBehaviour {

	public Sound_Controller ref_soundController;
	public Scene_Controller ref_Scene_Controller;
}
