using UnityEngine;

/// <summary>
/// The minimap: each frame its camera stands above the player in control.
/// </summary>
public class MapCanvasController : MonoBehaviour {

	public Transform Map_Camera;
	public GameObject Fps_Player, Character_Player;
	GameObject player_;

	void Update () {
		Vector3 pos = player_.transform.position;
		Map_Camera.position = new Vector3 (pos.x, Map_Camera.position.y, pos.z);
	}

	/// <summary>
	/// "fps" follows the FPS player, "chrt" the character; other names keep the current one.
	/// </summary>
	public void UpdatePlayer_Transform (string name) {
		switch (name) {
		case "fps":
			player_ = Fps_Player;
			break;
		case "chrt":
			player_ = Character_Player;
			break;
		}
	}
}
