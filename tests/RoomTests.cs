/*
 * Plays the room scene through Play and Host. It checks that each of the five tabs opens its own
 * menu and that picking that menu's second item sets a picture and a progress flag. It also checks
 * the completion panel and the lamp touch effects, the kit's animator state, the sparkles' layer,
 * and panning the map with the held mouse.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests
{
    /// <summary>
    /// Kinds and Pictures are parallel arrays. Index i names a tab, a menu and an item, and the
    /// picture that item changes. The lamp pick sets Lamp Left in the loop, and Lamp Right is
    /// checked after the loop.
    /// </summary>
    static readonly string[] Kinds = { "Curtain", "Carpet", "Wall", "Hanging", "Lamp" };
    static readonly string[] Pictures = { "Curtains", "Carpet", "Wall", "Hanging", "Lamp Left" };

    [Fact]
    public void EachTabShowsOneMenuEachPickSetsItsPictureAndTheRoomCompletesAfterAllFive()
    {
        Play.Load("room");
        for (int i = 0; i < Kinds.Length; i++)
        {
            Assert.False(Play.Active("Level Complete"));
            Play.Click(Kinds[i] + " Tab");
            for (int j = 0; j < Kinds.Length; j++) Assert.Equal(i == j, Play.Active(Kinds[j] + " Menu"));
            Assert.True(Play.Click(Kinds[i] + " 2"));
            Assert.Equal(Kinds[i] + " 2", Play.SpriteOf(Pictures[i]));
            Assert.True(RoomManager.progress[i]);
        }
        Assert.True(Play.Active("Level Complete"));
        Assert.Equal("Lamp 2", Play.SpriteOf("Lamp Right"));
        // Effects are found by their clone name, and the expected order is left lamp then right.
        GameObject[] effects = Host.objects.Where(go => go.name == "Touch Effect(Clone)").ToArray();
        Assert.Equal(new[] { Play.Find("Lamp Left").transform.position, Play.Find("Lamp Right").transform.position },
            effects.Select(go => go.transform.position));
        Assert.All(effects, go => Assert.Equal("AboveAll", go.GetComponent<Renderer>().sortingLayerName));
    }

    [Fact]
    public void TheKitPlaysItsStateTheButtonTakesAClickAndTheSparklesUseTheAboveAllLayer()
    {
        Play.Load("room");
        Assert.Equal("K1 C", Play.Get<Animator>("Kit").state);
        Assert.True(Play.Click("Room Button"));
        Assert.Equal("AboveAll", Play.Get<ParticleRenderer>("Sparkles").sortingLayerName);
    }

    [Fact]
    public void TheMapPansWithTheHeldMouseWithinItsClampAndBackButinClosesIt()
    {
        Play.Load("room");
        Host.MoveMouse(960, 540);
        Host.PressMouse();
        Host.Frame();
        Host.MoveMouse(1920, 540);
        Play.Wait(0.5f);
        float x = Play.Find("Map").transform.localPosition.x;
        // With the mouse held at the right edge, half a second moves the map to between 1.3 and
        // 1.7. Five more seconds reach the clamp at 3.5.
        Assert.InRange(x, 1.3f, 1.7f);
        Play.Wait(5);
        Assert.Equal(3.5f, Play.Find("Map").transform.localPosition.x);
        // Let go, it stays where it is.
        Play.Release();
        Host.MoveMouse(0, 0);
        Play.Wait(0.5f);
        Assert.Equal(3.5f, Play.Find("Map").transform.localPosition.x);
        Assert.True(Play.Click("BackButin"));
        Assert.False(Play.Active("Map"));
    }
}
