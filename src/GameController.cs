/*
 * Runs one gameplay scene from start to end. On load it moves the first-person rig, the
 * third-person character and the jeep to the position objects picked by the saved "Level" number.
 * It then shows either the tutorial, once, or the objective dialogue. Confirming the objective
 * shows the HUD objects, picks a control mode through SwitchControls, turns on the minimaps and
 * plays the fade. Every end path (LevelFailed, LevelFailedWater, TimesUp, Character_Death,
 * LevelCompleted) hides controls, writes a message into FailDialogue, stores a "LevelEnd" result
 * in PlayerPrefs and loads the "LevelComplet" scene after a coroutine wait.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class GameController : MonoBehaviour
{
    public GameObject PauseDialogue;
    public GameObject MAinCanvas;
    public GameObject GeneralCanvas;
    public GameObject ObjectiveDialogue;
    public Button ObjectiveDialogue_Ok_Btn;
    public GameObject FailDialogue;
    public GameObject Tutorial;
    /// <summary>
    /// HUD objects hidden in the inspector setup; they are turned on only after the objective is
    /// confirmed and turned off again when the level completes.
    /// </summary>
    public GameObject[] GeneralCanvas_Objects;
    /// <summary>
    /// Objects that make up first-person mode. SwitchControls turns them all on or all off, the
    /// opposite of Character_Objects.
    /// </summary>
    public GameObject[] Fps_Objects;
    /// <summary>
    /// Objects that make up third-person mode. Index 2 gets the character's rotation in
    /// SwitchControls and index 3 is hidden by HideAllControls and TimesUp, so the array needs at
    /// least four entries.
    /// </summary>
    public GameObject[] Character_Objects;
    public GameObject Jeep;
    public GameObject Jeep_Character;
    public Animation fade_Bg;
    public GameObject Fps_Player;
    public GameObject ThirdpersonPlayer_;
    public GameObject Fps_Main;
    /// <summary>
    /// Spawn transforms indexed 0 to 3 by LevelPositions; fps_pos[i] and jeep_pos[i] are used
    /// together for the same group of levels.
    /// </summary>
    public GameObject[] fps_pos, jeep_pos;
    public Image SwitchControl_Btn;
    Button SwitchControl_Btn_Btn;
    public Sprite Gun_Image, Character_Image;
    public GameObject JeepMini_Map;
    public MapCanvasController mini_map;
    public SurvivalLevelsManager All_Levels;
    public GameObject Cross_Hair_Obj;
    public AudioClip deathSound;
    [HideInInspector]
    public bool reloading_time;
    /// <summary>
    /// True while first-person mode is active. SwitchControls reads it to decide which way to
    /// switch and then inverts it, so its inspector value sets the mode the first switch leaves.
    /// </summary>
    public bool Is_Character_Or_FPs;
    /// <summary>
    /// Starts false, so the first call to Hide_Or_Display_Controlls shows MAinCanvas whatever the
    /// canvas's actual state is.
    /// </summary>
    bool Controls_On_Off;
    int current_toturial_index;
    /// <summary>
    /// Static, so the value outlives scene loads; it is set true on failure, time up and
    /// completion, and nothing in this class sets it back to false.
    /// </summary>
    public static bool Level_End;

    public delegate void Player_Info(string info);
    /// <summary>
    /// Static event raised by SwitchControls with "chrt" when third-person mode starts and "fps"
    /// when first-person mode starts.
    /// </summary>
    public static event Player_Info Player_Updated_Info;

    void Awake()
    {
        // The ad calls run only on Android and iOS players; the rest of Awake runs on every
        // platform.
        if (Application.platform.Equals(RuntimePlatform.Android) || Application.platform.Equals(RuntimePlatform.IPhonePlayer))
        {
            AdNetwork.hideAdmob();
            AdNetwork.PreLoad_AdMobInterstitial();
        }
        // Positions are set in Awake so players and jeep are already placed before any Start or
        // first frame.
        LevelPositions();
        // The objective OK button starts non-interactable; it becomes usable only when
        // EnableObjectiveOk_Btn(true) is called.
        EnableObjectiveOk_Btn(false);
        SwitchControl_Btn_Btn = SwitchControl_Btn.GetComponent<Button>();
        SwitchControl_Btn.enabled = true;
        SwitchControl_Btn_Btn.enabled = true;
    }

    void Start()
    {
        // Looks the crosshair up by its instance name, so it is found only if an object with that
        // exact name exists when Start runs. It stays hidden until first-person mode is entered.
        Cross_Hair_Obj = GameObject.Find("Crosshair(Clone)");
        if (Cross_Hair_Obj)
            Cross_Hair_Obj.SetActive(false);
    }

    /// <summary>
    /// Uses the "tutorial1" PlayerPrefs flag to show the tutorial only once. The first run shows
    /// the tutorial and saves the flag right away, so the tutorial is marked seen even if its OK
    /// button is never pressed. Later runs go straight to the objective dialogue and hide
    /// MAinCanvas.
    /// </summary>
    public void Tutorial_Or_Objective_Dialogue()
    {
        if (PlayerPrefs.GetInt("tutorial1") == 1)
        {
            Debug.Log("广告 这里弹出任务提示 333");
            Tutorial.SetActive(false);
            ObjectiveDialogue.SetActive(true);
            MainMenu_.instance.loadBanner(true);
            Text tm_txt = ObjectiveDialogue.transform.Find("ObjectiveText").GetComponent<Text>();
            // Swaps the objective text for its matching replacement; text that matches no known
            // entry is left as it is, so running this on already-replaced text changes nothing.
            tm_txt.text = translateToChinese(tm_txt.text);
            Debug.Log("对象  " + tm_txt.text);
            MAinCanvas.SetActive(false);
        }
        else
        {
            Tutorial.SetActive(true);
            PlayerPrefs.SetInt("tutorial1", 1);
            PlayerPrefs.Save();
            ObjectiveDialogue.SetActive(false);
        }
    }

    /// <summary>
    /// Closes the tutorial and opens the objective dialogue with the same text replacement as the
    /// later-run path of Tutorial_Or_Objective_Dialogue, though MAinCanvas is not hidden here.
    /// </summary>
    public void Toturial_Ok_Butten()
    {
        Tutorial.SetActive(false);
        ObjectiveDialogue.SetActive(true);
        Debug.Log("广告  这里弹出任务提示  222");
        MainMenu_.instance.loadBanner(true);
        Text tm_txt = ObjectiveDialogue.transform.Find("ObjectiveText").GetComponent<Text>();
        tm_txt.text = translateToChinese(tm_txt.text);
    }
    /// <summary>
    /// Starts actual play after the objective dialogue: shows the HUD objects, then calls
    /// SwitchControls, which enters the mode opposite to the current Is_Character_Or_FPs value.
    /// </summary>
    public void ObjectiveDialogueOk_Button_Click()
    {
        ObjectiveDialogue.SetActive(false);
        foreach (var item in GeneralCanvas_Objects)
        {
            item.SetActive(true);
        }
        SwitchControls();

        // All_Levels may be unassigned, so animal minimaps are enabled only when it is set;
        // mini_map and JeepMini_Map are used without such a check.
        if (All_Levels)
        {
            All_Levels.Enable_MiniMaps_All_Animals();
        }
        mini_map.gameObject.SetActive(true);
        JeepMini_Map.SetActive(true);

        FadeAnim();

        MainMenu_.instance.loadBanner(false);
    }

    public void LoadHome()
    {
        // Time.timeScale keeps its value across scene loads, so it is reset to 1 here in case
        // PauseAction had set it to 0.
        Time.timeScale = 1;
        SceneManager.LoadScene("Home");
    }

    public void Refresh()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("GamePlay");
    }

    public void Resume()
    {
        Time.timeScale = 1;
        PauseDialogue.SetActive(false);
    }

    public void PauseAction()
    {
        Debug.Log("广告  游戏暂停");
        // The interstitial call comes before the pause so it runs while time is still moving; the
        // pause dialogue then appears with the game frozen.
        MainMenu_.instance.loadInterAd50();
        Time.timeScale = 0;
        PauseDialogue.SetActive(true);
        // Calls the Java method showChap on the current Android activity through Unity's
        // UnityPlayer class; the using blocks free the Java references afterward.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("showChap");
        }
    }
    public void HideAllControls()
    {
        MAinCanvas.SetActive(false);
        GeneralCanvas.SetActive(false);
        // Character_Objects[3] belongs to the third-person set and is hidden apart from the two
        // canvases.
        Character_Objects[3].SetActive(false);
    }
    public void LevelFailed()
    {
        HideAllControls();
        FailDialogue.SetActive(true);
        // Writes the failure message into the third child of FailDialogue; the dialogue's child
        // order must match these GetChild indices.
        FailDialogue.transform.GetChild(2).GetComponent<Text>().text = "        你的任务失败了!!!";
        // Delay waits 2 seconds in scaled time, then records "GameOver" and loads the result
        // scene.
        StartCoroutine(Delay());
        Level_End = true;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("showChap");
        }
    }

    public void LevelFailedWater()
    {
        MAinCanvas.SetActive(false);
        mini_map.gameObject.SetActive(false);
        FailDialogue.SetActive(true);
        // Unlike the other failure paths, this writes into child 1 of FailDialogue, leaves
        // GeneralCanvas on and does not set Level_End.
        FailDialogue.transform.GetChild(1).GetComponent<Text>().text = "        你没击中目标!!!";
        StartCoroutine(Delay());
    }
    public void LevelCompleted()
    {
        Level_End = true;
        // The switch button is hidden and both its Image and Button are disabled so the mode can't
        // be changed during the completion sequence.
        SwitchControl_Btn.gameObject.SetActive(false);
        SwitchControl_Btn.enabled = false;
        if (SwitchControl_Btn_Btn)
            SwitchControl_Btn_Btn.enabled = false;
        StartCoroutine(LevelCompleteDelay());
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            jo.Call("showBanner");
        }
    }
    /// <summary>
    /// Runs the completion sequence over about 7 seconds: 2 seconds, then the HUD and minimap are
    /// hidden; 2 more, then the result message is shown and "complete" is saved; 3 more, then the
    /// result scene loads. The waits use scaled time, so they stop while Time.timeScale is 0.
    /// </summary>
    IEnumerator LevelCompleteDelay()
    {
        Debug.Log("GameController_LevelCompleteDelay");
        yield return new WaitForSeconds(2f);
        MAinCanvas.SetActive(false);
        foreach (var item in GeneralCanvas_Objects)
        {
            item.SetActive(false);
        }
        mini_map.gameObject.SetActive(false);
        yield return new WaitForSeconds(2f);
        FailDialogue.SetActive(true);
        FailDialogue.transform.GetChild(2).GetComponent<Text>().text = "任务完成!!!";
        PlayerPrefs.SetString("LevelEnd", "complete");
        PlayerPrefs.Save();
        Debug.Log("GameController_LevelCompleteDelay_222");
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("LevelComplet");
    }
    /// <summary>
    /// Does the same hiding as HideAllControls, then shows the time-up message and goes to the
    /// result scene through Delay.
    /// </summary>
    public void TimesUp()
    {
        MAinCanvas.SetActive(false);
        GeneralCanvas.SetActive(false);
        Character_Objects[3].SetActive(false);
        FailDialogue.SetActive(true);
        FailDialogue.transform.GetChild(2).GetComponent<Text>().text = "         时间到了       ";
        Level_End = true;
        StartCoroutine(Delay());
    }
    /// <summary>
    /// Shows the objective dialogue with a new fixed message and its second child hidden, and
    /// closes it again after 3 seconds through Delay_for_Message. This text is not passed through
    /// translateToChinese.
    /// </summary>
    public void NextObjective_Message_Display()
    {
        Debug.Log("广告  这里弹出任务提示");
        MainMenu_.instance.loadBanner(true);
        ObjectiveDialogue.SetActive(true);
        ObjectiveDialogue.transform.GetChild(1).gameObject.SetActive(false);
        ObjectiveDialogue.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = "-> 驾驶救护车前往医院!!!";
        StartCoroutine(Delay_for_Message());
    }

    /// <summary>
    /// Waits 4 seconds so the death animation can play before LevelFailed starts its own 2-second
    /// Delay, about 6 seconds in all before the scene changes.
    /// </summary>
    IEnumerator Delay_for_Character_Death()
    {
        yield return new WaitForSeconds(4);
        LevelFailed();
    }

    IEnumerator Delay_for_Message()
    {
        yield return new WaitForSeconds(3);
        ObjectiveDialogue.SetActive(false);
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(2);
        PlayerPrefs.SetString("LevelEnd", "GameOver");
        PlayerPrefs.Save();
        SceneManager.LoadScene("LevelComplet");
    }


    /// <summary>
    /// Toggles MAinCanvas through Controls_On_Off; the return in the first branch stops the second
    /// check from undoing the change in the same call.
    /// </summary>
    public void Hide_Or_Display_Controlls()
    {
        if (Controls_On_Off == true)
        {
            MAinCanvas.SetActive(false);
            Controls_On_Off = false;
            return;
        }
        if (Controls_On_Off == false)
        {
            MAinCanvas.SetActive(true);
            Controls_On_Off = true;
            return;
        }
    }

    public void SwitchControls()
    {
        // True means the player is in first-person mode, so this branch switches to third-person
        // mode.
        if (Is_Character_Or_FPs)
        {
            // The transform copy runs once per first-person object and gives the same result each
            // time; with an empty Fps_Objects array no position is copied.
            foreach (GameObject fps_Object in Fps_Objects)
            {
                fps_Object.SetActive(false);
                ThirdpersonPlayer_.transform.position = Fps_Player.transform.position;
                ThirdpersonPlayer_.transform.rotation = Fps_Player.transform.rotation;
                Character_Objects[2].transform.localEulerAngles = ThirdpersonPlayer_.transform.localEulerAngles;
            }

            foreach (GameObject item in Character_Objects)
            {
                item.SetActive(true);
            }
            // The jeep is turned on in both branches, so a switch never hides it.
            Jeep.SetActive(true);
            Is_Character_Or_FPs = false;
            mini_map.UpdatePlayer_Transform("chrt");
            // The button shows the icon of the mode the next press will enter: the gun while in
            // third person, the character while in first person.
            SwitchControl_Btn.sprite = Gun_Image;
            // Only listeners that subscribed to Player_Updated_Info get "chrt" or "fps". It is
            // checked against null because invoking a delegate with no subscribers would throw.
            if (Player_Updated_Info != null)
            {
                Player_Updated_Info("chrt");
            }
            Debug.Log("info" + Player_Updated_Info);
            // Third-person mode hides the crosshair; the other branch shows it again.
            if (Cross_Hair_Obj)
                Cross_Hair_Obj.SetActive(false);
        }
        else if (!Is_Character_Or_FPs)
        {
            // Reverse switch: the first-person player takes the character's position and rotation
            // before its objects are turned on, so it appears where the character stood.
            foreach (GameObject fps_Object in Fps_Objects)
            {
                Fps_Player.transform.position = ThirdpersonPlayer_.transform.position;
                Fps_Player.transform.rotation = ThirdpersonPlayer_.transform.rotation;
                Fps_Player.transform.localEulerAngles = ThirdpersonPlayer_.transform.localEulerAngles;
                fps_Object.SetActive(true);
            }

            foreach (GameObject item in Character_Objects)
            {
                item.SetActive(false);
            }
            Jeep.SetActive(true);
            Is_Character_Or_FPs = true;
            mini_map.UpdatePlayer_Transform("fps");
            SwitchControl_Btn.sprite = Character_Image;
            if (Player_Updated_Info != null)
            {
                Player_Updated_Info("fps");
            }
            if (Cross_Hair_Obj)
                Cross_Hair_Obj.SetActive(true);

            Debug.Log("info" + Player_Updated_Info);


        }
    }

    /// <summary>
    /// Chooses spawn index 0 to 3 from the saved "Level" value and moves Fps_Main, Fps_Player and
    /// ThirdpersonPlayer_ to fps_pos[index] and the jeep to jeep_pos[index]. For example, level 12
    /// matches case 12 and uses fps_pos[1] and jeep_pos[1]. Levels not listed, such as 1, 5 or 9,
    /// and the default 0 when the key is missing, leave every object where the scene placed it.
    /// </summary>
    public void LevelPositions()
    {
        int lvl = PlayerPrefs.GetInt("Level");

        switch (lvl)
        {
            case 2:
            case 6:
            case 11:
            case 16:
                Fps_Main.transform.position = fps_pos[0].transform.position;
                Fps_Main.transform.localEulerAngles = fps_pos[0].transform.localEulerAngles;
                Fps_Player.transform.position = fps_pos[0].transform.position;
                Fps_Player.transform.localEulerAngles = fps_pos[0].transform.localEulerAngles;
                ThirdpersonPlayer_.transform.position = fps_pos[0].transform.position;
                ThirdpersonPlayer_.transform.localEulerAngles = fps_pos[0].transform.localEulerAngles;
                Jeep.transform.position = jeep_pos[0].transform.position;
                Jeep.transform.localEulerAngles = jeep_pos[0].transform.localEulerAngles;
                break;

            case 3:
            case 10:
            case 12:
            case 17:
                Fps_Main.transform.position = fps_pos[1].transform.position;
                Fps_Main.transform.localEulerAngles = fps_pos[1].transform.localEulerAngles;
                Fps_Player.transform.position = fps_pos[1].transform.position;
                Fps_Player.transform.localEulerAngles = fps_pos[1].transform.localEulerAngles;
                ThirdpersonPlayer_.transform.position = fps_pos[1].transform.position;
                ThirdpersonPlayer_.transform.localEulerAngles = fps_pos[1].transform.localEulerAngles;
                Jeep.transform.position = jeep_pos[1].transform.position;
                Jeep.transform.localEulerAngles = jeep_pos[1].transform.localEulerAngles;
                break;
            case 4:
            case 7:
            case 13:
            case 18:
                Fps_Main.transform.position = fps_pos[2].transform.position;
                Fps_Main.transform.localEulerAngles = fps_pos[2].transform.localEulerAngles;
                Fps_Player.transform.position = fps_pos[2].transform.position;
                Fps_Player.transform.localEulerAngles = fps_pos[2].transform.localEulerAngles;
                ThirdpersonPlayer_.transform.position = fps_pos[2].transform.position;
                ThirdpersonPlayer_.transform.localEulerAngles = fps_pos[2].transform.localEulerAngles;
                Jeep.transform.position = jeep_pos[2].transform.position;
                Jeep.transform.localEulerAngles = jeep_pos[2].transform.localEulerAngles;
                break;
            case 8:
            case 14:
            case 19:
            case 20:
                Fps_Main.transform.position = fps_pos[3].transform.position;
                Fps_Main.transform.localEulerAngles = fps_pos[3].transform.localEulerAngles;
                Fps_Player.transform.position = fps_pos[3].transform.position;
                Fps_Player.transform.localEulerAngles = fps_pos[3].transform.localEulerAngles;
                ThirdpersonPlayer_.transform.position = fps_pos[3].transform.position;
                ThirdpersonPlayer_.transform.localEulerAngles = fps_pos[3].transform.localEulerAngles;
                Jeep.transform.position = jeep_pos[3].transform.position;
                Jeep.transform.localEulerAngles = jeep_pos[3].transform.localEulerAngles;
                break;
        }
    }

    /// <summary>
    /// The fade object is turned on before Play so the animation runs on an active object.
    /// </summary>
    public void FadeAnim()
    {
        fade_Bg.gameObject.SetActive(true);
        fade_Bg.Play();
    }

    public void EnableObjectiveOk_Btn(bool val)
    {
        ObjectiveDialogue_Ok_Btn.interactable = val;
    }

    /// <summary>
    /// Sets the "die" trigger on the character's Animator and hides controls right away; the
    /// failure screen comes later from Delay_for_Character_Death.
    /// </summary>
    public void Character_Death()
    {
        ThirdpersonPlayer_.GetComponent<Animator>().SetTrigger("die");
        HideAllControls();

        // This needs a clip, All_Levels and an AudioSource on it. Otherwise the death plays
        // silently, and the failure sequence still runs.
        if (deathSound && All_Levels && All_Levels.GetComponent<AudioSource>())
        {
            All_Levels.GetComponent<AudioSource>().PlayOneShot(deathSound);
        }




        StartCoroutine(Delay_for_Character_Death());
    }
    /// <summary>
    /// Compares the input with a fixed list of English objective texts, one if/else branch each,
    /// and returns the matching replacement text. The match must be exact, including line breaks
    /// and spacing, or the input is returned unchanged.
    /// </summary>
    private string translateToChinese(string str)
    {
        if (str == "A Angry Gorilla Is Crazy In Jungle & Is Attacking\nOn Animals!!! Shoot It Down. Beware Of Gorilla \nAttacks & Show Your Shooting Skills!\nFollow The Red Target Indications In Map.")
        {
            str = " 一只愤怒的大猩猩在丛林里发疯了，\n它正在攻击非动物！！！把它打下来。\n小心大猩猩的攻击，展示你的射击技巧！\n沿着地图上的红色目标指示。";
        }
        else if (str == "A Wild Tiger Is Chasing A Deer...\nMove Ahead & Save The Deer By Hunting A Tiger! \nDon't Let The Tiger Escape.\nFollow The Red Target Indications In Map.")
        {
            str = "一只野生老虎正在追逐一只鹿……\n不要前进，而是要猎到一只老虎\n来拯救鹿！别让老虎跑了。\n沿着地图上的红色目标指示。";
        }
        else if (str == "A Safari Cheetah Is Attacking On Your Friend...\nHunt It Down!!! Move Qucikly To Save Your Friend.\nFollow The Red Target Indications In Map.")
        {
            str = "一只猎豹正在攻击你的朋友...\n找到它！！！移动敏捷以救你的朋友。\n沿着地图上的红色目标指示。";
        }
        else if (str == "A Lion Is Following A Zebra For Its Prey!\nUnleash Your Shooting Skills By Hunting Wild Lion \nTo Save The Zebra.\nFollow The Red Target Indications In Map.")
        {
            str = "一头狮子在追赶一头斑马。\n通过追捕野生狮子来释放你的射击技巧\n为了拯救斑马。\n按照地图上的红色目标指示。";
        }
        else if (str == "Its Time For Deer Hunting!!! Hunt 2 Wild Deers\n& 1 Elephant.\nFollow The Red Target Indications In Map.")
        {
            str = "是猎鹿的时候了！！！捕猎两只野鹿\n一头大象\n按照地图上的红色目标指示。";
        }
        else if (str == "Go For Hunting Adventure & Hunt 2 Zebras & 1 Buffalo!\nFollow The Red Target Indications In Map.")
        {
            str = "去狩猎冒险和狩猎两头斑马和一头水牛！\n按照地图上的红色目标指示。";
        }
        else if (str == "Survive At The Safari Jungle & Hunt 2 Giraffe \n& 1 Dangerous Heyna. \nFollow The Red Target Indications In Map.")
        {
            str = "在狩猎丛林中生存并捕猎两只长颈鹿\n一头危险的河马。\n按照地图上的红色目标指示。";
        }
        else if (str == "Show Your Brutal Attacking Skills To Hunt Down\n2 Lioness & 2 Hippopotamus!!!\nFollow The Red Target Indications In Map.")
        {
            str = "显示你的野蛮攻击技能捕获\n两只母狮和两只河马！！！\n按照地图上的红色目标指示。";
        }
        else if (str == "Go For Hunting Adventure & Hunt 2 Buffaloes & 2 Tigers!\nFollow The Red Target Indications In Map.")
        {
            str = "去狩猎冒险和狩猎2只水牛和2只老虎！\n按照地图上的红色目标指示。";
        }
        else if (str == "Show Your Safari Hunting Skills & Shoot 1 Giraffe, \n2 Zebras & 1 Deer.\nFollow The Red Target Indications In Map.")
        {
            str = "展示你的狩猎技能并射杀一只长颈鹿，\n两只斑马和一只鹿。\n按照地图上的红色目标指示。";
        }
        else if (str == "Hunt Down 1 Wild Deer, 1 Zebra, 1 Lioness, 1 Cheetah\n & 1 Angry Gorilla!\nFollow The Red Target Indications In Map.")
        {
            str = "猎取1头野鹿、1头斑马、1头母狮、1头猎豹\n愤怒的大猩猩!\n按照地图上的红色目标指示。";
        }
        else if (str == "Save Yourself & Shoot 1 Wild Lion, 1 Heyna\n& 2 Hippopotamus!\nFollow The Red Target Indications In Map.")
        {
            str = "保护自己，射一头野狮，射一只野狗\n两只河马！\n按照地图上的红色目标指示。";
        }
        else if (str == "Shoot 2 Wild Zebras, 1 Buffalo & 2 Wild Tigers!\nFollow The Red Target Indications In Map.")
        {
            str = "射击两只野生斑马，一只水牛和两只野生虎！\n按照地图上的红色目标指示。";
        }
        else if (str == "Shoot 1 Safari Elephant, 1 Gorilla, 1 Giraffe & 1 Cheetah!\nFollow The Red Target Indications In Map.")
        {
            str = "射击一只猎象，一只大猩猩，一只长颈鹿和一只猎豹！\n按照地图上的红色目标指示。";
        }
        else if (str == "Shoot 2 Wild Deers, 1 Zebra, 1 Heyna & 1 Hippopotamus!\nFollow The Red Target Indications In Map.")
        {
            str = "射击两只野鹿，一只斑马，一只海娜和一只河马！\n按照地图上的红色目标指示。";
        }
        else if (str == "Shoot 2 Zebras & 2 Gorillas!\nFollow The Red Target Indications In Map.")
        {
            str = "射杀两只斑马和两只大猩猩！\n按照地图上的红色目标指示。";
        }
        else if (str == "Shoot 1 Wild Lion, 1 Lioness, 1 Tiger & 1 Cheetah!\nFollow The Red Target Indications In Map.")
        {
            str = "一只野生狮子，一只母狮，一只老虎和一只猎豹！\n按照地图上的红色目标指示。";
        }
        else if (str == "Shoot 1 Wild Zebra, 1 Giraffe, 1 Gorrila & 1 Heyna!\nFollow The Red Target Indications In Map.")
        {
            str = "一只野生斑马，一只长颈鹿，一只羚羊和一只海娜！\n按照地图上的红色目标指示。";
        }
        else if (str == "Shoot 2 Giraffes & 2 Elephants!\nFollow The Red Target Indications In Map.")
        {
            str = "射杀两只长颈鹿和两只大象！\n按照地图上的红色目标指示。";
        }
        else if (str == "Shoot 1 Wild Deer, 1 Giraffe, 1 Lioness\n& 1 Hippopotamus!\nFollow The Red Target Indications In Map.")
        {
            str = "射杀一只野鹿，一只长颈鹿，一只母狮\n一只河马！\n按照地图上的红色目标指示。";
        }
        return str;
    }
}
