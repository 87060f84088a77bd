/*
 * Instance is not cached: each read calls FindObjectOfType and may return null.
 */
using UnityEngine;

public class Singleton<T> where T : MonoBehaviour {

	public static T Instance => Object.FindObjectOfType<T>();
}
