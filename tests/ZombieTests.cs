using System;
using Microsoft.Xna.Framework;
using QualeNix;
using SynapseGaming.LightingSystem.Core;
using Xunit;
using Zombominous;
using Zombie = Zombominous.Zombie;

// MafiaGame's zombie (Zombominous.Zombie) through its Update, as StarterGame.Update.cs runs it every frame
[Collection("Game")]
public class ZombieTests
{
    // A zombie as StarterGame_LoadAssets.cs loads it and the level start leaves it (hidden, None), the
    // level's script scene over and no zombie of its 10 sent yet
    static Zombie LoadZombie()
    {
        // These statics are shared by every test in the "Game" collection, which xUnit runs one at
        // a time, so each test sets them all afresh.
        SceneEnv.currentLevel = 0;
        SceneEnv.gameTheme = GameTheme.Adventure;
        SceneEnv.LevelScriptSceneDone = true;
        SceneEnv.totalZombiesToBeShot = 10;
        SceneEnv.totalZombiesGenerated = SceneEnv.NoofZombiesShot = 0;
        SceneEnv.PlayerHealth = 100f;
        SceneEnv.BloodSplatterCount = 0;
        SceneEnv.IsBatSwung = SceneEnv.IsAvatarJumping = SceneEnv.IsAvatarOnLadder = false;
        Engine.LeftMotorVal = Engine.RightMotorVal = 0;
        World.LoadCommon();

        Zombie z = new Zombie
        {
            body = new AnimationGO(World.Skinned("Idle", "Walk", "Kick", "KickCont", "Punch", "RevSlideDown", "FlipStand", "Die2")),
            ZRotObject = new SunburnObject(null),
            ZShieldObject = new SunburnObject(null)
        };
        z.body.bbSize = new Vector3(2, 2, 2);
        z.ResetAllZombieParameters();
        // Reset is followed by the state the level start leaves, hidden and None, so only
        // ReGenerateThisZombie brings it in.
        z.body.AnimationSceneObject.Visibility = ObjectVisibility.None;
        z.state = ZombieState.None;
        return z;
    }

    static void Frame(Zombie z)
    {
        World.Tick();
        z.Update();
    }

    static Vector3 Position(Zombie z)
    {
        return z.body.AnimationSceneObject.World.Translation;
    }

    // Sent by the level's spawn, it slides down from its hang point, lands and walks
    static void Land(Zombie z)
    {
        // At 60 frames a second this gives up after 30 s rather than looping for ever.
        for (int frames = 0; z.state != ZombieState.Walk; frames++)
        {
            Assert.True(frames < 60 * 30, "still " + z.state + " after 30 s");
            Frame(z);
        }
        // One frame in Walk, so the walking step is already under way when distances are measured.
        Frame(z);
    }

    [Fact]
    public void ARegeneratedZombieHangsInWalksToThePlayerAndAttacksHim()
    {
        Zombie z = LoadZombie();
        Engine.playerPosition = new Vector3(20, 1, 0);
        z.ReGenerateThisZombie();
        Assert.Equal(ZombieState.HangBefore, z.state);
        Assert.NotEqual(ObjectVisibility.None, z.body.AnimationSceneObject.Visibility);
        Assert.Equal(1, SceneEnv.totalZombiesGenerated);
        Assert.Equal(100f, z.Health);
        Assert.True(z.IsItHasShield);
        Assert.InRange(z.speed, 0.1f, 0.12f);

        Frame(z);
        Assert.Equal("RevSlideDown", z.body.CurrentAction);
        // From its hang height of 10, the first frame drops it by 0.01.
        Assert.Equal(new Vector3(0, 10 - 0.01f, 0), Position(z));
        Land(z);

        // a step of its speed towards the player each frame
        float distance = Vector3.Distance(Position(z), Engine.playerPosition);
        for (int i = 0; i < 10; i++)
            Frame(z);
        Assert.Equal("Walk", z.body.CurrentAction);
        // 10 frames at speed 0.1 to 0.12 bring it 1 to 1.2 closer, checked to 3 decimals.
        Assert.Equal(distance - 10 * z.speed, Vector3.Distance(Position(z), Engine.playerPosition), 3);

        // within 2 it attacks: the player loses health while it stays within 2.5, and the pad rumbles
        for (int frames = 0; z.state != ZombieState.Attack; frames++)
        {
            Assert.True(frames < 60 * 10, "no attack");
            Frame(z);
        }
        Assert.True(Vector3.Distance(Position(z), Engine.playerPosition) < 2f);
        for (int i = 0; i < 20; i++)
            Frame(z);
        // 20 frames at 0.05 each take 1 off, leaving 99.
        Assert.Equal(100f - 20 * 0.05f, SceneEnv.PlayerHealth, 3);
        Assert.Equal(0.2f, Engine.LeftMotorVal);
        Assert.Equal("KickCont", z.body.CurrentAction);

        // the player steps away: it walks after him again
        Engine.playerPosition += new Vector3(10, 0, 0);
        Frame(z);
        Assert.Equal(ZombieState.Walk, z.state);
    }

    [Fact]
    public void PistolBulletsBreakTheShieldThenKillTheZombieWhichCountsAfterItsDeathTimer()
    {
        Zombie z = LoadZombie();
        // The player is 200 away, so the zombie cannot reach him while being shot.
        Engine.playerPosition = new Vector3(0, 1, 200);
        z.ReGenerateThisZombie();
        Land(z);

        // The same bullet is reused: each shot reactivates it, shows it and moves it onto the
        // zombie.
        Bullet bullet = SceneEnv.pistolGun.lstBullets[0];
        void Shoot()
        {
            bullet.IsActive = true;
            bullet.bulletBody.body.Visibility = ObjectVisibility.Rendered;
            bullet.bulletBody.position = Position(z) + new Vector3(0, 3, 0);
            bullet.bulletBody.UpdateWorld();
            Frame(z);
        }

        // the first hit costs 50 and breaks the shield, which gives the zombie a new 100
        Shoot();
        Assert.False(bullet.IsActive);
        Assert.Equal(ObjectVisibility.None, bullet.bulletBody.body.Visibility);
        Assert.False(z.IsItHasShield);
        Assert.Equal(100f, z.Health);
        // Every hit adds 20 splatters, so 20, 40, then 60.
        Assert.Equal(20, SceneEnv.BloodSplatterCount);

        Shoot();
        Assert.Equal(50f, z.Health);
        Assert.Equal(ZombieState.Walk, z.state);
        Assert.Equal(40, SceneEnv.BloodSplatterCount);
        Assert.Equal(ObjectVisibility.None, z.ZShieldObject.body.Visibility);

        Shoot();
        Assert.Equal(0f, z.Health);
        Assert.Equal(ZombieState.Dead, z.state);
        Assert.Equal(60, SceneEnv.BloodSplatterCount);

        // dead, it counts towards the level half a second later, lies a second, then goes
        int frames = 0;
        while (SceneEnv.NoofZombiesShot == 0)
        {
            Assert.True(frames++ < 60, "not counted");
            Frame(z);
        }
        // Half a second is 30 frames at 60 a second, with two frames of slack for the frame the
        // timer starts on.
        Assert.InRange(frames, 30, 32);
        Assert.Equal("Die2", z.body.CurrentAction);
        Assert.Equal("Scream", Engine.GameSound.SoundName);
        Assert.Equal(ZombieState.LyingDead, z.state);
        // 62 frames is about a second of lying dead.
        for (int i = 0; i < 62; i++)
            Frame(z);
        Assert.Equal(ZombieState.None, z.state);
        // Hiding happens on the frame after it reaches None.
        Frame(z);
        Assert.Equal(ObjectVisibility.None, z.body.AnimationSceneObject.Visibility);
        Assert.Equal(1, SceneEnv.NoofZombiesShot);
    }
}
