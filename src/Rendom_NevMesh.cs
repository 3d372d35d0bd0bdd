/*
 * Drives a NavMeshAgent guard that patrols waypoints, chases the current target player within 20
 * units when movement is set, and attacks when close and its own health component reports a hit.
 * Each frame, Update first acts on the current flags and then recomputes them from distance, so a
 * change takes effect on the next frame. A static GameController event switches the target between
 * the FPS and character players. Attacks disable the agent and apply damage one second later
 * through a coroutine guarded by a flag.
 */
using UnityEngine;
using System.Collections;

public class Rendom_NevMesh : MonoBehaviour
{
    //Gurad Charector(AI) movement control codes 
    public Transform[] points;
    private int destPoint = 0;
    public float radius = 5f;
    private bool current_status = true;
    private float distance;
    private bool attack_Status = false;
    private Animator anim;
    private NavMeshAgent agent;
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        anim = GetComponent<Animator>();
        AttackSound = GetComponent<AudioSource>();
        GotoNextPoint();
        self_Health = GetComponent<Health_Bar_Decreas>();
        // The target starts as the character player, if one is assigned, so player_ is set before
        // Update reads its position.
        Update_Player_Info("chrt");
    }
    void OnEnable()
    {
        GameController.Player_Updated_Info += Update_Player_Info;
    }
    void OnDisable()
    {
        // Unsubscribe from the static event so it stops calling a disabled guard. Disabling also
        // ends a pending damage coroutine, so the next attack may start one again.
        GameController.Player_Updated_Info -= Update_Player_Info;
        Bool_For_Courotine = true;
    }
    void Update()
    {
        if (current_status)
        {
            // The agent is still off when patrol resumes straight after an attack.
            if (!agent.isActiveAndEnabled || agent.remainingDistance < 0.1f)
            {
                GotoNextPoint();
            }
        }
        else
        {
            if (attack_Status)
            {
                Attack_Animation();
            }
            else
            {
                GoToPlayerDestionation();
                Debug.Log("Currwntstats");
            }

        }
        float dist = Vector3.Distance(player_.transform.position, gameObject.transform.position);
        if (dist < 20f && movement)
        {
            current_status = false;
            // Attack begins below Stoping_Distance but ends only beyond Stoping_Distance + 1. For
            // example, with 2 the guard starts attacking under 2, stops over 3, and keeps its
            // previous state in between.
            if (dist < Stoping_Distance && self_Health.getHit_)
            {
                attack_Status = true;
            }
            else if (dist > Stoping_Distance + 1f)
            {
                attack_Status = false;
            }
        }
        else
        {
            current_status = true;
            attack_Status = false;
        }
    }
    bool Bool_For_Courotine = true;
    void Attack_Animation()
    {
        agent.enabled = false;
        anim.SetBool("walk", false);
        anim.SetBool("attack", true);
        gameObject.transform.LookAt(player_.transform);

        if (Bool_For_Courotine)
        {
            StartCoroutine(Delay_For_HealthDeacrease());
            if (!AttackSound.isPlaying)
            {
                AttackSound.Play();
            }
        }
    }
    IEnumerator Delay_For_HealthDeacrease()
    {
        // The flag is cleared before the first yield, so the Attack_Animation calls made during
        // the one-second wait start no further coroutines.
        Bool_For_Courotine = false;
        yield return new WaitForSeconds(1f);
        // Damage goes to FPSPlayer only when the target is the active FPS player; otherwise it
        // goes to the simple-character health component if one is assigned.
        if (player_ == Fps_Player && Fps_Player.activeInHierarchy)
        {
            player_.GetComponent<FPSPlayer>().ApplyDamage(Player_Health_Dec_Val, gameObject.transform, true);
        }
        else if (fps_health_for_Simple_Chrt)
        {
            fps_health_for_Simple_Chrt.Normal_Health_Dec();

        }
        Bool_For_Courotine = true;
    }

    void GotoNextPoint()
    {
        agent.enabled = true;
        if (anim) { anim.SetBool("walk", true); }
        anim.SetBool("attack", false);
        Move_();

    }
    void GoToPlayerDestionation()
    {
        agent.enabled = true;
        if (anim) { anim.SetBool("walk", true); }
        anim.SetBool("attack", false);
        agent.destination = player_.transform.position;
    }
    public void Move_()
    {
        // Random mode picks any index. The advance below only matters in simple patrol, because
        // the next call overwrites it here.
        if (!Is_Simple_Patrol)
        {
            destPoint = Random.Range(0, points.Length);
        }
        if (points.Length == 0)
            return;
        agent.destination = points[destPoint].position;
        // Simple patrol cycles through the points: with three points it visits 0, 1, 2, 0.
        destPoint = (destPoint + 1) % points.Length;
    }
    Health_Bar_Decreas self_Health;
    public bool movement;
    GameObject player_;
    public GameObject Fps_Player, Character_Player;
    public FPS_Player_Health fps_health_for_Simple_Chrt;
    //Update player info
    public void Update_Player_Info(string name)
    {
        // An unknown name or an unassigned player leaves the current target unchanged.
        switch (name)
        {
            case "fps":
                if (Fps_Player)
                {
                    player_ = Fps_Player;
                }
                break;
            case "chrt":
                if (Character_Player)
                {
                    player_ = Character_Player;
                }
                break;
            default:
                break;
        }
        Debug.Log("nammm_" + name);
    }
    public AudioSource AttackSound;
    public float Stoping_Distance;
    public float Player_Health_Dec_Val;
    public bool Is_Simple_Patrol;
}
