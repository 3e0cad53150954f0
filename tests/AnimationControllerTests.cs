using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Runs frames through the example's player and reads what the stand-in prints.</summary>
public class AnimationControllerTests
{
    private readonly GameObject player;

    public AnimationControllerTests()
    {
        // RunFrame only ORs eat into isEating, and the flag is static, so without this reset
        // eating left on by an earlier test would carry into this one.
        FPSController.isEating = false;
        player = Program.BuildPlayer();
    }

    private string Frame(string line)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Program.RunFrame(player, line);
        }
        finally
        {
            // Restored in finally so a frame that throws does not leave later output captured.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void StartSwitchesTheAnimatorOffAndPutsPlayOnceClipsOnLayerOne()
    {
        Animation animation = player.GetComponent<Animation>();
        Assert.False(player.GetComponent<Animator>().enabled);
        foreach (string name in new[] { "bite1", "bite2", "bite3", "runBite", "hit", "death" })
        {
            Assert.Equal(1, animation[name].layer);
            Assert.Equal(WrapMode.Once, animation[name].wrapMode);
        }
        Assert.Equal(0, animation["idle"].layer);
        Assert.Equal(WrapMode.Default, animation["walk"].wrapMode);
    }

    [Fact]
    public void MovementPicksIdleOrWalkAtItsSpeed()
    {
        Assert.Contains("CrossFade idle", Frame("stand"));
        // The test expects magnitude 5 forward to show speed 2.6 and 10 backward to show -3; the
        // trailing space stops 2.6 from matching a longer number.
        Assert.Contains("Play walk speed 2.6 ", Frame("walk 5"));
        Assert.Contains("Play walk speed -3 ", Frame("walk back 10"));
        Assert.Contains("Play walk speed 2.6 ", Frame("5"));
    }

    [Fact]
    public void BiteStopsIdleWhenStandingAndFadesRunBiteWhenMoving()
    {
        string bite = Frame("stand bite");
        // Carriage returns are stripped so the anchored pattern also holds where WriteLine ends
        // lines with CR LF; any of the three bite clips is accepted.
        Assert.Matches(@"^> stand bite\nAnimation\.Stop idle .*\nAnimation\.CrossFade bite[123] ", bite.Replace("\r", ""));
        Assert.False(FPSController.isBite);
        Assert.Contains("CrossFade idle", Frame("stand"));
        Assert.Contains("CrossFade fade 0.5 runBite", Frame("walk bite"));
        Assert.False(FPSController.isBite);
    }

    [Fact]
    public void HitPlaysOnceAndDeathWinsOverBiteAndHit()
    {
        Assert.Contains("Play hit", Frame("stand hit"));
        Assert.False(FPSController.isHit);
        string dead = Frame("stand dead bite hit");
        // Skips the echoed input line, which itself contains bite and hit.
        string played = dead.Substring(dead.IndexOf('\n'));
        Assert.Contains("Play death", played);
        Assert.DoesNotContain("bite", played);
        Assert.DoesNotContain("hit", played);
    }

    [Fact]
    public void EatingSetsTheTriggerOncePerSession()
    {
        Animator animator = player.GetComponent<Animator>();
        string eating = Frame("eat") + Frame("stand") + Frame("stand");
        Assert.True(animator.enabled);
        // Splitting on the text gives two parts only when the trigger appears exactly once across
        // the three frames.
        Assert.Equal(2, eating.Split("SetTrigger TwoLegEating").Length);

        Frame("up stand");
        Assert.False(animator.enabled);
        Assert.False(FPSController.isEating);
        Assert.Contains("SetTrigger TwoLegEating", Frame("eat"));
    }
}
