/*
 * Plays the spa scene from a chosen turn. LoadAtTurn sets ShowerScript.currentActveItemID after
 * loading and runs a frame so the scene's scripts act on it. The tests cover soap rubbing filling
 * its bar and the shower needing one unbroken stay. They also cover the towel hiding its rub and
 * its spot, and turn 6 completing the level and unlocking level 3.
 */
using UnityEngine;
using Xunit;

public class SpaTests
{
    static void LoadAtTurn(int turn)
    {
        Play.Load("spa");
        ShowerScript.currentActveItemID = turn;
        Host.Frame();
    }

    [Fact]
    public void RubbingSoapFillsTheBarAndCompletesOnExitAfterEnoughRubs()
    {
        LoadAtTurn(1);
        // At turn 1 the scrub is refused and only the soap can be grabbed.
        Assert.False(Play.Grab("Scrub"));
        Assert.True(Play.Grab("Soap"));
        Assert.True(Play.Active("Soap Area"));
        Assert.Equal("Soap Bar 1", Play.SpriteOf("Soap Bar"));
        // Three enters move the bar to its second sprite. One more enter and an exit complete the
        // soap and move the turn to 2, and progress[0] follows one frame later.
        Play.Enter("Soap Area", 3);
        Assert.True(Play.Active("Soap Foam"));
        Assert.Equal("Soap Bar 2", Play.SpriteOf("Soap Bar"));
        Play.Exit("Soap Area");
        Assert.False(Play.Active("Soap Foam"));
        Assert.False(Play.Active("Soap Done"));
        Play.Enter("Soap Area");
        Assert.Equal("Soap Bar 3", Play.SpriteOf("Soap Bar"));
        Play.Exit("Soap Area");
        Assert.True(Play.Active("Soap Done"));
        Assert.False(Play.Active("Soap Spot"));
        Assert.Equal(2, ShowerScript.currentActveItemID);
        Host.Frame();
        Assert.True(SpaManager.progress[0]);
    }

    [Fact]
    public void HoldingTheShowerTwoSecondsWetsTheHairAndLeavingEarlierDoesNot()
    {
        LoadAtTurn(3);
        Play.Grab("Shower");
        Play.Enter("Shower Area");
        // One second in the area, then leaving, does not wet the hair even 1.5 seconds later. A
        // fresh 2.1-second stay does, and moves the turn to 4.
        Play.Wait(1);
        Play.Exit("Shower Area");
        Play.Wait(1.5f);
        Assert.False(Play.Active("Water Drops"));
        Play.Enter("Shower Area");
        Play.Wait(2.1f);
        Assert.True(Play.Active("Water Drops"));
        Assert.False(Play.Active("Dry Hair"));
        Assert.Equal(4, ShowerScript.currentActveItemID);
    }

    [Fact]
    public void TheTowelDriesThenHidesItsRubAndItsSpot()
    {
        LoadAtTurn(4);
        Play.Grab("Towel");
        Play.Enter("Towel Area");
        Assert.True(Play.Active("Towel Rub"));
        // Entering with the towel sets progress 2 and 3 at once. Its rub hides about two seconds
        // later and its spot about one second after that.
        Assert.True(SpaManager.progress[2] && SpaManager.progress[3]);
        Assert.Equal(5, ShowerScript.currentActveItemID);
        Play.Wait(2.1f);
        Assert.False(Play.Active("Towel Rub"));
        Assert.True(Play.Active("Towel Spot"));
        Play.Wait(1);
        Assert.False(Play.Active("Towel Spot"));
    }

    [Fact]
    public void TheSpaCompletesOnlyAfterAllFiveStepsAndOpensTheNextLevel()
    {
        PlayerPrefs.SetInt("levelAvailable", 0);
        LoadAtTurn(5);
        Host.Frame();
        Assert.False(Play.Active("Level Complete"));
        Assert.False(SpaManager.progress[4]);
        // At turn 5 nothing completes. Turn 6 completes within 0.05 seconds and sets
        // levelAvailable to 3.
        ShowerScript.currentActveItemID = 6;
        Play.Wait(0.05f);
        Assert.True(Play.Active("Level Complete"));
        Assert.Equal(3, PlayerPrefs.GetInt("levelAvailable"));
    }
}
