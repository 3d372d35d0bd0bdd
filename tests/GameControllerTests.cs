/*
 * Checks the GamePlay scene's start, intro, mission start, mode switch, pause, retry, failure and
 * message timing by driving Program through the Play helpers. Begin clears PlayerPrefs, resets
 * Time.timeScale to 1, starts a level and runs commands, while Mission also passes the tutorial
 * and taps the objective's OK. The tests then read fields of game, AdNetwork flags, PlayerPrefs
 * and the active scene's name. Calling Program.Begin directly skips the PlayerPrefs reset, so that
 * start behaves as a later run on the same device. Timed steps are checked with a "wait" just
 * short of the delay and then the rest, for example 1.9 s and then 0.1 s.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>
/// The GamePlay scene's flow: jobs 1 to 7, 10 and 11 of shared/DESIGN.md.
/// </summary>
public class GameControllerTests {

	[Fact]
	public void Level_start_places_the_players_at_the_level_spawn_and_readies_the_objective () {
		// Level 20 takes index 3 of both fps_pos and jeep_pos. The third-person player, Fps_Player
		// and Fps_Main all share that one spawn, and the jeep uses its own.
		Begin (20);
		Vector3 spawn = game.fps_pos [3].transform.position;
		Assert.Equal (spawn, game.ThirdpersonPlayer_.transform.position);
		Assert.Equal (spawn, game.Fps_Player.transform.position);
		Assert.Equal (spawn, game.Fps_Main.transform.position);
		Assert.Equal (game.jeep_pos [3].transform.position, game.Jeep.transform.position);
		Assert.True (game.ObjectiveDialogue_Ok_Btn.interactable);
		Assert.False (game.Cross_Hair_Obj.activeSelf);
		Assert.False (AdNetwork.banner_Shown);
		Assert.True (AdNetwork.interstitial_Loaded);

		// Levels 1, 5, 9 and 15 keep the scene's positions.
		Begin (1);
		// Begin clears PlayerPrefs again, so this is also a first run, now of level 1.
		Assert.Equal (new Vector3 (0, 0, 0), game.ThirdpersonPlayer_.transform.position);
	}

	[Fact]
	public void Intro_shows_the_tutorial_on_the_first_run_then_the_objective_in_Chinese () {
		Begin (12);
		// On a first run the tutorial is up and the objective is closed. tutorial1 is already set
		// to 1 at this point, before the tutorial's OK is tapped.
		Assert.True (game.Tutorial.activeSelf);
		Assert.False (game.ObjectiveDialogue.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("tutorial1"));

		// The tutorial's OK swaps the tutorial for the objective dialogue and shows the banner.
		Run ("Toturial_Ok_Butten");
		Assert.False (game.Tutorial.activeSelf);
		Assert.True (game.ObjectiveDialogue.activeSelf);
		Assert.StartsWith ("保护自己", ObjectiveText ());
		Assert.True (AdNetwork.banner_Shown);

		// A later run goes straight to the objective.
		Program.Begin (12);
		// Program.Begin does not clear PlayerPrefs, so tutorial1 is still 1 from the start above,
		// and that is what sends this start past the tutorial.
		Assert.False (game.Tutorial.activeSelf);
		Assert.True (game.ObjectiveDialogue.activeSelf);
		Assert.StartsWith ("保护自己", ObjectiveText ());
	}

	[Fact]
	public void Mission_starts_from_the_objective_OK_and_not_from_a_tap_before () {
		// Tapped while the tutorial is up and the objective closed: nothing happens.
		Begin (1, "ObjectiveDialogueOk_Button_Click");
		// The tap changes nothing here: the tutorial stays up, GeneralCanvas_Objects[0] stays off
		// and Is_Character_Or_FPs stays true.
		Assert.True (game.Tutorial.activeSelf);
		Assert.False (game.GeneralCanvas_Objects [0].activeSelf);
		Assert.True (game.Is_Character_Or_FPs);

		// With the objective open, the same OK starts the mission. It turns on the HUD objects and
		// minimaps, starts the fade, hides the banner, and makes the third-person player the
		// active one.
		Run ("Toturial_Ok_Butten", "ObjectiveDialogueOk_Button_Click");
		Assert.False (game.ObjectiveDialogue.activeSelf);
		Assert.All (game.GeneralCanvas_Objects, o => Assert.True (o.activeSelf));
		Assert.False (game.Is_Character_Or_FPs);
		Assert.True (game.ThirdpersonPlayer_.activeSelf);
		Assert.False (game.Fps_Player.activeInHierarchy);
		Assert.All (game.All_Levels.All_Animals_MiniMaps, o => Assert.True (o.activeSelf));
		Assert.True (game.mini_map.gameObject.activeSelf);
		Assert.True (game.JeepMini_Map.activeSelf);
		Assert.True (game.fade_Bg.gameObject.activeSelf && game.fade_Bg.isPlaying);
		Assert.False (AdNetwork.banner_Shown);
	}

	[Fact]
	public void Switch_control_swaps_the_players_and_the_minimap_follows () {
		Mission (1);
		game.ThirdpersonPlayer_.transform.position = new Vector3 (3, 0, 4);
		Run ("SwitchControls");
		Assert.True (game.Fps_Player.activeInHierarchy);
		Assert.False (game.ThirdpersonPlayer_.activeSelf);
		// The switch carries the position across: the FPS player appears at (3, 0, 4), where the
		// character stood.
		Assert.Equal (new Vector3 (3, 0, 4), game.Fps_Player.transform.position);
		Assert.Same (game.Character_Image, game.SwitchControl_Btn.sprite);
		Assert.True (game.Cross_Hair_Obj.activeSelf);
		// The map camera takes the active player's x and z at a height of 50, so (3, 0, 4) gives
		// (3, 50, 4).
		Assert.Equal (new Vector3 (3, 50, 4), game.mini_map.Map_Camera.position);

		game.Fps_Player.transform.position = new Vector3 (-6, 0, 1);
		Run ("SwitchControls");
		Assert.False (game.Fps_Player.activeInHierarchy);
		Assert.Equal (new Vector3 (-6, 0, 1), game.ThirdpersonPlayer_.transform.position);
		Assert.Same (game.Gun_Image, game.SwitchControl_Btn.sprite);
		Assert.False (game.Cross_Hair_Obj.activeSelf);
		Assert.Equal (new Vector3 (-6, 50, 1), game.mini_map.Map_Camera.position);
	}

	[Fact]
	public void Pause_holds_the_timers_until_Resume () {
		Mission (1);
		Run ("NextObjective_Message_Display");
		// Pausing prints "showChap", sets timeScale to 0, and keeps the objective open through 5 s
		// of waiting.
		Assert.Contains ("showChap", Output ("PauseAction", "wait 5"));
		Assert.Equal (0f, Time.timeScale);
		Assert.True (game.PauseDialogue.activeSelf);
		Assert.True (game.ObjectiveDialogue.activeSelf);

		Run ("Resume");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (game.PauseDialogue.activeSelf);
		// Only 3 s of unpaused time are needed after Resume, so the 5 s spent paused did not count
		// toward the 3 s close.
		Run ("wait 3");
		Assert.False (game.ObjectiveDialogue.activeSelf);
	}

	[Fact]
	public void Retry_starts_the_level_afresh_and_Home_leaves_it_both_unpaused () {
		Mission (5);
		GameController before = game;
		Run ("hunt deer", "PauseAction", "Refresh");
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("GamePlay", Scene ());
		// Refresh reloads GamePlay with a new GameController, so the deer hunted before the retry
		// no longer counts.
		Assert.NotSame (before, game);
		Assert.True (game.ObjectiveDialogue.activeSelf);
		Assert.Equal (0, game.All_Levels.total_Deer_Hunt);

		Run ("PauseAction", "LoadHome");
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("Home", Scene ());
	}

	[Fact]
	public void Hide_or_show_controls_toggles_the_main_canvas () {
		Begin (1);
		// A later run, where the objective dialogue has hidden the main canvas.
		Program.Begin (1);
		// The second start hides MAinCanvas. Each Hide_Or_Display_Controlls call then flips it.
		Assert.False (game.MAinCanvas.activeSelf);
		Run ("Hide_Or_Display_Controlls");
		Assert.True (game.MAinCanvas.activeSelf);
		Run ("Hide_Or_Display_Controlls");
		Assert.False (game.MAinCanvas.activeSelf);
	}

	[Theory]
	[InlineData ("LevelFailed", 2, "        你的任务失败了!!!")]
	[InlineData ("LevelFailedWater", 1, "        你没击中目标!!!")]
	[InlineData ("TimesUp", 2, "         时间到了       ")]
	public void Failures_show_their_message_then_LevelComplet_with_GameOver_2_s_later (string failure, int child, string message) {
		Mission (1);
		Run (failure);
		Assert.True (game.FailDialogue.activeSelf);
		// LevelFailed and TimesUp write their message to child 2 of FailDialogue, and
		// LevelFailedWater writes to child 1.
		Assert.Equal (message, FailText (child));
		// The scene changes exactly 2 s after the failure: it is still GamePlay at 1.9 s and
		// LevelComplet at 2.0 s.
		Run ("wait 1.9");
		Assert.Equal ("GamePlay", Scene ());
		Run ("wait 0.1");
		Assert.Equal ("LevelComplet", Scene ());
		Assert.Equal ("GameOver", PlayerPrefs.GetString ("LevelEnd"));
	}

	[Fact]
	public void Next_objective_message_shows_then_closes_3_s_later () {
		Mission (1);
		Run ("NextObjective_Message_Display");
		Assert.True (game.ObjectiveDialogue.activeSelf);
		// Child 1 of the dialogue is hidden, and the text sits at child 0's child 1.
		Assert.False (game.ObjectiveDialogue.transform.GetChild (1).gameObject.activeSelf);
		Assert.Equal ("-> 驾驶救护车前往医院!!!", game.ObjectiveDialogue.transform.GetChild (0).GetChild (1).GetComponent<Text> ().text);
		Run ("wait 2.9");
		Assert.True (game.ObjectiveDialogue.activeSelf);
		Run ("wait 0.1");
		Assert.False (game.ObjectiveDialogue.activeSelf);
	}

	[Fact]
	public void The_start_reports_an_unknown_command_and_reads_on () {
		PlayerPrefs.DeleteAll ();
		System.Console.SetIn (new StringReader ("fly\nToturial_Ok_Butten\n"));
		// PlayerPrefs are cleared by hand here because Main is called without Begin. Main reads
		// one command per line from Console.In, reports "fly" as unknown, and still runs the next
		// line.
		string output = Output (() => Program.Main (new[] { "1" }));
		Assert.Contains ("unknown command: fly", output);
		Assert.True (game.ObjectiveDialogue.activeSelf);
	}
}
