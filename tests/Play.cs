using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the example's GamePlay scene as on a new device and types commands into it.
/// </summary>
static class Play {

	public static GameController game { get { return Program.game; } }

	public static void Begin (int level, params string[] commands) {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
		Program.Begin (level);
		Run (commands);
	}

	/// <summary>
	/// The level, with the tutorial passed and the objective's OK tapped.
	/// </summary>
	public static void Mission (int level) {
		Begin (level, "Toturial_Ok_Butten", "ObjectiveDialogueOk_Button_Click");
	}

	public static void Run (params string[] commands) {
		foreach (string command in commands)
			Program.Run (command);
	}

	/// <summary>
	/// What the commands print.
	/// </summary>
	public static string Output (params string[] commands) {
		return Output (() => Run (commands));
	}

	public static string Output (Action action) {
		TextWriter was = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (was);
		}
		return output.ToString ();
	}

	public static string Scene () {
		return SceneManager.GetActiveScene ().name;
	}

	public static string ObjectiveText () {
		return game.ObjectiveDialogue.transform.Find ("ObjectiveText").GetComponent<Text> ().text;
	}

	public static string FailText (int child) {
		return game.FailDialogue.transform.GetChild (child).GetComponent<Text> ().text;
	}
}
