/*
 * Tests SceneEnv.Update's roof gunmen, helicopters, and electric and freeze bombs without a
 * running game. StartLevel copies a mode's per-level tables into the working tables and resets
 * counters, lists and shared assets; the Load helpers fill the pools that Update draws from. Frame
 * advances World's clock one 60th of a second and calls Update. FramesUntil turns the frames a
 * change took into seconds, which the timing checks compare. World holds the frame clock, audio
 * revival, blank skinned models and the sound, pistol and debris that both games load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DPSF.ParticleSystems;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using QualeNix;
using SgMotion;
using SynapseGaming.LightingSystem.Core;
using Xunit;
using Zombominous;

// ExiZency's enemies and bombs, run by SceneEnv.Update as both games call it every frame
[Collection("Game")]
public class SceneEnvTests
{
    // Raid (0): roof gunmen; Assault (2): helicopters. FixTheGameMode's copy of the mode's tables
    // (StarterGame.Update.cs), the level start of StarterGame.Levels.cs, the tutorial and
    // the 1-2-3-GO done, the player placed by PositionAvatar
    static void StartLevel(int mode)
    {
        // Mode 0 takes the tables ending in 0 and any other mode those ending in 2. The two arrays
        // pair up by position, and 35 entries of each are copied.
        SceneEnv.CurrentGameModeNumber = mode;
        SceneEnv.currentLevel = 0;
        int[][] tables = mode == 0
            ? new[] { SceneEnv.BuildingBlockNumber0, SceneEnv.BuildingFloorNumber0, SceneEnv.LevelSideOriginal0, SceneEnv.NoOfHelicoptersPerLevel0,
                      SceneEnv.NoOfHeliZMansPerLevel0, SceneEnv.NoOfRoofZMansPerLevel0, SceneEnv.NoOfSlidingZMansPerLevel0 }
            : new[] { SceneEnv.BuildingBlockNumber2, SceneEnv.BuildingFloorNumber2, SceneEnv.LevelSideOriginal2, SceneEnv.NoOfHelicoptersPerLevel2,
                      SceneEnv.NoOfHeliZMansPerLevel2, SceneEnv.NoOfRoofZMansPerLevel2, SceneEnv.NoOfSlidingZMansPerLevel2 };
        int[][] working = { SceneEnv.BuildingBlockNumber, SceneEnv.BuildingFloorNumber, SceneEnv.LevelSideOriginal, SceneEnv.NoOfHelicoptersPerLevel,
                            SceneEnv.NoOfHeliZMansPerLevel, SceneEnv.NoOfRoofZMansPerLevel, SceneEnv.NoOfSlidingZMansPerLevel };
        for (int i = 0; i < tables.Length; i++)
            Array.Copy(tables[i], working[i], 35);

        // Both flags are marked done so Update goes straight to the enemies.
        SceneEnv.IsTeachingToPlayerDone = true;
        SceneEnv.Is123GoDone = true;
        SceneEnv.IsPlayerDiedNFalling = false;
        SceneEnv.IsPlayerHurtInGame = false;
        SceneEnv.PlayerHealth = 100f;
        SceneEnv.BloodSplatterCount = 0;
        SceneEnv.NoOfRoofZMansPresent = SceneEnv.NoOfRoofZMansShot = 0;
        SceneEnv.NOOfSlidingZMansPresent = SceneEnv.NoOfHeliZMansPresent = 0;
        SceneEnv.NoOfHelisPresent = SceneEnv.NoOfHelisShot = 0;
        SceneEnv.CalcPointForARoundDBomb = SceneEnv.CalcPointForARoundEBomb = 0;
        SceneEnv.IsElectricBobGenerated = SceneEnv.IsWhackBobGenerated = false;

        // Listed as IList so lists of different element types clear in one loop. They are emptied
        // before the loaders refill them.
        foreach (var list in new IList[] { SceneEnv.lstRoofZombs, SceneEnv.lstSlidingZombs, SceneEnv.lstHeliZMans, SceneEnv.lstHelis,
                     SceneEnv.lstHeliBarrels, SceneEnv.lstElectricBobBullets, SceneEnv.lstWhackBobBullets, SceneEnv.lstCivilians,
                     SceneEnv.lstBuildingPlanesSet1, SceneEnv.lstBuildingBBoxesSet1 })
            list.Clear();
        // Replaces the pistol and its bullets on every call, so no shot from an earlier test is
        // still flying.
        World.LoadCommon();
        SceneEnv.lstCivilians.Add(new Civilian { body = new AnimationGO(World.Skinned("Idle")) });
        SceneEnv.machineGun = new SunburnObject(null);
        SceneEnv.mcExplosionParticleSystem = new ExplosionParticleSystem(null);
        // Placed after the resets, so the avatar's position comes from the level set up above.
        SceneEnv.PositionAvatar();
    }

    // Ten gunmen as StarterGame.LoadVariousAssets.cs loads them, hidden by the level start
    static void LoadRoofMen()
    {
        for (int i = 0; i < 10; i++)
        {
            RoofZombie man = new RoofZombie(null, null, null);
            // The gunman's bullet is drawn at twice the size, and all three parts start hidden
            // until the level sends the man out.
            man.roofZBullet.scale = 2f;
            man.roofZ.body.Visibility = man.roofZBullet.body.Visibility = man.roofZEShock.body.Visibility = ObjectVisibility.None;
            SceneEnv.lstRoofZombs.Add(man);
        }
    }

    // Four helicopters with one bullet each (StarterGame.LoadVariousAssets.cs), hidden by the level start
    static void LoadHelis()
    {
        for (int i = 0; i < 4; i++)
        {
            HeliCop heli = new HeliCop(null, null, null, null);
            // Every helicopter waits at the same spot until Update sends it.
            heli.hCop.position = new Vector3(-205, 500, -205);
            heli.hCop.bbSize = new Vector3(10, 10, 10);
            heli.hCop.scale = 3f;
            heli.fireEff.IsScaleAVector = true;
            heli.fireEff.scales = new Vector3(5, 5, 5);
            Bullet bullet = new Bullet { bulletBody = new SunburnObject(null) };
            bullet.bulletBody.bbSize = new Vector3(2, 2, 2);
            heli.ammoBullets.Add(bullet);
            foreach (SunburnObject part in new[] { heli.hCop, heli.topPropeller, heli.frontPropeller, heli.fireEff, bullet.bulletBody })
                part.body.Visibility = ObjectVisibility.None;
            SceneEnv.lstHelis.Add(heli);
        }
    }

    // The bombs (StarterGame.LoadVariousAssets.cs) and the tower they burst on, as LoadTheBuildingPlanes
    // (StarterGame.LoadBuildingAndProps.cs) adds its 28 planes and boxes
    static void LoadBombsAndTower()
    {
        // Twenty bombs of each kind, each with a 4-unit box for the hits.
        for (int i = 0; i < 20; i++)
        {
            SceneEnv.lstElectricBobBullets.Add(new Bullet { bulletBody = new SunburnObject(null) { bbSize = new Vector3(4, 4, 4) } });
            SceneEnv.lstWhackBobBullets.Add(new Bullet { bulletBody = new SunburnObject(null) { bbSize = new Vector3(4, 4, 4) } });
        }

        // Each row holds the three points of one plane, x, y, z in turn.
        int[,] planes =
        {
            { -60, 24, 145, 60, 24, 145, 60, 200, 145 }, { 145, 24, 60, 145, 24, -60, 145, 200, -60 },
            { 60, 24, -145, -60, 24, -145, -60, 200, -145 }, { -145, 24, -60, -145, 24, 60, -145, 200, 60 },
            { 60, 24, 145, 145, 24, 60, 145, 200, 60 }, { 145, 24, -60, 60, 24, -145, 60, 200, -145 },
            { -60, 24, -145, -145, 24, -60, -145, 200, -60 }, { -145, 24, 60, -60, 24, 145, -60, 200, 145 },
            { -46, 200, 111, 46, 200, 111, 46, 400, 111 }, { 111, 200, 46, 111, 200, -46, 111, 400, -46 },
            { 46, 200, -111, -46, 200, -111, -46, 400, -111 }, { -111, 200, -46, -111, 200, 46, -111, 400, 46 },
            { 46, 200, 111, 111, 200, 46, 111, 400, 46 }, { 111, 200, -46, 46, 200, -111, 46, 400, -111 },
            { -46, 200, -111, -111, 200, -46, -111, 400, -46 }, { -111, 200, 46, -46, 200, 111, -46, 400, 111 },
            { -30, 400, 73, 30, 400, 73, 30, 600, 73 }, { 73, 400, 30, 73, 400, -30, 73, 600, -30 },
            { 30, 400, -73, -30, 400, -73, -30, 600, -73 }, { -73, 400, -30, -73, 400, 30, -73, 600, 30 },
            { 30, 400, 73, 73, 400, 30, 73, 600, 30 }, { 73, 400, -30, 30, 400, -73, 30, 600, -73 },
            { -30, 400, -73, -73, 400, -30, -73, 600, -30 }, { -73, 400, 30, -30, 400, 73, -30, 600, 73 },
            { -60, 23, 145, 60, 23, 145, 145, 23, 60 }, { -60, 203, 145, 60, 203, 145, 145, 203, 60 },
            { -60, 403, 145, 60, 403, 145, 145, 403, 60 }, { -60, 603, 145, 60, 603, 145, 145, 603, 60 },
        };
        // Each row holds a box's minimum and maximum corners. Row j pairs with plane row j, so
        // plane and box share an index.
        int[,] boxes =
        {
            { -60, 23, 144, 60, 200, 145 }, { 144, 23, -60, 145, 200, 60 }, { -60, 23, -145, 60, 200, -144 }, { -145, 23, -60, -144, 200, 60 },
            { 60, 23, 60, 145, 200, 145 }, { 60, 23, -145, 145, 200, -60 }, { -145, 23, -145, -60, 200, -60 }, { -145, 23, 60, -60, 200, 145 },
            { -46, 200, 111, 46, 400, 111 }, { 111, 200, -46, 111, 400, 46 }, { -46, 200, -111, 46, 400, -111 }, { -111, 200, -46, -111, 400, 46 },
            { 46, 200, 46, 111, 400, 111 }, { 46, 200, -111, 111, 400, -46 }, { -111, 200, -111, -46, 400, -46 }, { -111, 200, 46, -46, 400, 111 },
            { -30, 400, 73, 30, 600, 73 }, { 73, 400, -30, 73, 600, 30 }, { -30, 400, -73, 30, 600, -73 }, { -73, 400, -30, -73, 600, 30 },
            { 30, 400, 30, 73, 600, 73 }, { 30, 400, -73, 73, 600, -30 }, { -73, 400, -73, -30, 600, -30 }, { -73, 400, 30, -30, 600, 73 },
            { -205, 23, -205, 205, 24, 205 }, { -145, 203, -145, 145, 204, 145 }, { -111, 403, -111, 111, 404, 111 }, { -73, 603, -73, 73, 604, 73 },
        };
        for (int j = 0; j < 28; j++)
        {
            SceneEnv.lstBuildingPlanesSet1.Add(new Plane(new Vector3(planes[j, 0], planes[j, 1], planes[j, 2]),
                new Vector3(planes[j, 3], planes[j, 4], planes[j, 5]), new Vector3(planes[j, 6], planes[j, 7], planes[j, 8])));
            SceneEnv.lstBuildingBBoxesSet1.Add(new BoundingBox(new Vector3(boxes[j, 0], boxes[j, 1], boxes[j, 2]),
                new Vector3(boxes[j, 3], boxes[j, 4], boxes[j, 5])));
        }
    }

    // A shot from the player towards a point, as the games' Fire* methods aim one of a pool's bullets
    static Bullet Fire(List<Bullet> pool, Vector3 target)
    {
        // Takes the first idle bullet, and First throws if the pool has none left.
        Bullet bullet = pool.First(b => !b.IsActive);
        bullet.bulletRay = new Ray(Engine.playerPosition, Vector3.Normalize(target - Engine.playerPosition));
        bullet.bulletBody.position = bullet.startPos = Engine.playerPosition;
        bullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
        bullet.IsActive = true;
        return bullet;
    }

    static void Frame()
    {
        World.Tick();
        SceneEnv.Update();
    }

    // Frames until the condition holds; the seconds they took
    static double FramesUntil(Func<bool> done, double maxSeconds)
    {
        // Asserts before each frame, so more than maxSeconds × 60 frames fails the test. The count
        // is read at 60 Hz: 120 frames is 2.0 s, and a condition already true gives 0.
        int frames = 0;
        while (!done())
        {
            Assert.True(frames++ < maxSeconds * 60, "not within " + maxSeconds + " s");
            Frame();
        }
        return frames / 60.0;
    }

    static RoofZombie[] VisibleRoofMen()
    {
        return SceneEnv.lstRoofZombs.Where(m => m.roofZ.body.Visibility != ObjectVisibility.None).ToArray();
    }

    [Fact]
    public void RoofGunmenAppearOnTheLevelsRoofAndShootThePlayer()
    {
        StartLevel(0);
        LoadRoofMen();
        Frame();

        // level 0 of Raid: two men on the south side of the ground ring
        RoofZombie[] men = VisibleRoofMen();
        Assert.Equal(2, men.Length);
        Assert.Equal(2, SceneEnv.NoOfRoofZMansPresent);
        BoundingBox south = new BoundingBox(SceneEnv.roof0LowVecSouth, SceneEnv.roof0HigVecSouth);
        Assert.All(men, m => Assert.Equal(ContainmentType.Contains, south.Contains(m.roofZ.position)));

        // they fire within their 0-2 s and a bullet reaching the player costs 2
        FramesUntil(() => SceneEnv.PlayerHealth < 100f, 5);
        Assert.True(SceneEnv.PlayerHealth <= 98f);
        Assert.True(SceneEnv.IsPlayerHurtInGame);
        Assert.Equal(2, VisibleRoofMen().Length);
    }

    [Fact]
    public void ARoofGunmanShotByThePistolFallsAndDiesTwoSecondsLaterFor50()
    {
        StartLevel(0);
        LoadRoofMen();
        Frame();
        RoofZombie man = VisibleRoofMen()[0];

        // Aimed at the man's position plus roofZOffset. The bullet is used up on the hit, and the
        // blood is paid only when he dies.
        Bullet bullet = Fire(SceneEnv.pistolGun.lstBullets, man.roofZ.position + SceneEnv.roofZOffset);
        Frame();
        Assert.True(man.IsHurt);
        Assert.False(bullet.IsActive);
        Assert.Equal(ObjectVisibility.None, bullet.bulletBody.body.Visibility);
        Assert.Equal(0, SceneEnv.BloodSplatterCount);

        // He falls (X rotation past one radian) and is hidden 2 s after the hit, worth 50 blood.
        // One of the two men is left.
        double seconds = FramesUntil(() => man.roofZ.body.Visibility == ObjectVisibility.None, 3);
        Assert.InRange(seconds, 1.9, 2.1);
        Assert.True(man.roofZ.rotation.X > 1f);
        Assert.Equal(1, SceneEnv.NoOfRoofZMansShot);
        Assert.Equal(50, SceneEnv.BloodSplatterCount);
        Assert.Single(VisibleRoofMen());
    }

    [Fact]
    public void AHelicopterAppearsAtItsCornerComesDownAndShootsThePlayer()
    {
        StartLevel(2);
        LoadHelis();
        Frame();

        // level 0 of Assault: one helicopter, from (200, 850, 205), descending a unit a frame
        HeliCop heli = SceneEnv.lstHelis[0];
        Assert.True(heli.IsAlive);
        Assert.Equal(1, SceneEnv.NoOfHelisPresent);
        Assert.False(SceneEnv.lstHelis.Skip(1).Any(h => h.IsAlive));
        // One frame after appearing at y 850, it is one unit lower.
        Assert.Equal(new Vector3(200, 849, 205), heli.hCop.position);

        // it fires once level with the player (within 150 up or down) and a hit costs 5
        FramesUntil(() => SceneEnv.PlayerHealth < 100f, 60);
        // Exactly one hit: 100 - 5 = 95.
        Assert.Equal(95f, SceneEnv.PlayerHealth);
        Assert.True(Math.Abs(heli.hCop.position.Y - Engine.playerPosition.Y) < 150f);
        Assert.Equal(ObjectVisibility.None, heli.ammoBullets[0].bulletBody.body.Visibility);
        Assert.True(SceneEnv.IsPlayerHurtInGame);
    }

    [Fact]
    public void AShotDownHelicopterBurnsFallsAHundredUnitsAndScores250()
    {
        StartLevel(2);
        LoadHelis();
        Frame();
        HeliCop heli = SceneEnv.lstHelis[0];

        // what MoveBullet/MoveMissileBob (StarterGame.Weapons.cs) set
        // when the player's shots bring its Health to 0
        heli.Health = 0;
        heli.IsItCollapsing = true;
        heli.randomCollapseRot = 0;
        heli.collapsingStartVec = heli.hCop.position;
        Frame();
        Assert.Equal(ObjectVisibility.Rendered, heli.fireEff.body.Visibility);
        Assert.Equal("heli_crash2", Engine.GameSound.SoundName);

        // It falls more than 100 units below where it began to collapse, is hidden, counted, and
        // pays 250.
        FramesUntil(() => !heli.IsAlive, 3);
        Assert.True(heli.hCop.position.Y < heli.collapsingStartVec.Y - 100f);
        Assert.Equal(ObjectVisibility.None, heli.hCop.body.Visibility);
        Assert.Equal(ObjectVisibility.None, heli.fireEff.body.Visibility);
        Assert.Equal(1, SceneEnv.NoOfHelisShot);
        Assert.Equal(250, SceneEnv.BloodSplatterCount);

        // the level's one helicopter is not sent again
        Frame();
        Assert.False(heli.IsAlive);
    }

    // A bomb thrown at the roof at a gunman's feet bursts on the ground ring, 15 reaching him
    static RoofZombie BombAGunman(List<Bullet> bombs)
    {
        StartLevel(0);
        LoadRoofMen();
        LoadBombsAndTower();
        Frame();
        RoofZombie man = VisibleRoofMen()[0];
        // Aimed half a unit below the man so the burst lands on the ground ring. planeCollVector
        // holds where it burst.
        Bullet bomb = Fire(bombs, man.roofZ.position - new Vector3(0, 0.5f, 0));
        Frame();
        Assert.False(bomb.IsActive);
        Assert.Equal(ObjectVisibility.None, bomb.bulletBody.body.Visibility);
        Assert.True(Vector3.Distance(SceneEnv.planeCollVector, man.roofZ.position) < 15f);
        return man;
    }

    [Fact]
    public void AnElectricBombShocksTheGunmenNearItFor20EachAndTheyDie()
    {
        RoofZombie man = BombAGunman(SceneEnv.lstElectricBobBullets);
        // Every visible man near the burst is shocked and pays 20 at once. With two men shocked,
        // the blood reads 40 now and 140 after both die (70 each: 20 + 50).
        RoofZombie[] shocked = VisibleRoofMen().Where(m => m.IsEShocked).ToArray();
        Assert.Contains(man, shocked);
        Assert.False(man.IsHurt);
        Assert.False(SceneEnv.IsElectricBobGenerated);
        Assert.Equal(20 * shocked.Length, SceneEnv.BloodSplatterCount);
        Assert.Equal("electric_sound_3", Engine.GameSound.SoundName);

        // he shakes in the shock for 3 s, then falls and dies 2 s later
        Vector3 before = man.roofZ.position;
        Frame();
        Assert.NotEqual(before, man.roofZ.position);
        Assert.Equal(ObjectVisibility.Rendered, man.roofZEShock.body.Visibility);
        // The shock lasts 3 s ± 0.1, then he is hurt, the shock effect is hidden, and he falls as
        // a shot man does.
        double seconds = FramesUntil(() => man.IsHurt, 4);
        Assert.InRange(seconds, 2.9, 3.1);
        Assert.Equal(ObjectVisibility.None, man.roofZEShock.body.Visibility);
        FramesUntil(() => man.roofZ.body.Visibility == ObjectVisibility.None, 3);
        Assert.Equal(shocked.Length, SceneEnv.NoOfRoofZMansShot);
        Assert.Equal(70 * shocked.Length, SceneEnv.BloodSplatterCount);
    }

    [Fact]
    public void AFreezeBombFreezesTheGunmenNearItFor20EachPushesThemAwayAndTheyDie()
    {
        RoofZombie man = BombAGunman(SceneEnv.lstWhackBobBullets);
        // Each frozen man pays 20 at once and 70 in all after his death, as with the shock.
        RoofZombie[] frozen = VisibleRoofMen().Where(m => m.IsFreezed).ToArray();
        Assert.Contains(man, frozen);
        Assert.False(man.IsEShocked);
        Assert.False(SceneEnv.IsWhackBobGenerated);
        Assert.Equal(20 * frozen.Length, SceneEnv.BloodSplatterCount);
        Assert.Equal("freeze_sound_1", Engine.GameSound.SoundName);

        // pushed away from the burst for 2 s, then he falls and dies 2 s later
        Vector3 burst = SceneEnv.planeCollVector;
        float distance = Vector3.Distance(man.roofZ.position, burst);
        // Over the 2 s before he is hurt, he is pushed more than 50 units farther from the burst.
        double seconds = FramesUntil(() => man.IsHurt, 3);
        Assert.InRange(seconds, 1.9, 2.1);
        Assert.True(Vector3.Distance(man.roofZ.position, burst) > distance + 50f);
        FramesUntil(() => man.roofZ.body.Visibility == ObjectVisibility.None, 3);
        Assert.Equal(frozen.Length, SceneEnv.NoOfRoofZMansShot);
        Assert.Equal(70 * frozen.Length, SceneEnv.BloodSplatterCount);
    }
}

// The frame clock, and what the games' loaders build for the tests: blank models, the placeholder XACT sound
static class World
{
    static TimeSpan now = TimeSpan.FromSeconds(1);
    /// <summary>
    /// Built once and kept across tests, unless the audio had to be revived.
    /// </summary>
    static Sound sound;

    // Disposing a Game (as ContentTests does) shuts OpenAL down for the process (SoundEffect.PlatformShutdown)
    // but leaves the sound system marked initialized, so nothing plays after it: mark it uninitialized and
    // start it again. True when it had to, and the banks loaded before are gone with it.
    public static bool ReviveAudio()
    {
        // The controller type and the state field are private to the audio library and are reached
        // by reflection. The system counts as dead when no controller instance exists but the
        // state is not 0.
        Type controller = typeof(SoundEffect).Assembly.GetType("Microsoft.Xna.Framework.Audio.OpenALSoundController");
        FieldInfo state = typeof(SoundEffect).GetField("_systemState", BindingFlags.Static | BindingFlags.NonPublic);
        bool dead = controller.GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null) == null
            && Convert.ToInt32(state.GetValue(null)) != 0;
        if (dead)
            state.SetValue(null, Enum.ToObject(state.FieldType, 0));
        SoundEffect.Initialize();
        return dead;
    }

    // One frame of game time, 60 Hz unless told; the clock only goes forward, as in a game
    public static void Tick(double seconds = 1 / 60.0)
    {
        now += TimeSpan.FromSeconds(seconds);
        // The same value feeds the game's global update time, so Update sees a frame of the given
        // length.
        Engine.globalUpdateTime = new GameTime(now, TimeSpan.FromSeconds(seconds));
    }

    // A skinned model holding the named clips
    public static SkinnedModel Skinned(params string[] clips)
    {
        SkinnedModel model = new SkinnedModel();
        // One identity bone. Each clip lasts 1 s, and a repeated clip name replaces the earlier
        // one.
        model.SkeletonBones.Add(Matrix.Identity);
        foreach (string clip in clips)
            model.AnimationClips[clip] = new AnimationClip(clip, TimeSpan.FromSeconds(1));
        return model;
    }

    // The sound, the pistol and its 20 bullets, and the debris particles, as both games load them
    public static void LoadCommon()
    {
        // Rebuilds the sound on the first call and after a revival, since the banks built before
        // are lost with the old audio system.
        if (ReviveAudio() || sound == null)
        {
            AudioEngine engine = new AudioEngine(@"Content\Audio\gameAudio.xgs");
            sound = new Sound("gameAudio")
            {
                PlayBackgroundInLoop = true,
                PlaySimultaniously = true,
                SAudioEngine = engine,
                SmusicCategory = engine.GetCategory("Default"),
                SwaveBank = new WaveBank(engine, @"Content\Audio\Wave Bank.xwb"),
                SsoundBank = new SoundBank(engine, @"Content\Audio\Sound Bank.xsb")
            };
        }
        Engine.GameSound = sound;
        // Cleared so sound checks see only what this test played.
        Engine.GameSound.SoundName = null;

        // A new pistol with 20 idle bullets, each with a 2-unit box for the hits.
        SceneEnv.pistolGun = new PlayerGun { gun = new SunburnObject(null) };
        for (int i = 0; i < 20; i++)
        {
            Bullet bullet = new Bullet { bulletBody = new SunburnObject(null) };
            bullet.bulletBody.bbSize = new Vector3(2, 2, 2);
            SceneEnv.pistolGun.lstBullets.Add(bullet);
        }
        SceneEnv.DebrisParticleSystem = new ExplosionDebrisParticleSystem(null);
    }
}
