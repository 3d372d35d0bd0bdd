/*
 * Checks SurvivalLevelsManager through game.All_Levels: which level object runs, where the animal
 * icons go, how hunts are counted, and how a level completes. Hunting is driven by "hunt <animal>"
 * commands. A level counts as complete once SwitchControl_Btn turns off, after which timed waits
 * lead to the result text and then to the LevelComplet scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Levels and hunting objectives: jobs 8, 9 and 12 of shared/DESIGN.md, and the level choice.
/// </summary>
public class ObjectivesTests {

	[Fact]
	public void Only_the_chosen_level_runs_with_its_message_and_its_icons_in_slot_order () {
		Begin (11, "Toturial_Ok_Butten");
		SurvivalLevelsManager levels = game.All_Levels;
		// Level 11 runs Levels[10], so the index is the level minus one, and every other level
		// object stays off.
		Assert.Equal (new[] { levels.Levels [10] }, levels.Levels.Where (o => o.activeSelf));
		Assert.StartsWith ("猎取1头野鹿", ObjectiveText ());
		GameObject[] icons = { levels.Deer_Iocn, levels.Zebra_Iocn, levels.Lioness_Iocn, levels.Cheetah_Iocn1, levels.Gorrila_Iocn };
		// Deer, zebra, lioness, cheetah and gorilla icons are moved to icon_Pos slots 0 to 4 in
		// that order.
		for (int i = 0; i < 5; i++)
			Assert.Equal (levels.icon_Pos [i].transform.position, icons [i].transform.position);
	}

	[Fact]
	public void Hunting_counts_each_kill_up_to_its_target_and_completes_the_level () {
		Mission (5);
		SurvivalLevelsManager levels = game.All_Levels;
		Run ("hunt deer", "hunt zebra", "hunt elephant");
		Assert.Equal ("1", levels.Total_deer_t.text);
		Assert.Equal ("1", levels.Total_elephant_t.text);
		// Zebras are not asked for: their label stays, and their goal does not hold the level back.
		Assert.Equal ("0", levels.Total_zebra_t.text);
		// The switch button is still on, so the level is not complete yet.
		Assert.True (game.SwitchControl_Btn.gameObject.activeSelf);

		Run ("hunt deer", "hunt deer");
		// The counter reaches 3, but the label stops at "2", the deer target. Reaching that target
		// completes the level and turns the switch button off.
		Assert.Equal (3, levels.total_Deer_Hunt);
		Assert.Equal ("2", levels.Total_deer_t.text);
		Assert.False (game.SwitchControl_Btn.gameObject.activeSelf);
	}

	[Fact]
	public void Level_3_goes_on_to_its_second_objective_before_completing () {
		Mission (3);
		GameObject first = game.All_Levels.Levels [2];
		// On level 3, the cheetah ends the first objective: Levels[2] turns off and a new
		// objective opens while the level stays incomplete.
		Run ("hunt cheetah");
		Assert.False (first.activeSelf);
		Assert.True (game.ObjectiveDialogue.activeSelf);
		Assert.StartsWith ("Your Friend Is Safe!", ObjectiveText ());
		Assert.True (game.SwitchControl_Btn.gameObject.activeSelf);

		Run ("ObjectiveDialogueOk_Button_Click", "hunt deer");
		Assert.False (game.SwitchControl_Btn.gameObject.activeSelf);
	}

	[Fact]
	public void Level_complete_hides_the_HUD_shows_the_result_then_loads_LevelComplet () {
		Mission (1);
		Run ("hunt gorilla", "SwitchControls");
		// The switch button is off at once, so the tap did nothing.
		Assert.False (game.SwitchControl_Btn.gameObject.activeSelf);
		Assert.False (game.Is_Character_Or_FPs);
		// Two seconds after the kill, the HUD, canvas and minimap are gone, and the result is not
		// shown yet.
		Run ("wait 2");
		Assert.False (game.MAinCanvas.activeSelf);
		Assert.False (game.GeneralCanvas_Objects [0].activeSelf);
		Assert.False (game.mini_map.gameObject.activeSelf);
		Assert.False (game.FailDialogue.activeSelf);
		Run ("wait 2");
		// At 4 s the result text and LevelEnd "complete" are set, and LevelComplet loads 3 s
		// later, 7 s after the kill.
		Assert.Equal ("任务完成!!!", FailText (2));
		Assert.Equal ("complete", PlayerPrefs.GetString ("LevelEnd"));
		Run ("wait 2.9");
		Assert.Equal ("GamePlay", Scene ());
		Run ("wait 0.1");
		Assert.Equal ("LevelComplet", Scene ());
	}

	[Fact]
	public void Level_2_start_activity_runs_its_off_time_then_fades_into_the_intro () {
		Begin (2);
		GameObject activity = game.All_Levels.Levels [1].GetComponent<Levels_Objectives> ().ExtraActivity;
		Assert.True (activity.activeInHierarchy);
		Assert.False (game.MAinCanvas.activeSelf);
		Assert.False (game.Tutorial.activeSelf);
		// On level 2 the extra activity runs for 3 s with the canvas and tutorial hidden. The fade
		// then plays, and 0.2 s later the activity is off and the canvases and tutorial are on.
		Run ("wait 3");
		Assert.True (game.fade_Bg.isPlaying);
		Assert.True (activity.activeSelf);
		Run ("wait 0.2");
		Assert.False (activity.activeSelf);
		Assert.True (game.MAinCanvas.activeSelf);
		Assert.True (game.GeneralCanvas.activeSelf);
		Assert.True (game.Tutorial.activeSelf);
	}
}
