/*
 * Drives a character's legacy Animation clips from static flags on FPSController, and switches to
 * an Animator only while eating. Each frame, Update reads the flags, picks a numeric
 * AnimationState and clears the one-shot bite and hit flags. LateUpdate then passes that state to
 * MainController, which plays the matching clip by its index in Animation_Names. Awake must find
 * the Animator and Animation components in the children before Start sets up the play-once clips.
 * EatingUP ends the eating phase and gives the model back to the legacy clips.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using System.Collections.Generic;

public class AnimationController : MonoBehaviour {
    private RigidbodyFirstPersonController _controller;
    /// <summary>
    /// Indices into Animation_Names for the clips that Start sets to play once on layer 1.
    /// </summary>
    public int[] animation_PlayOnce;
    /// <summary>
    /// Set once the eating trigger has fired, so the trigger is sent only once per eating phase;
    /// EatingUP clears it.
    /// </summary>
    private bool eatingAnimstarted = false;


    /// <summary>
    /// Update writes this and MainController reads it in LateUpdate; Update sets 0, 1, 2, 4, 5, 6
    /// or 7, where 5 is a moving bite, 6 is hit and 7 is dead.
    /// </summary>
    private int AnimationState = 0;
    // 0 = idle
    // 1 = walking
    // 2 = running
    // 3 = jump
    // 4 = Bit

    private Animator Anim_Controller;
    private Animator animator_Controller;
    private Animation Animation_Controller;

    /// <summary>
    /// Clip names, looked up by the fixed ids below: 0 idle, 1 walk, 3 to 5 bites, 6 run bite, 7
    /// hit and 11 death, so the list needs at least twelve entries.
    /// </summary>
    public List<string> Animation_Names = new List<string>();

    public float m_Walk_Anim_Speed = 1.3f;

   

    void Awake()
    {
        _controller = GetComponent<RigidbodyFirstPersonController>();

        animator_Controller = GetComponentInChildren<Animator>();
        Animation_Controller = GetComponentInChildren<Animation>();

    }

	// Use this for initialization
	void Start ()
    {
        
        // The Animator stays off so the legacy Animation component drives the model; it is
        // switched on only while eating.
        animator_Controller.enabled = false;
        for (int i = 0; i < animation_PlayOnce.Length; i++)
        {
            // Layer 1 lets these one-shot clips play over the movement clips on layer 0, and
            // WrapMode.Once stops each of them at its end.
            Animation_Controller[Animation_Names[animation_PlayOnce[i]]].layer = 1;
            Animation_Controller[Animation_Names[animation_PlayOnce[i]]].wrapMode = WrapMode.Once;
        }
    }
	
	
    void OnEnable()
    {
    }

    void OnDisable()
    {
    }


    void Update()
    {
        // While eating, the Animator takes over and the return skips all state selection, so
        // AnimationState keeps its last value.
        if (FPSController.isEating)
        {
            animator_Controller.enabled = true;
            if (!eatingAnimstarted)
            {
                PlayEatingAnimation();
                eatingAnimstarted = true;

            }
            return;
        }
     
        // In each branch, death outranks bite, and bite outranks hit. The bite and hit flags are
        // cleared as soon as they are read, so they set their state for a single frame, and the
        // next Update falls back to idle, walk or run.
        if (FPSController.isStanding)
        {
            if (FPSController.isDead)
                AnimationState = 7;
            else if (FPSController.isBite)
            {
                // A bite while standing uses state 4, which picks a random bite clip; while
                // moving, a bite uses state 5.
                AnimationState = 4;
                FPSController.isBite = false;
            }
            else if (FPSController.isHit)
            {
                AnimationState = 6;
                FPSController.isHit = false;
            
            }
            else
                AnimationState = 0;
          
          
        }

        else if (FPSController.isWalkingOrRunning)
        {
            if (FPSController.isDead)
                AnimationState = 7;
            else if (FPSController.isBite)
            {
                AnimationState = 5;
                FPSController.isBite = false;

            }
            else if (FPSController.isHit)
            {
                AnimationState = 6;
                FPSController.isHit = false;

            }
            else
                AnimationState = 1;

        }
        else // Running
            if (FPSController.isDead)
                AnimationState = 7;
            else if (FPSController.isBite)
            {
                AnimationState = 5;
                FPSController.isBite = false;
            }
            else if (FPSController.isHit)
            {
                AnimationState = 6;
                FPSController.isHit = false;

            }
            else
                AnimationState = 2;

    }


    void LateUpdate()
    {
        // Because playback happens in LateUpdate, the clip follows the state chosen by this
        // frame's Update.
        MainController();
    }



    #region Animation Blend

   
    void MainController()
    {
   
        switch (AnimationState)
        {
            case 0: // idle
                IdelAnimation();
                break;

            case 1: // walking
                walkingAnimation();
                break;

            case 2: // Running
                RunningAnimation();
                break;

            case 3: // Jump
                JumpAnimation();
                break;

            case 4: // Bite
                BitAnimation();
                break;

            case 5: // Run Bite
                RunBiteAnimation();
                break;

            case 6: // Got Hit
                GetHitAnimation();
                break;

            case 7: // Dead 
                DeadAnimation();
                break;


            default: // idle
                IdelAnimation();
                break;
        }
    }


    void IdelAnimation()
    {
        int id = 0; // idel
        Animation_Controller.CrossFade(Animation_Names[id]);
    }


    void walkingAnimation()
    {
        int id = 1; // walking
        // Walking backwards plays the walk clip in reverse.
        int dir = (FPSController.walkingBack) ? -1 : 1;
        // Example: 1.3 * 5 / 2.5 gives 2.6, which a backward walk turns into -2.6; a magnitude of
        // 10 gives 5.2, which is clamped to 3 before the sign is applied.
        float value = m_Walk_Anim_Speed * FPSController.v_Magnitude / 2.5f;
        value = Mathf.Clamp(value, 0, 3) * dir;
        Animation_Controller[Animation_Names[id]].speed = value;
        Animation_Controller.Play(Animation_Names[id]); // play only if it is not already playing
    }



    void RunningAnimation()
    {
        // running has the same animation as walking , it  difference is in the movment code , when running you ran faster but the same speed.
        walkingAnimation();
    }

    
    void  JumpAnimation()
    {
        int id = 1;
        Animation_Controller.Play(Animation_Names[id]);
    }


    void BitAnimation()
    {
        // The integer form of Random.Range excludes its maximum, so this picks clip 3, 4 or 5.
        int id = Random.Range(3, 6);
        // Stopping idle first keeps the bite from blending with the idle loop.
        Animation_Controller.Stop(Animation_Names[0]);
        Animation_Controller.CrossFade(Animation_Names[id]);
    }


    void RunBiteAnimation()
    {
        int id = 6;
        // Fades in over half a second.
        Animation_Controller.CrossFade(Animation_Names[id],.5f);
    }


    void GetHitAnimation()
    {
        int id = 7;
        Animation_Controller.Play(Animation_Names[id]);
    }

    void DeathAnimation()
    {
        Animation_Controller.Play(Animation_Names[11]);
    }


    void DeadAnimation()
    {
        int id = 11; // death
        Animation_Controller.Play(Animation_Names[id]);
    }

    void PlayEatingAnimation()
    {
       animator_Controller.SetTrigger("TwoLegEating");

    }

    public void EatingUP()
    {
        // Clearing all three lets the next eating phase fire its trigger again, lets Update resume
        // choosing states and hands the model back to the legacy clips.
        eatingAnimstarted = false;
        FPSController.isEating = false;
        animator_Controller.enabled = false;

    }

    #endregion
}
