using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The guard's health. A hit sends ApplyDamage; once hit, the guard may attack (Rendom_NevMesh).
/// </summary>
public class Health_Bar_Decreas : MonoBehaviour {

	public float Health = 100f;
	public Image Health_Bar;
	public bool getHit_;

	void ApplyDamage (float damage) {
		Health -= damage;
		Health_Bar.fillAmount = Health / 100f;
		getHit_ = true;
	}
}
