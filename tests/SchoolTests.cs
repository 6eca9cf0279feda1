/*
 * Plays the school scene. It checks that characters are picked in order, that hands, boards and
 * flyers are dressed, and that the flyer is painted and saved. It also drags the balloons onto
 * their spot and checks completion once every task is done. Results are read from sprite names,
 * colours, active states, raycast targets and CoolSchoolManager.progress.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SchoolTests
{
    [Fact]
    public void ChoosingACharacterShowsItInThePopUpAndUnlocksTheNextInFullColour()
    {
        Play.Load("school");
        // At load only the first character can be picked, so clicking the second is refused.
        Assert.False(Play.Click("Pick Cane 2"));
        Assert.True(Play.Click("Pick Cane 1"));
        Assert.True(Play.Active("Cane PopUp"));
        Assert.Equal("Cane 1 CaneImage Nill", Play.SpriteOf("PopUp Cane"));
        Assert.Equal(Color.white, Play.Get<Image>("Pick Cane 2").color);
        // After a pick, the next character takes raycasts and the chosen one stops taking them.
        Assert.True(Host.TakesRaycast(Play.Find("Pick Cane 2")));
        Assert.False(Host.TakesRaycast(Play.Find("Pick Cane 1")));
        // Played again, the level starts over at the first character.
        Play.Load("school");
        Assert.True(Play.Click("Pick Cane 1"));
    }

    [Fact]
    public void DressingTheHandsSetsBothHandsThePreviewAndTheCharactersProgress()
    {
        Play.Load("school");
        Play.Click("Pick Cane 1");
        Assert.True(Play.Click("Hands 2"));
        Assert.Equal("Hands 2", Play.SpriteOf("Hand R"));
        Assert.Equal("Hands 2", Play.SpriteOf("Hand L"));
        Assert.Equal("Hands 2", Play.SpriteOf("Preview Hands"));
        // Hands set progress only for the chosen character: index 0 for Cane 1, while index 1
        // stays false.
        Assert.True(CoolSchoolManager.progress[0]);
        Assert.False(CoolSchoolManager.progress[1]);
    }

    [Fact]
    public void TheTabsSwitchMenusAndTheBoardFlyerAndPaintButtonsMakeTheFlyer()
    {
        Play.Load("school");
        Play.Click("Pick Cane 1");
        Play.Click("Tab 2");
        Assert.False(Play.Active("Parts Menu"));
        Assert.True(Play.Active("Boards Menu"));
        Play.Click("Board 2");
        Assert.Equal("Board 2", Play.SpriteOf("Board"));
        Play.Click("Tab 3");
        Play.Click("Flyer 2");
        Assert.Equal("Flyer 2", Play.SpriteOf("PopUp Flyer Sprite"));
        Assert.Equal("Flyer 2 Print", Play.SpriteOf("Flyer"));
        Play.Click("Red Paint");
        Assert.Equal(new Color(1, 0, 0, 1), Play.Get<Image>("PopUp Flyer Color").color);
        // Paint shows first only in the pop-up. The flyer stays white until Save Flyer copies the
        // colour, and none of this sets progress[0].
        Assert.Equal(Color.white, Play.Get<Image>("Flyer").color);
        Play.Click("Save Flyer");
        Assert.Equal(new Color(1, 0, 0, 1), Play.Get<Image>("Flyer").color);
        Assert.False(CoolSchoolManager.progress[0]);
    }

    [Fact]
    public void DroppingTheBaloonsShowsTheBaloonAndTheyComeBack()
    {
        Play.Load("school");
        Assert.True(Play.Grab("Baloons"));
        Assert.True(Play.Active("Baloons Pointer"));
        Assert.Equal("Baloons In Hand", Play.SpriteOf("Baloons"));
        Play.Enter("Baloon Spot");
        Assert.True(CoolSchoolManager.progress[5]);
        Assert.True(Play.Active("Baloon"));
        Assert.False(Play.Get<Image>("Baloons").enabled);
        Play.Release();
        // Ten seconds later the balloons are back with their image enabled, the pointer hidden and
        // the plain sprite shown.
        Play.Wait(1.1f);
        Assert.True(Play.Get<Image>("Baloons").enabled);
        Assert.False(Play.Active("Baloons Pointer"));
        Assert.Equal("Baloons", Play.SpriteOf("Baloons"));
        // Taken back while they still go home, they keep their pointer, then their own sprite.
        Play.Grab("Baloons");
        Play.Release();
        Play.Wait(0.2f);
        // Grabbed again 0.2 seconds into the return, the balloons keep their pointer half a second
        // later. After the final release, 0.6 seconds restores the plain sprite.
        Play.Grab("Baloons");
        Play.Wait(0.5f);
        Assert.True(Play.Active("Baloons Pointer"));
        Play.Release();
        Play.Wait(0.6f);
        Assert.Equal("Baloons", Play.SpriteOf("Baloons"));
    }

    [Fact]
    public void TheLevelCompletesAfterAllSixTasks()
    {
        Play.Load("school");
        // Three dressed characters, the two progress buttons and the balloon drop make the six
        // tasks. Completion appears within 0.1 seconds of the drop.
        for (int i = 1; i <= 3; i++)
        {
            Play.Click("Pick Cane " + i);
            Play.Click("Hands 2");
        }
        Play.Click("Progress 3");
        Play.Click("Progress 4");
        Assert.False(Play.Active("Level Complete"));
        Play.Grab("Baloons");
        Play.Enter("Baloon Spot");
        Play.Wait(0.1f);
        Assert.True(Play.Active("Level Complete"));
    }
}
