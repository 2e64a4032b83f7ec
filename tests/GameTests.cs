/*
 * The tests build scenes through Program.Build and drive them with the same text commands as the
 * example. They then check what those commands print, such as positions, scales, log lines and
 * opened URLs. The engine's state is static, and Open only clears the object list. Time.time,
 * PlayerPrefs, GameManager.Instance and Engine.quit therefore carry over from one scene to the
 * next and from one test to another.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests take the engine's static state one at a time.
public class GameTests
{
    /// <summary>
    /// Main is not run by the tests, so buildScene has to be set here before each load.
    /// </summary>
    static void Open(string scene)
    {
        Engine.buildScene = Program.Build;
        Engine.Load(scene);
    }

    // Runs the example's commands and gives what they printed.
    static string Run(params string[] lines)
    {
        // A fresh writer on every call means the returned text holds only this call's output,
        // Debug.Log lines included.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        foreach (string line in lines)
        {
            Program.Run(line);
        }
        return output.ToString();
    }

    [Fact]
    public void MainMenuIntro()
    {
        Open("1MainMenu");
        // "wait 2.1" runs about 105 frames, enough for the intro tweens on Play, More and RateUs
        // to finish.
        Assert.Matches("\\(-1.70, -0.50.*\n.*\\(-2.66, -1.20.*\n.*\\(-0.74, -1.20", Run("wait 2.1", "show Play", "show More", "show RateUs"));
    }

    [Fact]
    public void PlayLoadsTheLevelSelect()
    {
        Open("1MainMenu");
        // "send" runs no frame, so the LoadLevel is applied at the end of the first frame of "wait
        // 0.1". That makes lock1 part of the newly built level select.
        Assert.Equal("LoadLevel 2Levels\n1\nlock1 not active\n", Run("send MainMenu playGame", "wait 0.1", "show lock1"));
    }

    [Fact]
    public void MoreAndRateUsOpenTheStore()
    {
        Open("1MainMenu");
        Assert.Matches("^OpenURL .*/developer.id=Example.*\nOpenURL .*/details.id=com.examplestudio.*\n$", Run("send MainMenu moreFun", "send MainMenu rateUs"));
    }

    [Fact]
    public void MainMenuQuitBox()
    {
        Open("1MainMenu");
        // The regex ends right after the Play line. So while the box is open, playGame, moreFun
        // and rateUs must print nothing: no LoadLevel and no OpenURL.
        Assert.Matches("MainBox position \\(0.00, 0.73.*\nPlay .* scale \\(0.00, 0.00.*\n$",
            Run("wait 2.1", "key Escape", "wait 1.6", "show MainBox", "show Play", "send MainMenu playGame", "send MainMenu moreFun", "send MainMenu rateUs", "wait 0.1"));

        // After nofunc the box returns to y 10 and the buttons regrow.
        Assert.Matches("MainBox position \\(0.00, 10.00.*\nMore .* scale \\(1.00, 1.00.*\nPlay .* scale \\(1.10, 1.10",
            Run("send MainMenu nofunc", "wait 1.6", "show MainBox", "show More", "wait 0.2", "show Play"));
        Assert.StartsWith("OpenURL", Run("send MainMenu moreFun"));
        // yesfunc is what sets Engine.quit through Application.Quit.
        Assert.Contains("scale (0.00, 0.00,", Run("key Escape", "wait 1", "show Play", "send MainMenu yesfunc"));
        Assert.True(Engine.quit);
    }

    [Fact]
    public void LevelSelectIntro()
    {
        PlayerPrefs.SetInt("Level", 0);
        Open("2Levels");
        // Starting from Level 0, the level select raises Level to 1, which the next assertion
        // reads back.
        Assert.Matches("^1\nlock1 not active\nlock2 position.*\nlevel1 position \\(-2.57, 0.91.*\nlevel7 position \\(0.88, -0.19",
            Run("wait 2.5", "show lock1", "show lock2", "show level1", "show level7"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void StartALevel()
    {
        PlayerPrefs.SetInt("Level", 2);
        Open("2Levels");
        // With Level at 2, choosing level 3 leaves Loading inactive, so Find reports it as not
        // active.
        Assert.Equal("2\nLoading not active\n", Run("send Levels level 3", "wait 1.1", "show Loading"));

        // The output must end after the Loading line, so no scene load happens within those 0.9 s.
        Assert.Matches("^AdsHandler: interstitial shown\nLoading position.*\n$", Run("send Levels level 2", "show Loading", "wait 0.9"));
        Assert.Equal(2, PlayerPrefs.GetInt("levelCondiotions"));
        // The remaining 0.2 s is when the gameplay scene gets built, which is why Road can then be
        // found.
        Assert.StartsWith("AdsHandler: interstitial loaded\nLoadLevel 3gamePlay\nRoad position", Run("wait 0.2", "show Road"));
    }

    [Fact]
    public void LevelSelectQuitBox()
    {
        PlayerPrefs.SetInt("Level", 1);
        Open("2Levels");
        // With the box open, choosing level 1 prints nothing.
        Assert.Matches("MainBox position \\(0.00, 0.72.*\n$", Run("key Escape", "wait 1.6", "show MainBox", "send Levels level 1"));
        Assert.Matches("MainBox position \\(0.00, 10.00.*\nAdsHandler: interstitial shown", Run("send Levels nofunc", "wait 1.6", "show MainBox", "send Levels level 1", "send Levels yesfunc"));
        Assert.True(Engine.quit);
    }

    // Starts level N from the level select, as the player does, and shows the tags 1.6 s and 6.6 s later.
    static string EnterAndShowTags(int level)
    {
        Open("2Levels");
        string tags = ",show tag1,show tag2,show tag3,show tag4,show tag5";
        // The command string is joined with commas and split on them; this works because no
        // command contains a comma. "wait 1.1" covers the load into the gameplay scene.
        return Run(("send Levels level " + level + ",wait 1.1,wait 1.6" + tags + ",wait 5" + tags).Split(','));
    }

    [Fact]
    public void TagsShowOnTheFirstEntryToLevelOneOnly()
    {
        // The three calls depend on their order: the third entry to level 1 sees the state the
        // second one left.
        GameManager.Instance.firsttimetag = true;
        PlayerPrefs.SetInt("Level", 2);
        Assert.DoesNotContain("scale (1.00", EnterAndShowTags(2));
        Assert.Matches("(tag. .* scale \\(1.00, 1.00, 1.00.*\n){5}(tag. .* scale \\(0.00, 0.00, 0.00.*\n){5}$", EnterAndShowTags(1));
        Assert.DoesNotContain("scale (1.00", EnterAndShowTags(1));
    }

    [Fact]
    public void ShowDestGrowsThenHidesTheDestination()
    {
        Open("3gamePlay");
        Assert.Matches("scale \\(1.00, 1.00, 1.00.*\n.*scale \\(0.00, 0.00, 0.00", Run("send Dest ShowDest", "wait 1.6", "show destPoint", "wait 5", "show destPoint"));
    }

    [Fact]
    public void OnlyCollidersInThePathMoveTheCars()
    {
        Open("3gamePlay");
        Assert.StartsWith("car14 position (0.00,", Run("enter Path7 car15", "wait 3.6", "show car14"));
        // A collider other than Colliders leaves car14 where it is, as the previous assertion
        // shows; Colliders makes the cars move.
        Assert.Matches("^su ja\ncar14 position \\(208.60, .*\ncar15 position \\(313.80,", Run("enter Path7 Colliders", "wait 2.5", "show car14", "wait 1", "show car15"));
    }

    [Fact]
    public void ArrowMovesToElevenAndBack()
    {
        Open("3gamePlay");
        // 0.82 s prints y 11, and 0.8 s later the arrow is back at 0.
        Assert.Matches("\\(0.00, 11.00,.*\n.*\\(0.00, 0.00,", Run("wait 0.82", "show arrowPoint", "wait 0.8", "show arrowPoint"));
    }

    [Fact]
    public void StopSignTurnsAndStartsOver()
    {
        Open("3gamePlay");
        // The angle goes from 198 at 2 s to 18 at 11 s, so the turn has started over in between.
        Assert.Matches("rotation \\(0.00, 198.00.*\n.*rotation \\(0.00, 18.0", Run("wait 2", "show Stop 3D", "wait 9", "show Stop 3D"));
    }

    [Fact]
    public void MarkerPulsesEveryHalfSecond()
    {
        Open("3gamePlay");
        Assert.Matches("scale \\(0.02, 0.02, 1.00.*\n.*scale \\(1.00, 1.00, 1.00", Run("wait 0.52", "show Marker", "wait 0.5", "show Marker"));
    }

    [Fact]
    public void RoadScrollsWithTime()
    {
        Open("3gamePlay");
        Run("wait 4");
        // Time.time is never reset between scenes or tests, so the expected offset is taken from
        // Time.time rather than from the 4 s waited. The factor 0.5 is the scrollSpeed that Build
        // sets.
        Assert.Equal(Time.time * 0.5f, GameObject.Find("Road").GetComponent<Renderer>().material.GetTextureOffset("_MainTex").y);
    }
}
