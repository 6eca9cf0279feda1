/*
 * Checks the two tween-driven animation components of the "room" scene through the Play helper.
 * ITweenAnimationProper is tried with each of its move, rotate and scale kinds on Bird, and on its
 * own path until Bird is hidden. iTweenAnimation is tried with each of its kinds on Fan. Every
 * test starts with Play.Load("room") and moves time on with Play.Wait.
 */
using UnityEngine;
using Xunit;

public class AnimationTests
{
    /// <summary>
    /// Returns the transform value that the given kind should change: position for move, Euler
    /// angles for rotate, otherwise localScale.
    /// </summary>
    static Vector3 Read(Transform t, ITweenAnimationProper.AnimationType kind)
    {
        if (kind == ITweenAnimationProper.AnimationType.move) return t.position;
        return kind == ITweenAnimationProper.AnimationType.rotate ? t.rotation.eulerAngles : t.localScale;
    }

    [Theory]
    [InlineData(ITweenAnimationProper.AnimationType.move)]
    [InlineData(ITweenAnimationProper.AnimationType.rotate)]
    [InlineData(ITweenAnimationProper.AnimationType.scale)]
    public void ITweenAnimationProperPlaysItsKindWhenEnabledAndStopsWhenDisabled(ITweenAnimationProper.AnimationType kind)
    {
        Play.Load("room");
        ITweenAnimationProper anim = Play.Get<ITweenAnimationProper>("Bird");
        // The component is switched off while its settings change and back on after the first
        // reading, so the run being checked uses these settings.
        anim.enabled = false;
        anim.hasPath = false;
        anim.animType = kind;
        anim.toState = new Vector3(0.5f, 0.5f, 0.5f);
        Vector3 before = Read(anim.transform, kind);
        anim.enabled = true;
        Play.Wait(0.5f);
        Vector3 during = Read(anim.transform, kind);
        // Vector3 equality in the stubs allows a distance under 1e-5, so this needs a real move of
        // at least that much in half a second.
        Assert.NotEqual(before, during);
        anim.enabled = false;
        Play.Wait(0.5f);
        // After disabling, a further half second may move the value by less than 1e-5 at most.
        Assert.Equal(during, Read(anim.transform, kind));
    }

    [Fact]
    public void ITweenAnimationProperFollowsItsPathThenHidesItsObject()
    {
        Play.Load("room");
        Play.Wait(1);
        Assert.InRange(Play.Find("Bird").transform.position.x, 95, 110);
        Assert.InRange(Play.Find("Bird").transform.position.y, 45, 50);
        Play.Wait(1.1f);
        Assert.False(Play.Active("Bird"));
    }

    [Theory]
    [InlineData(iTweenAnimation.AnimationType.rotation)]
    [InlineData(iTweenAnimation.AnimationType.scaling)]
    [InlineData(iTweenAnimation.AnimationType.pingpong)]
    [InlineData(iTweenAnimation.AnimationType.FromTo)]
    [InlineData(iTweenAnimation.AnimationType.rotationCustom)]
    [InlineData(iTweenAnimation.AnimationType.MoveTo)]
    [InlineData(iTweenAnimation.AnimationType.fadeOut)]
    [InlineData(iTweenAnimation.AnimationType.fadeIn)]
    public void EachITweenAnimationKindChangesTheTransformOrTheAlpha(iTweenAnimation.AnimationType kind)
    {
        Play.Load("room");
        iTweenAnimation anim = Play.Get<iTweenAnimation>("Fan");
        anim.enabled = false;
        anim.animType = kind;
        anim.animationTime = 1;
        anim.scaling = new Vector2(0.5f, 0.6f);
        anim.forLinearMovement = new Vector3(10, 10, 0);
        anim.moveFromPoint = new Vector3(5, 5, 0);
        anim.rotationTo = new Vector3(0, 0, 90);
        Transform t = anim.transform;
        // The three values are compared as one string, each printed by the stubs to two decimals,
        // with rotation printed as its Euler angles, so any change of about 0.005 or more in any
        // of them counts.
        string before = t.position + " " + t.rotation + " " + t.localScale;
        anim.enabled = true;
        // Fade kinds are checked halfway through: 0.5 s into a 1 s animationTime, an alpha between
        // 0.4 and 0.6 fits a fade going either way.
        if (kind == iTweenAnimation.AnimationType.fadeOut || kind == iTweenAnimation.AnimationType.fadeIn)
        {
            Play.Wait(0.5f);
            Assert.InRange(Play.Alpha("Fan"), 0.4f, 0.6f);
            return;
        }
        // 1.75 s runs past the 1 s animationTime.
        Play.Wait(1.75f);
        Assert.NotEqual(before, t.position + " " + t.rotation + " " + t.localScale);
    }
}
