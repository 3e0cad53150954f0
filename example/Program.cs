using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Does the host's part for AnimationController: builds the player as its scene would, then runs
/// one frame for each line of standard input. The line's words set the FPSController flags.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameObject player = BuildPlayer();
        string line;
        while ((line = Console.ReadLine()) != null)
            RunFrame(player, line);
    }

    public static GameObject BuildPlayer()
    {
        GameObject player = new GameObject();
        player.AddComponent<RigidbodyFirstPersonController>();
        player.AddComponent<Animator>();
        Animation animation = player.AddComponent<Animation>();
        AnimationController controller = player.AddComponent<AnimationController>();
        // 0 idle, 1 walk, 3 to 5 bites, 6 run bite, 7 hit, 11 death.
        controller.Animation_Names = new List<string> { "idle", "walk", "clip2", "bite1", "bite2", "bite3", "runBite", "hit", "clip8", "clip9", "clip10", "death" };
        controller.animation_PlayOnce = new[] { 3, 4, 5, 6, 7, 11 };
        foreach (string name in controller.Animation_Names)
            animation.AddClip(name);
        player.SendMessage("Awake");
        player.SendMessage("Start");
        return player;
    }

    /// <summary>
    /// Words: stand, walk (neither means running), back, bite, hit, dead, a number for the speed,
    /// eat (stays set until a line with up ends eating).
    /// </summary>
    public static void RunFrame(GameObject player, string line)
    {
        Console.WriteLine("> " + line);
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Contains("up"))
            player.GetComponent<AnimationController>().EatingUP();
        FPSController.isEating |= words.Contains("eat");
        FPSController.isStanding = words.Contains("stand");
        FPSController.isWalkingOrRunning = words.Contains("walk");
        FPSController.walkingBack = words.Contains("back");
        FPSController.isBite = words.Contains("bite");
        FPSController.isHit = words.Contains("hit");
        FPSController.isDead = words.Contains("dead");
        FPSController.v_Magnitude = 0;
        foreach (string word in words)
            if (float.TryParse(word, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float magnitude))
                FPSController.v_Magnitude = magnitude;
        player.SendMessage("Update");
        player.SendMessage("LateUpdate");
    }
}
