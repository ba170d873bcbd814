/*
 * Drives the whole game through Player.Main with typed commands and checks what it prints to
 * standard output. Play feeds the commands as standard input, so Main stops at their end, and
 * AssertScene and AssertSteps build on it. Each run registers the scenes again and reloads
 * main_screen, but the engine's state stays in shared statics.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// The engine's state is static and shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayerTests
{
    // Plays the commands through the player's own Main and returns what it shows.
    static string Play(params string[] commands)
    {
        StringWriter shown = new StringWriter();
        Console.SetOut(shown);
        // Debug.Log writes to standard error, so dropping that stream keeps log lines out of what
        // the asserts read.
        Console.SetError(TextWriter.Null);
        Console.SetIn(new StringReader(string.Join("\n", commands)));
        Player.Main();
        return shown.ToString();
    }

    static void AssertScene(string scene, params string[] commands)
    {
        // Passes only when the last scene header shown is this one, with no further "[" after it
        // to the end of the output.
        Assert.Matches(@"\[" + scene + @"\][^\[]*$", Play(commands));
    }

    // Each step: the animator parameter, a time just before it is set and one just after.
    static void AssertSteps(string song, params string[] steps)
    {
        foreach (string[] step in steps.Select(s => s.Split(' ')))
        {
            // Each step uses two separate plays. The Animator prints a parameter only when it
            // changes, so its absence at the first time and presence at the second pins the switch
            // between them.
            Assert.DoesNotContain(step[0] + " = True", Play("click " + song, "wait " + step[1]));
            Assert.Contains(step[0] + " = True", Play("click " + song, "wait " + step[2]));
        }
    }

    [Fact]
    public void MenuLoadsTheSongsAndQuits()
    {
        AssertScene("vabank", "click vabank");
        AssertScene("shame", "click shame");
        // After quit has been clicked, the later click must not load vabank.
        AssertScene("main_screen", "click quit", "click vabank");
    }

    [Fact]
    public void AllShapesPageOpensAndGoesBack()
    {
        AssertScene("allshapespage", "click allshapes");
        AssertScene("main_screen", "click allshapes", "click back");
    }

    [Fact]
    public void VabankSpawnsItsShapesStepsAndReturns()
    {
        string shown = Play("click vabank", "look", "wait 1", "look");
        Assert.Contains("triangle 650\nsquare 1700\ntriangle 2900\nsquare 3900\ntriangle 4800\ntriangle 7300\n"
            + "triangle 7600\ntriangle 7900\nsquare 8500\nsquare 8800\nsquare 9100\ntriangle 9500\n"
            + "triangle 9800\ntriangle 10100\nsquare 10500\nsquare 10800\nsquare 11100\nsquare 11400\n", shown);
        // After one second, 60 frames of 1/60 s, each shape has moved 200 units left, for example
        // from 650 to 450.
        Assert.Contains("triangle 450\nsquare 1500\n", shown);
        AssertSteps("vabank", "isStarted 2.6 2.8", "swing2 36.2 36.3", "finish 56.9 57.1");
        AssertScene("vabank", "click vabank", "wait 99.9");
        AssertScene("main_screen", "click vabank", "wait 100.1");
        // The press holds escape for one frame, then releases it for the next.
        AssertScene("main_screen", "click vabank", "press escape");
    }

    [Fact]
    public void ShameSpawnsItsPatternStepsAndReturns()
    {
        Assert.Contains("hexagon 500\nsquare 1000\nstar 1500\ntriangle 2000\nstar 2500\nsquare 3000\n"
            + "triangle 3500\ntriangle 4000\nhexagon 4500\nsquare 5000\nsquare 5500\ntriangle 6000\n"
            + "star 6500\nsquare 7000\nsquare 7500\nstar 8000\ntriangle 8500\nsquare 9000\n", Play("click shame", "look"));
        AssertSteps("shame", "isStarted 2.6 2.8", "swing2 15.4 15.6", "swing3 45.2 45.4", "finish 56.9 57.1");
        AssertScene("shame", "click shame", "wait 69.9");
        AssertScene("main_screen", "click shame", "wait 70.1");
    }

    // The first vabank triangle is in the target zone from about 2.8 s to 3.8 s.
    [Fact]
    public void ScoringCountsHitsWrongKeysAndMisses()
    {
        // A Text prints only when its value changes, so the output ends with the board's last
        // state.
        Assert.EndsWith("Correct: 1\nWrong: 0\n", Play("click vabank", "wait 3", "press a"));
        Assert.EndsWith("Correct: 0\nWrong: 1\n", Play("click vabank", "wait 3", "press s"));
        Assert.EndsWith("Correct: 0\nWrong: 1\n", Play("click vabank", "wait 4"));
        // At 2 s the triangle has not reached the target zone, so the press is expected to count
        // as neither.
        Assert.EndsWith("Correct: 0\nWrong: 0\n", Play("click vabank", "wait 2", "press a"));
    }
}
