/*
 * Drives one objective stage of a survival level. On start it hands itself to the
 * SurvivalLevelsManager found on this object or above it. It then shows the objective dialogue,
 * either at once or after a timed extra activity, and moves up to five animal icons onto the
 * manager's icon slots. While enabled it listens to the manager's static objective event, and each
 * raise rechecks every per-animal kill target against the manager's hunt totals and refreshes the
 * counters shown. When all flagged targets are met, control passes to the next objective object if
 * one is set, otherwise the level is completed, so chained stages each react only while their
 * object is enabled.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Levels_Objectives : MonoBehaviour {

	/// <summary>
	/// Per-animal switch: when true, that animal's total must reach its matching *_Target before
	/// the objective counts as met; when false, the animal is ignored for completion.
	/// </summary>
	public bool IsFight_Deer_Target, IsFight_Zebra_Target, IsFight_Giraffe_Target, IsFight_Lion_Target, IsFight_Lioness_Target, IsFight_Buffalo_Target,
	IsFight_Cheetah_Target, IsFight_Tiger_Target, IsFight_Gorrila_Target, IsFight_Hipo_Target, IsFight_Heyna_Target, IsFight_Elephant_Target;

	/// <summary>
	/// Required kill counts, compared with &gt;= against the manager's totals. With the default -1,
	/// a flagged animal passes from the first check, and its counter text is never refreshed as
	/// long as the manager's totals are not negative.
	/// </summary>
	public int Deer_Target=-1, Zebra_Target=-1, Giraffe_Target=-1,Lion_Target=-1, Lioness_Target=-1, Buffalo_Target =-1,
	Cheetah_Target=-1, Tiger_Target=-1, Gorrila_Target=-1, Hipo_Target=-1, Heyna_Target=-1, Elephant_Target=-1;

	/// <summary>
	/// Used only for LevelCompleted. The dialogue calls go through the manager's own
	/// game_Controller, so this reference must be assigned separately when this stage has no next
	/// objective.
	/// </summary>
	public GameController game_Controller;
	/// <summary>
	/// Names which icon a slot shows; none leaves a slot untouched. Unity stores enum fields by
	/// their underlying number, so inserting or reordering members changes which animal
	/// already-configured slots point at.
	/// </summary>
	public enum Positions
	{
		none,
		deer,
		giraffe,
		zebra,
		lion,
		lioness,
		tiger,
		cheetah,
		buffalo,
		hipo,
		heyna,
		gorilla,
		elephant,
	}
	/// <summary>
	/// Slot N moves the chosen icon to levels_manager.icon_Pos[N-1], so the manager needs five
	/// positions if Icon_Position_5 is set. If two slots name the same animal, the later switch
	/// wins and the icon ends at the higher slot.
	/// </summary>
	public Positions Icon_Position_1, Icon_Position_2, Icon_Position_3, Icon_Position_4, Icon_Position_5;
	public bool IsAddFade;
	/// <summary>
	/// Optional following stage. When set, meeting all targets activates it and deactivates this
	/// object, whose OnDisable then drops this handler from the event.
	/// </summary>
	public GameObject isNextObjective;
	/// <summary>
	/// Selects the delayed path in My_Targets: the extra activity stays up for Extra_Act_Off_Time
	/// seconds before the dialogue appears.
	/// </summary>
	public bool Is_Start_Activity;
	public GameObject ExtraActivity;
	/// <summary>
	/// Objects switched on when the extra activity ends; null entries are skipped.
	/// </summary>
	public GameObject[] ExtraActivity_H_Canvas;
	public float Extra_Act_Off_Time;//OFF TIME IS THE TIME UNTILL THE NEXT ACTIVITIY ACTIVATED

	[Multiline]
	public string msg;
	/// <summary>
	/// Resolved in Start; every other method dereferences it, so this component must sit on or
	/// under a SurvivalLevelsManager.
	/// </summary>
	SurvivalLevelsManager levels_manager;
	/// <summary>
	/// Resolves to a Levels_Objectives on this same object, the first one if several, and is what
	/// the manager receives in Level_wise_Targets.
	/// </summary>
	Levels_Objectives level_Objective_Script;
	// Use this for initialization
	void Start () {
		// GetComponentInParent checks this object itself before walking up its ancestors.
		if(GetComponentInParent<SurvivalLevelsManager> ())
		levels_manager = GetComponentInParent<SurvivalLevelsManager> ();
		if(GetComponent<Levels_Objectives> ())
		level_Objective_Script = GetComponent<Levels_Objectives>();
		// Unity runs OnEnable before Start, so the event handler is already subscribed by the time
		// levels_manager is resolved here.
		My_Targets ();



	}
	// Added in OnEnable and removed in OnDisable, so an objective that is re-enabled tracks again.
	void OnEnable(){
		SurvivalLevelsManager.ObjectiveType_Name_Event += Update_ObjectiveInfo;
	}
	void OnDisable(){
		SurvivalLevelsManager.ObjectiveType_Name_Event -= Update_ObjectiveInfo;
	}
	public void My_Targets(){
		


		// The manager is given this stage before any dialogue or icon work below.
		levels_manager.Level_wise_Targets (level_Objective_Script);

		if (Is_Start_Activity) {
			
			// In this branch the dialogue is deferred to the end of the coroutine instead of shown
			// now.
			StartCoroutine (delay_Extra_Aniation ());

		} else {
       //ui manager dialgue

			levels_manager.game_Controller.Tutorial_Or_Objective_Dialogue();
		}

		// Each of the five switches handles one slot on its own, and none matches no case.
		// Example: Icon_Position_1 = zebra and Icon_Position_2 = lion put the zebra icon at
		// icon_Pos[0] and the lion icon at icon_Pos[1].
		switch (Icon_Position_1) {
		case Positions.deer:
			levels_manager.Deer_Iocn.transform.position = levels_manager.icon_Pos [0].transform.position;
			Debug.Log ("deer");
			break;
		case Positions.giraffe:
			levels_manager.Giraffe_Iocn.transform.position = levels_manager.icon_Pos [0].transform.position;
			break;
		case Positions.zebra:
			levels_manager.Zebra_Iocn.transform.position = levels_manager.icon_Pos [0].transform.position;
			break;
		case Positions.lion:
			levels_manager.Lion_Iocn.transform.position = levels_manager.icon_Pos [0].transform.position;
			break;
		case Positions.lioness:
			levels_manager.Lioness_Iocn.transform.position = levels_manager.icon_Pos [0].transform.position;
			break;
		case Positions.cheetah:
			levels_manager.Cheetah_Iocn1.transform.position = levels_manager.icon_Pos [0].transform.position;
			break;
		case Positions.tiger:
			levels_manager.Tiger_Iocn.transform.position = levels_manager.icon_Pos [0].transform.position;
			break;
		case Positions.buffalo:
			levels_manager.Buffalo_Iocn.transform.position = levels_manager.icon_Pos [0].transform.position;
			break;
		case Positions.hipo:
			levels_manager.Hipo_Iocn.transform.position = levels_manager.icon_Pos [0].transform.position;
			break;
		case Positions.heyna:
			levels_manager.Heyna_Iocn.transform.position = levels_manager.icon_Pos [0].transform.position;
			break;
		case Positions.elephant:
			levels_manager.Elephant_Iocn.transform.position = levels_manager.icon_Pos [0].transform.position;
			break;
		case Positions.gorilla:
			levels_manager.Gorrila_Iocn.transform.position = levels_manager.icon_Pos [0].transform.position;
			break;
		}
		switch (Icon_Position_2) {
		case Positions.deer:
			levels_manager.Deer_Iocn.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		case Positions.giraffe:
			levels_manager.Giraffe_Iocn.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		case Positions.zebra:
			levels_manager.Zebra_Iocn.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		case Positions.lion:
			levels_manager.Lion_Iocn.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		case Positions.lioness:
			levels_manager.Lioness_Iocn.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		case Positions.cheetah:
			levels_manager.Cheetah_Iocn1.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		case Positions.tiger:
			levels_manager.Tiger_Iocn.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		case Positions.buffalo:
			levels_manager.Buffalo_Iocn.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		case Positions.hipo:
			levels_manager.Hipo_Iocn.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		case Positions.heyna:
			levels_manager.Heyna_Iocn.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		case Positions.elephant:
			levels_manager.Elephant_Iocn.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		case Positions.gorilla:
			levels_manager.Gorrila_Iocn.transform.position = levels_manager.icon_Pos [1].transform.position;
			break;
		}
		switch (Icon_Position_3) {
		case Positions.deer:
			levels_manager.Deer_Iocn.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		case Positions.giraffe:
			levels_manager.Giraffe_Iocn.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		case Positions.zebra:
			levels_manager.Zebra_Iocn.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		case Positions.lion:
			levels_manager.Lion_Iocn.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		case Positions.lioness:
			levels_manager.Lioness_Iocn.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		case Positions.cheetah:
			levels_manager.Cheetah_Iocn1.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		case Positions.tiger:
			levels_manager.Tiger_Iocn.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		case Positions.buffalo:
			levels_manager.Buffalo_Iocn.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		case Positions.hipo:
			levels_manager.Hipo_Iocn.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		case Positions.heyna:
			levels_manager.Heyna_Iocn.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		case Positions.elephant:
			levels_manager.Elephant_Iocn.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		case Positions.gorilla:
			levels_manager.Gorrila_Iocn.transform.position = levels_manager.icon_Pos [2].transform.position;
			break;
		}
		switch (Icon_Position_4) {
		case Positions.deer:
			levels_manager.Deer_Iocn.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		case Positions.giraffe:
			levels_manager.Giraffe_Iocn.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		case Positions.zebra:
			levels_manager.Zebra_Iocn.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		case Positions.lion:
			levels_manager.Lion_Iocn.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		case Positions.lioness:
			levels_manager.Lioness_Iocn.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		case Positions.cheetah:
			levels_manager.Cheetah_Iocn1.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		case Positions.tiger:
			levels_manager.Tiger_Iocn.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		case Positions.buffalo:
			levels_manager.Buffalo_Iocn.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		case Positions.hipo:
			levels_manager.Hipo_Iocn.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		case Positions.heyna:
			levels_manager.Heyna_Iocn.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		case Positions.elephant:
			levels_manager.Elephant_Iocn.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		case Positions.gorilla:
			levels_manager.Gorrila_Iocn.transform.position = levels_manager.icon_Pos [3].transform.position;
			break;
		}
		switch (Icon_Position_5) {
		case Positions.deer:
			levels_manager.Deer_Iocn.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		case Positions.giraffe:
			levels_manager.Giraffe_Iocn.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		case Positions.zebra:
			levels_manager.Zebra_Iocn.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		case Positions.lion:
			levels_manager.Lion_Iocn.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		case Positions.lioness:
			levels_manager.Lioness_Iocn.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		case Positions.cheetah:
			levels_manager.Cheetah_Iocn1.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		case Positions.tiger:
			levels_manager.Tiger_Iocn.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		case Positions.buffalo:
			levels_manager.Buffalo_Iocn.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		case Positions.hipo:
			levels_manager.Hipo_Iocn.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		case Positions.heyna:
			levels_manager.Heyna_Iocn.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		case Positions.elephant:
			levels_manager.Elephant_Iocn.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		case Positions.gorilla:
			levels_manager.Gorrila_Iocn.transform.position = levels_manager.icon_Pos [4].transform.position;
			break;
		}



	}

	/// <summary>
	/// Handler for the manager's static event. The name and counter arguments are only logged; the
	/// check reads the manager's running totals directly, so it behaves the same whichever animal
	/// triggered the raise.
	/// </summary>
	public void Update_ObjectiveInfo(string name,int counter){
		print ("name---"+name+"---counter"+counter);
		
		// Each nested level passes when its animal is not flagged or its total has reached the
		// target. Example: deer flagged with target 3 and zebra flagged with target 2; totals 3
		// and 1 stop at the zebra level, totals 3 and 2 go on, and every unflagged animal passes.
		if ((IsFight_Deer_Target && levels_manager.total_Deer_Hunt >= Deer_Target) || !IsFight_Deer_Target) {
			if ((IsFight_Giraffe_Target && levels_manager.total_giraffe_Hunt >= Giraffe_Target) || !IsFight_Giraffe_Target){
				if ((IsFight_Zebra_Target && levels_manager.total_zebra_Hunt >= Zebra_Target) || !IsFight_Zebra_Target){
					if ((IsFight_Lion_Target && levels_manager.total_lion_Hunt >= Lion_Target) || !IsFight_Lion_Target){
						if ((IsFight_Lioness_Target && levels_manager.total_lioness_Hunt >= Lioness_Target) || !IsFight_Lioness_Target){
							if ((IsFight_Cheetah_Target && levels_manager.total_cheetah_Hunt >= Cheetah_Target) || !IsFight_Cheetah_Target){
								if ((IsFight_Tiger_Target && levels_manager.total_tiger_Hunt >= Tiger_Target) || !IsFight_Tiger_Target){
									if ((IsFight_Buffalo_Target && levels_manager.total_buffalo_Hunt >= Buffalo_Target) || !IsFight_Buffalo_Target){
										if ((IsFight_Hipo_Target && levels_manager.total_hipo_Hunt >= Hipo_Target) || !IsFight_Hipo_Target){
											if ((IsFight_Heyna_Target && levels_manager.total_heyna_Hunt >= Heyna_Target) || !IsFight_Heyna_Target){
												if ((IsFight_Gorrila_Target && levels_manager.total_gorilla_Hunt >= Gorrila_Target) || !IsFight_Gorrila_Target){
													if ((IsFight_Elephant_Target && levels_manager.total_elephant_Hunt >= Elephant_Target) || !IsFight_Elephant_Target){
														// Unity object test: false for an unassigned or
														// destroyed object, which selects the level-complete
														// branch.
														if (isNextObjective) {
															isNextObjective.SetActive (true);
															// Deactivating this object stops its coroutines and
															// triggers OnDisable, but the rest of this call,
															// including the counter refresh below, still runs.
															gameObject.SetActive (false);
															Debug.Log ("NExtMsg");
														}
														else{
															// With no next objective set, meeting every goal
															// completes the level once: this handler leaves
															// the event, so further kills do not call it again.
															game_Controller.LevelCompleted();
															SurvivalLevelsManager.ObjectiveType_Name_Event -= Update_ObjectiveInfo;
															Debug.Log ("achieved");	
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}


		// Runs on every call, whether or not the objective was met, and whether or not the
		// animal's IsFight flag is set. A counter is refreshed only while the total is at or below
		// its target, so the text stops at the target: with a deer target of 3, a fourth kill
		// still shows 3.
		if(levels_manager.total_Deer_Hunt <= Deer_Target){
			levels_manager.Total_deer_t.text = levels_manager.total_Deer_Hunt.ToString();
		}
		if(levels_manager.total_giraffe_Hunt <= Giraffe_Target){
			levels_manager.Total_giraffe_t.text = levels_manager.total_giraffe_Hunt.ToString();
		}
		if(levels_manager.total_zebra_Hunt <= Zebra_Target){
			levels_manager.Total_zebra_t.text = levels_manager.total_zebra_Hunt.ToString();
		}
		if(levels_manager.total_lion_Hunt <= Lion_Target){
			levels_manager.Total_lion_t.text = levels_manager.total_lion_Hunt.ToString();
		}
		if(levels_manager.total_lioness_Hunt <=Lioness_Target ){
			levels_manager.Total_lioness_t.text = levels_manager.total_lioness_Hunt.ToString();
		}
		if(levels_manager.total_cheetah_Hunt <= Cheetah_Target){
			levels_manager.Total_cheetah_t.text = levels_manager.total_cheetah_Hunt.ToString();
		}
		if(levels_manager.total_tiger_Hunt <= Tiger_Target){
			levels_manager.Total_tiger_t.text = levels_manager.total_tiger_Hunt.ToString();
		}
		if(levels_manager.total_buffalo_Hunt <= Buffalo_Target){
			levels_manager.Total_buffalo_t.text = levels_manager.total_buffalo_Hunt.ToString();
		}
		if(levels_manager.total_hipo_Hunt <= Hipo_Target){
			levels_manager.Total_hipo_t.text = levels_manager.total_hipo_Hunt.ToString();
		}
		if(levels_manager.total_heyna_Hunt <= Heyna_Target){
			levels_manager.Total_heyna_t.text = levels_manager.total_heyna_Hunt.ToString();
		}
		if(levels_manager.total_elephant_Hunt <= Elephant_Target){
			levels_manager.Total_elephant_t.text = levels_manager.total_elephant_Hunt.ToString();
		}
		if(levels_manager.total_gorilla_Hunt <= Gorrila_Target){
			levels_manager.Total_gorilla_t.text = levels_manager.total_gorilla_Hunt.ToString();
		}
	}

	/// <summary>
	/// Started from My_Targets when Is_Start_Activity is set. It waits the off time, starts the
	/// manager's fade, waits 0.15 seconds, swaps the extra activity out for the canvas objects,
	/// then shows the dialogue. Coroutines stop when their GameObject is deactivated, so disabling
	/// this stage during a wait skips the remaining steps.
	/// </summary>
	IEnumerator delay_Extra_Aniation(){
		yield return new WaitForSeconds (Extra_Act_Off_Time);
		levels_manager.FadeAnim (1f);
		yield return new WaitForSeconds (0.15f);

		// An unassigned ExtraActivity is skipped rather than touched.
		if(ExtraActivity)
			ExtraActivity.SetActive (false);
		foreach (GameObject childs in ExtraActivity_H_Canvas) {
			if (childs != null) {
				childs.SetActive (true);
			}
		}
        // Same dialogue call as the non-activity branch of My_Targets, so both paths end with it
        // called once.
        levels_manager.game_Controller.Tutorial_Or_Objective_Dialogue();
	}


}
