// Stand-in for the player of the outside FPS kit, which can't be had here: only the hit points
// that an attack lowers.
using UnityEngine;

public class FPSPlayer : MonoBehaviour {

	public float hitPoints = 100f;

	public void ApplyDamage (float damage, Transform attacker, bool isMeleeAttack) {
		hitPoints -= damage;
		Debug.Log ("FPSPlayer: hitPoints " + hitPoints);
	}
}
