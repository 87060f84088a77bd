/*
 * Returns the stored look-at transform, which Scene.Build sets to the player.
 */
using UnityEngine;

public class Scene_Controller : MonoBehaviour {

	public Transform ref_player_LookAT;

	public Transform get_Player_LookAT () => ref_player_LookAT;
}
