/*
 * Takes damage off health; at or below zero, plays death and destroys itself 0.3 s later.
 */
using UnityEngine;

public class Enemy_AI_Human : MonoBehaviour {

	public float health = 100f;

	public void ApplyDamage (float damage) {
		health -= damage;
		if (health <= 0) {
			GetComponent<Animator>().Play("death");
			Destroy(gameObject, 0.3f);
		}
	}
}
