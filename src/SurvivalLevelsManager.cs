using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Parent of every level's Levels_Objectives. It starts the objective of the chosen level, keeps the
/// kill totals and tells the objectives of each kill through ObjectiveType_Name_Event.
/// </summary>
public class SurvivalLevelsManager : MonoBehaviour {

	public GameController game_Controller;
	/// <summary>
	/// One objective per level, level 1 first, all inactive in the scene.
	/// </summary>
	public GameObject[] Levels;
	public GameObject Deer_Iocn, Giraffe_Iocn, Zebra_Iocn, Lion_Iocn, Lioness_Iocn, Cheetah_Iocn1, Tiger_Iocn, Buffalo_Iocn,
	Hipo_Iocn, Heyna_Iocn, Elephant_Iocn, Gorrila_Iocn;
	public GameObject[] icon_Pos;
	public int total_Deer_Hunt, total_giraffe_Hunt, total_zebra_Hunt, total_lion_Hunt, total_lioness_Hunt, total_cheetah_Hunt,
	total_tiger_Hunt, total_buffalo_Hunt, total_hipo_Hunt, total_heyna_Hunt, total_elephant_Hunt, total_gorilla_Hunt;
	public Text Total_deer_t, Total_giraffe_t, Total_zebra_t, Total_lion_t, Total_lioness_t, Total_cheetah_t,
	Total_tiger_t, Total_buffalo_t, Total_hipo_t, Total_heyna_t, Total_elephant_t, Total_gorilla_t;
	public GameObject[] All_Animals_MiniMaps;

	public delegate void ObjectiveType_Name (string name, int counter);
	public static event ObjectiveType_Name ObjectiveType_Name_Event;

	void Start () {
		// The Home menu stores the chosen level, 1 to 20.
		Levels [PlayerPrefs.GetInt ("Level") - 1].SetActive (true);
	}

	/// <summary>
	/// An animal's death calls this with its Levels_Objectives.Positions name; other names count nothing.
	/// </summary>
	public void Animal_Hunted (string name) {
		int counter;
		switch (name) {
		case "deer": counter = ++total_Deer_Hunt; break;
		case "giraffe": counter = ++total_giraffe_Hunt; break;
		case "zebra": counter = ++total_zebra_Hunt; break;
		case "lion": counter = ++total_lion_Hunt; break;
		case "lioness": counter = ++total_lioness_Hunt; break;
		case "tiger": counter = ++total_tiger_Hunt; break;
		case "cheetah": counter = ++total_cheetah_Hunt; break;
		case "buffalo": counter = ++total_buffalo_Hunt; break;
		case "hipo": counter = ++total_hipo_Hunt; break;
		case "heyna": counter = ++total_heyna_Hunt; break;
		case "gorilla": counter = ++total_gorilla_Hunt; break;
		case "elephant": counter = ++total_elephant_Hunt; break;
		default: return;
		}
		if (ObjectiveType_Name_Event != null)
			ObjectiveType_Name_Event (name, counter);
	}

	/// <summary>
	/// Puts the objective's message into the dialogue, where GameController translates it, and lets
	/// the mission start.
	/// </summary>
	public void Level_wise_Targets (Levels_Objectives objective) {
		game_Controller.ObjectiveDialogue.transform.Find ("ObjectiveText").GetComponent<Text> ().text = objective.msg;
		game_Controller.EnableObjectiveOk_Btn (true);
	}

	public void Enable_MiniMaps_All_Animals () {
		foreach (GameObject item in All_Animals_MiniMaps) {
			item.SetActive (true);
		}
	}

	public void FadeAnim (float speed) {
		game_Controller.fade_Bg [game_Controller.fade_Bg.clip.name].speed = speed;
		game_Controller.FadeAnim ();
	}
}
