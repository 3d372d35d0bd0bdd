/*
 * Checks the guard from Program.guard: its patrol, how its zone reacts to "enter" and "exit"
 * commands, its attack range, and the health of both players. Guard_At_The_Player brings the guard
 * to the third-person player, where a "shoot" command starts the attacks. The tests read the
 * guard's Animator bools, its NavMeshAgent destination, the players' health, and the fail flow
 * that ends in LevelComplet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The guard, its zone and the players' health: jobs 13, 14 and 15 of shared/DESIGN.md.
/// </summary>
public class GuardTests {

	/// <summary>
	/// The property reads Program.guard on each access, so after a new Begin it returns that
	/// scene's guard.
	/// </summary>
	static Rendom_NevMesh guard { get { return Program.guard; } }
	static Animator guard_Animator { get { return guard.GetComponent<Animator> (); } }

	/// <summary>
	/// The mission on level 1, with the player in the zone and the guard up to them.
	/// </summary>
	static void Guard_At_The_Player () {
		Mission (1);
		// Five seconds is enough for the guard to reach the player, as the zone test checks by
		// position.
		Run ("enter Player", "wait 5");
	}

	[Fact]
	public void Guard_patrols_its_points_in_order_while_nobody_is_in_its_zone () {
		Mission (1);
		List<int> visited = new List<int> ();
		// The loop samples every 0.1 s for at most 150 steps, which is 15 s, and stops once four
		// arrivals are recorded.
		for (int frame = 0; frame < 150 && visited.Count < 4; frame++) {
			Run ("wait 0.1");
			int at = Array.FindIndex (guard.points, p => Vector3.Distance (p.position, guard.transform.position) < 0.1f);
			// A point counts as reached within 0.1 units. Repeats of the last entry are skipped
			// because the guard stays near a point across several samples.
			if (at >= 0 && (visited.Count == 0 || visited [visited.Count - 1] != at))
				visited.Add (at);
		}
		// After point 2 the guard goes back to point 0, so the patrol loops over three points.
		Assert.Equal (new[] { 0, 1, 2, 0 }, visited);
		Assert.True (guard_Animator.GetBool ("walk"));
	}

	[Fact]
	public void Zone_wakes_the_guard_for_a_Player_or_Vehicle_and_only_logs_Flesh () {
		Mission (1);
		Vector3 player = game.ThirdpersonPlayer_.transform.position;
		// Flesh only logs the collision and leaves guard.movement false.
		Assert.Contains ("collided-Flesh--", Output ("enter Flesh"));
		Assert.False (guard.movement);

		Run ("enter Player", "wait 5");
		Assert.Equal (player, guard.transform.position);
		Run ("exit Player", "wait 0.2");
		// About 0.2 s after the player leaves, the agent's destination is back on one of the
		// patrol points.
		Assert.Contains (guard.GetComponent<NavMeshAgent> ().destination, guard.points.Select (p => p.position));

		Run ("enter Vehicle", "wait 5");
		Assert.Equal (player, guard.transform.position);
	}

	[Fact]
	public void Guard_attacks_only_once_hit_and_the_character_dies_once_at_zero_health () {
		Guard_At_The_Player ();
		Assert.False (guard_Animator.GetBool ("attack"));
		Assert.Equal (100f, Program.character_Health.Health);

		// After the shot and 1.2 s, the guard attacks, and one hit takes the character from 100 to
		// 90.
		Run ("shoot", "wait 1.2");
		Assert.True (guard_Animator.GetBool ("attack"));
		Assert.Equal (90f, Program.character_Health.Health);

		string death = Output ("wait 10");
		Assert.Equal (0f, Program.character_Health.Health);
		Assert.True (game.ThirdpersonPlayer_.GetComponent<Animator> ().GetBool ("die"));
		Assert.False (game.GeneralCanvas.activeSelf);
		Assert.False (game.FailDialogue.activeSelf);
		// The guard goes on hitting, but the character dies once.
		death += Output ("wait 4");
		// Over the 14 s after the first hit, "plays deathSound" is printed once, although the
		// guard keeps hitting.
		Assert.Single (death.Split ('\n'), l => l.Contains ("plays deathSound"));
		Assert.True (game.FailDialogue.activeSelf);
		Run ("wait 2");
		Assert.Equal ("LevelComplet", Scene ());
		Assert.Equal ("GameOver", PlayerPrefs.GetString ("LevelEnd"));
	}

	[Fact]
	public void Guard_kills_the_character_with_no_FPS_player_nor_levels_manager_assigned () {
		Guard_At_The_Player ();
		// With both references null, the test expects the same 10-point hits, the fail dialogue
		// within 14 s, and LevelComplet 2 s later.
		guard.Fps_Player = null;
		game.All_Levels = null;
		Run ("shoot", "wait 1.2");
		Assert.Equal (90f, Program.character_Health.Health);
		Run ("wait 14");
		Assert.True (game.FailDialogue.activeSelf);
		Run ("wait 2");
		Assert.Equal ("LevelComplet", Scene ());
	}

	[Fact]
	public void A_mode_switch_turns_the_attack_on_the_FPS_player () {
		Guard_At_The_Player ();
		Run ("shoot", "SwitchControls", "wait 3");
		// After the switch, the hits land on the FPS player: two hits of 10 leave it at 80, while
		// the character stays at 100.
		Assert.Equal (80f, Program.fps_Player.hitPoints);
		Assert.Equal (100f, Program.character_Health.Health);
	}

	[Fact]
	public void The_attack_holds_up_to_one_unit_past_the_stopping_distance () {
		Guard_At_The_Player ();
		Run ("shoot", "wait 0.2");
		Transform player = game.ThirdpersonPlayer_.transform;
		player.position = guard.transform.position + new Vector3 (2.5f, 0, 0);
		// At 2.5 units the attack still holds, and at 3.5 units it stops and the guard walks
		// again, so the cutoff lies between those two distances.
		Run ("wait 0.2");
		Assert.True (guard_Animator.GetBool ("attack"));
		player.position = guard.transform.position + new Vector3 (3.5f, 0, 0);
		Run ("wait 0.2");
		Assert.False (guard_Animator.GetBool ("attack"));
		Assert.True (guard_Animator.GetBool ("walk"));
	}
}
