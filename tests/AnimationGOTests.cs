using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using QualeNix;
using SgMotion;
using SynapseGaming.LightingSystem.Core;
using Xunit;

// Engine.globalUpdateTime is shared with the other tests that drive the game clock
[Collection("Game")]
public class AnimationGOTests
{
    static AnimationGO MakeZombie()
    {
        SkinnedModel model = new SkinnedModel();
        model.SkeletonBones.AddRange(new[] { Matrix.Identity, Matrix.Identity });
        foreach (string clip in new[] { "Idle", "Walk" })
            model.AnimationClips[clip] = new AnimationClip(clip, TimeSpan.FromSeconds(1));
        return new AnimationGO(model);
    }

    static void Frame(AnimationGO go, double seconds)
    {
        Engine.globalUpdateTime = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(seconds));
        go.Update();
    }

    [Fact]
    public void StartsIdleAndLoopsTheClip()
    {
        AnimationGO go = MakeZombie();
        Assert.Equal("Idle", go.AnimationController.AnimationClip.Name);
        Assert.Equal(ObjectVisibility.RenderedAndCastShadows, go.AnimationSceneObject.Visibility);
        go.PlayInLoop = true;
        Frame(go, 0.75);
        Frame(go, 0.5);
        Assert.Equal(TimeSpan.FromSeconds(0.25), go.AnimationController.Time);
        Assert.Equal(2, go.AnimationSceneObject.SkinBones.Length);
    }

    [Fact]
    public void WithoutLoopTheClipStopsAtItsEnd()
    {
        AnimationGO go = MakeZombie();
        go.PlayInLoop = false;
        Frame(go, 0.75);
        Frame(go, 0.5);
        Assert.False(go.PlayInLoop);
        Assert.Equal(TimeSpan.FromSeconds(1), go.AnimationController.Time);
    }

    [Fact]
    public void PlayAnimationCrossFadesToTheNamedClip()
    {
        AnimationGO go = MakeZombie();
        Frame(go, 0.5);
        go.PlayAnimation("Walk", TimeSpan.FromSeconds(0.2));
        Assert.Equal("Walk", go.CurrentAction);
        Assert.Equal("Walk", go.AnimationController.AnimationClip.Name);
        Assert.Equal(TimeSpan.Zero, go.AnimationController.Time);
        Assert.Throws<KeyNotFoundException>(() => go.PlayAnimation("Fly", TimeSpan.Zero));
        Assert.Equal("Walk", go.CurrentAction);
    }
}
