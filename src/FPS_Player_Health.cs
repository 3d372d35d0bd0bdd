using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The on-foot character's health, lowered by the guard's attacks; at zero the character dies, once.
/// </summary>
public class FPS_Player_Health : MonoBehaviour {

	public GameController game_Controller;
	public Image Health_Bar;
	public float Health = 100f, Health_Dec_Step = 10f;

	public void Normal_Health_Dec () {
		if (Health <= 0)
			return;
		Health -= Health_Dec_Step;
		Health_Bar.fillAmount = Health / 100f;
		Debug.Log ("Character health " + Health);
		if (Health <= 0)
			game_Controller.Character_Death ();
	}
}
