/*
 * Walks the bike-cleaning scene step by step: the brush on six dirt spots, the sponge on four
 * stains, the chain on five links, the pump four times and the chain cover. Further tests cover
 * dragging and releasing a tool, locked tools, drop spots that ignore the wrong tool, and a turn
 * that must not go back. Each test loads "bike" at a turn through LoadAtTurn, which writes the
 * static BikeDrag.currentActveItemID and runs one frame. The tests then read that static to see
 * the turn move on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BikeTests
{
    /// <summary>
    /// The stub Color has no Equals of its own, so this is compared field by field with no
    /// tolerance.
    /// </summary>
    static readonly Color Locked = new Color(0.25f, 0.25f, 0.25f, 1);

    // The earlier steps taken as done: the turn is handed on as the level manager would.
    static void LoadAtTurn(int turn)
    {
        Play.Load("bike");
        BikeDrag.currentActveItemID = turn;
        // One frame lets the scene's scripts act on the new turn before the test starts.
        Host.Frame();
    }

    [Fact]
    public void TheBrushCleansADirtSpotOnTheFourthPassAndAllSixHandTheTurnToTheSponge()
    {
        LoadAtTurn(1);
        Assert.True(Play.Grab("Brush"));
        Assert.True(Play.Active("Dirt 1 Pointer"));
        // Three entries are not enough and the spot still takes raycasts; the single entry below
        // is the fourth, which plays Sound 0 and places Effect 0(Clone) on the spot.
        Play.Enter("Dirt 1", 3);
        Assert.True(Host.TakesRaycast(Play.Find("Dirt 1")));
        Play.Enter("Dirt 1");
        AudioSource sound = Play.Get<AudioSource>("Audio");
        Assert.True(sound.isPlaying);
        Assert.Equal("Sound 0", sound.clip.name);
        Assert.Equal(Play.Find("Dirt 1").transform.position, Play.Find("Effect 0(Clone)").transform.position);
        // After 1.1 s the sound has ended and the spot is fully faded; a cleaned spot then refuses
        // any entry and its pointer object no longer exists.
        Play.Wait(1.1f);
        Assert.False(sound.isPlaying);
        Assert.Equal(0, Play.Alpha("Dirt 1"));
        Assert.False(Play.Enter("Dirt 1"));
        Assert.Null(Host.Find("Dirt 1 Pointer"));
        // The other five spots take four entries each, and only once all six are clean does the
        // turn become 2.
        for (int i = 2; i <= 6; i++) Play.Enter("Dirt " + i, 4);
        Assert.Equal(2, BikeDrag.currentActveItemID);
        // The sponge, taken up while the brush still goes home, is the tool the stains see.
        Play.Release();
        Play.Grab("Sponge");
        Play.Wait(1.1f);
        Play.Enter("Stain 1");
        Assert.True(Play.Active("Stain 1 Foam"));
    }

    [Fact]
    public void TheSpongeShowsItsFoamFadesTheStainAndAllFourHandTheTurnToTheChain()
    {
        LoadAtTurn(2);
        Assert.True(Play.Grab("Sponge"));
        Play.Enter("Stain 1");
        Assert.True(Play.Active("Stain 1 Foam"));
        // The sponge's Image is hidden while the foam shows, and both are back to normal after 1.1
        // s.
        Assert.False(Play.Get<Image>("Sponge").enabled);
        Play.Wait(1.1f);
        Assert.False(Play.Active("Stain 1 Foam"));
        Assert.True(Play.Get<Image>("Sponge").enabled);
        Assert.Equal(0, Play.Alpha("Stain 1"));
        for (int i = 2; i <= 4; i++) Play.Enter("Stain " + i);
        Assert.Equal(3, BikeDrag.currentActveItemID);
    }

    [Fact]
    public void TheLinksTakeTheChainAndAllFiveCloseThePopUpAndHandTheTurnToThePump()
    {
        LoadAtTurn(3);
        Assert.True(Play.Grab("Chain"));
        // Each link entered takes the chain sprite; after the fifth, the box hides, the pop-up
        // shows for about a second and the turn becomes 4.
        Assert.Equal("Chain In Hand", Play.SpriteOf("Chain"));
        for (int i = 1; i <= 5; i++)
        {
            Play.Enter("Link " + i);
            Assert.Equal("Chain", Play.SpriteOf("Link " + i));
        }
        Assert.Equal(4, BikeDrag.currentActveItemID);
        Assert.False(Play.Active("Chain Box"));
        Assert.True(Play.Active("Chain PopUp"));
        Play.Wait(1.1f);
        Assert.False(Play.Active("Chain PopUp"));
    }

    [Fact]
    public void EachPumpShowsTheNextTyreAndTheLastSwitchesThePumpOff()
    {
        LoadAtTurn(4);
        // Each of the first three pumps moves the front tyre one sprite on, Tyre 1 to Tyre 3; the
        // fourth hands the turn to 5, and the pump is hidden within 0.6 s.
        for (int i = 1; i <= 3; i++)
        {
            Assert.True(Play.Enter("Pump"));
            Assert.Equal("Tyre " + i, Play.SpriteOf("Front Tyre"));
        }
        Assert.Equal("Pumping", Play.Get<Animator>("Pump Hose").state);
        Play.Enter("Pump");
        Assert.Equal(5, BikeDrag.currentActveItemID);
        Play.Wait(0.6f);
        Assert.False(Play.Active("Pump"));
    }

    [Fact]
    public void HoveringTheChainCoverOpensIt()
    {
        LoadAtTurn(5);
        Assert.False(Play.Active("Chain Cover Open"));
        Assert.True(Play.Enter("ChainCover"));
        Assert.True(Play.Active("Chain Cover Open"));
    }

    [Fact]
    public void AReleasedToolGoesHomeAndHidesItsPointers()
    {
        LoadAtTurn(1);
        Play.Grab("Brush");
        Host.MoveMouse(900, 700);
        // While held, the brush sits exactly on the mouse point.
        Assert.Equal(new Vector3(900, 700, 0), Play.Find("Brush").transform.position);
        Play.Release();
        Assert.Null(BikeDrag.selfID);
        Assert.False(Play.Active("Dirt 1 Pointer"));
        Play.Wait(1.1f);
        // Within 1.1 s of release the brush is back at its home, (100, 100, 0) in this scene.
        Assert.Equal(new Vector3(100, 100, 0), Play.Find("Brush").transform.position);
        // Taken back before it is home, it stays in hand and is still the dragged tool.
        Play.Grab("Brush");
        Play.Release();
        // Half a second is short of the 1.1 s wait that brought it home above.
        Play.Wait(0.5f);
        Play.Grab("Brush");
        Host.MoveMouse(900, 700);
        Play.Wait(1.1f);
        Assert.Equal(new Vector3(900, 700, 0), Play.Find("Brush").transform.position);
        Assert.Same(Play.Find("Brush"), BikeDrag.selfID);
    }

    [Fact]
    public void ALockedToolIsGreyTakesNoRaycastAndCannotBeDragged()
    {
        LoadAtTurn(1);
        Assert.Equal(Locked, Play.Get<Image>("Sponge").color);
        // A locked tool refuses the grab and no dragged tool is set; the locked pump refuses an
        // entry too, so the tyre stays flat.
        Assert.False(Play.Grab("Sponge"));
        Assert.Null(BikeDrag.selfID);
        Assert.False(Play.Enter("Pump"));
        Assert.Equal("Flat Tyre", Play.SpriteOf("Front Tyre"));
    }

    [Fact]
    public void ADropSpotIgnoresAHoverWithNoToolOrAnotherTool()
    {
        LoadAtTurn(2);
        // Four entries clean a spot with the brush in hand; with no tool, and then with the
        // sponge, they change nothing: the spot still takes raycasts and progressDirt[0] stays
        // false.
        Play.Enter("Dirt 1", 4);
        Play.Grab("Sponge");
        Play.Enter("Dirt 1", 4);
        Assert.True(Host.TakesRaycast(Play.Find("Dirt 1")));
        Assert.False(BikeLevelManager.progressDirt[0]);
    }

    [Fact]
    public void AFinishedEarlierStepNeverPullsTheTurnBack()
    {
        LoadAtTurn(4);
        // Every dirt spot is marked done while the turn is already 4, and one frame lets the
        // scripts react; the turn must stay 4, not drop back to 2.
        for (int i = 0; i < BikeLevelManager.progressDirt.Length; i++) BikeLevelManager.progressDirt[i] = true;
        Host.Frame();
        Assert.Equal(4, BikeDrag.currentActveItemID);
    }
}
