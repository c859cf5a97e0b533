/*
 * Plays the Rules game from a fixed seed, moving the player with the Horizontal axis and pressing
 * controls with Fire1. The tests check that each kind of control (numpad keys, switches, knobs and
 * the beep selector) changes its manager's state. Matching every control to the blueprint and then
 * pressing once more gives the playing robot a point, and ninety seconds without a match end the
 * game with no points.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RulesTests
{
    // Stands the player before the control and clicks Fire1 once.
    static void Press(string control)
    {
        GameObject player = GameObject.Find("Player");
        player.transform.position = GameObject.Find(control).transform.position + new Vector3(0.2f, -0.5f, -5);
        // Velocity is cleared so the player stays at the control while Fire1 is held.
        player.GetComponent<Rigidbody>().velocity = new Vector3();
        Play.Do("axis Fire1 1", "wait 0.02", "axis Fire1 0", "wait 0.02");
    }

    [Fact]
    public void SettingEveryControlToTheBlueprintGivesThePlayingRobotAPoint()
    {
        Play.ToGame(Play.RulesSeed, "Rules");
        int robot = Array.IndexOf(Play.Single.playingCharacters, true);
        Numpad numpad = Play.Find<Numpad>("Numpad");
        for (int k = 0; k < 9; k++)
            if ((numpad.Squares[k].GetComponent<SpriteRenderer>().sprite == numpad.onSprite) != (k == 4)) Press("Key" + k);
        bool[] sliders = Play.Find<SlidersArray>("SlidersArray").slidersArray;
        for (int i = 0; i < 4; i++)
            if (!sliders[i]) Press("Switch" + i);
        int[] password = Play.Find<Password>("Password").password;
        for (int i = 0; i < 3; i++)
            for (int n = 0; n < (password[i] + 9) % 10; n++) Press("Knob" + i);
        while (Play.Find<BeepManagerScript>("Beeper").currentBeep != Play.Find<SoundCheck>("Beep").blueprintBeep) Press("BeepControl");
        Play.Do("wait 1");
        Assert.Equal("Rules", Host.scene);

        // Matching alone leaves the game running for a second; this further press is what brings
        // Scores.
        Press("Key4");
        Assert.Equal("Scores", Host.scene);
        Assert.Equal(Enumerable.Range(0, 6).Select(i => i == robot ? 1 : 0), Play.Single.points);
    }

    [Fact]
    public void FireOnePressesTheControlInFrontOfThePlayer()
    {
        Play.ToGame(Play.RulesSeed, "Rules");
        Play.Do("axis Horizontal 1", "wait 0.5", "axis Horizontal 0", "wait 1");
        Assert.InRange(GameObject.Find("Player").transform.position.x, 1.5f, 2.5f);
        Assert.Equal(-2.5f, GameObject.Find("Player").transform.position.y);

        Press("Key5");
        Assert.Equal("On", Play.Find<MeshRenderer>("Key5").material.name);
        // Key5 is row 1, column 2 of the three-by-three grid, since 5 = 1 × 3 + 2.
        Assert.True(Play.Find<NumpadManagerScript>("NumpadManager").activeKeys[1, 2]);
        Press("Key5");
        Assert.False(Play.Find<NumpadManagerScript>("NumpadManager").activeKeys[1, 2]);

        Press("Switch2");
        Play.Do("wait 3");
        Assert.False(Play.Find<SwitchManagerScript>("Switches").isUp[2]);
        Assert.InRange(GameObject.Find("Switch2").transform.position.y, 3.3f, 3.5f);

        for (int n = 0; n < 9; n++) Press("Knob1");
        Assert.Equal("0", Play.Find<TextMesh>("Screen1").text);
        Assert.Equal(new[] { 1, 0, 1 }, Play.Find<PerillaManagerScript>("Knobs").screenNumber);

        BeepManagerScript beep = Play.Find<BeepManagerScript>("Beeper");
        string[] clips = { "LowBeep", "ShortBeep", "MusicalBeep" };
        for (int n = 0; n < 3; n++)
        {
            // The beep kinds cycle in order, and clips lists each kind's clip name at its enum
            // value.
            BeepManagerScript.BeepKind next = (BeepManagerScript.BeepKind)(((int)beep.currentBeep + 1) % 3);
            Press("BeepControl");
            Assert.Equal(next, beep.currentBeep);
            Assert.Equal(clips[(int)next], Play.Find<AudioSource>("Beeper").clip.name);
        }
        while (beep.currentBeep != BeepManagerScript.BeepKind.shorter) Press("BeepControl");
        TextWriter error = Console.Error;
        StringWriter heard = new StringWriter();
        Console.SetError(heard);
        Play.Do("wait 4.2");
        // Restored before asserting so later output goes back to the real error stream.
        Console.SetError(error);
        // Nine to eleven plays in 4.2 seconds allow one beep either way around ten.
        Assert.InRange(heard.ToString().Split('\n').Count(line => line == "Beeper plays ShortBeep"), 9, 11);
    }

    [Fact]
    public void NinetySecondsWithoutAMatchLoadScoresWithNoPointAndTheLobbySpeaksShortAfter()
    {
        Play.ToGame(Play.RulesSeed, "Rules");
        Play.Do("wait 89.9");
        Assert.Equal("Rules", Host.scene);
        Play.Do("wait 0.2");
        Assert.Equal("Scores", Host.scene);
        Assert.All(Play.Single.points, point => Assert.Equal(0, point));
        Play.Do("click Next", "wait 1");
        Assert.StartsWith("We'll done ya'll", Play.Find<Text>("Virus").text);
    }
}
