/*
 * Runs ExiZency's menu, tutorial, shop, level and play handlers one job at a time and asserts on
 * the SceneEnv and Engine statics and the private fields they change. Each test gets a new
 * StarterGame after the statics, audio and content readers are reset, and Dispose puts back trial
 * mode and the readers, so tests in the shared "Game" collection don't see each other's state.
 * Input takes two routes: Press writes InputState directly for handlers called by hand, while Play
 * and Frames plug in a virtual Pad and step UpdatePerGameSubStates. Tick moves the game clock that
 * handlers read through Engine.globalUpdateTime.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using QualeNix;
using SynapseGaming.LightingSystem.Core;
using Xunit;
using static QualeNix.StarterGame;
using StarterGame = QualeNix.StarterGame;

// ExiZency's jobs, through the game's own handlers. Each test starts the game as QualeNix.Program.Main does
// and runs its first frame (Initialize, LoadContent, Update, Draw) on a SceneEnv and Engine as a new process
// has them. A pad press (or key) is put into the game's InputState, then the handler that reads it is called.
[Collection("Game")]
public class ExiZencyTests : IDisposable
{
    readonly StarterGame game;
    readonly InputState input;
    /// <summary>
    /// Only Play and the first-level test create it, so it stays null elsewhere and Dispose checks
    /// for that.
    /// </summary>
    Pad pad;
    /// <summary>
    /// Starts one second in; Tick only ever adds to it.
    /// </summary>
    TimeSpan now = TimeSpan.FromSeconds(1);

    public ExiZencyTests()
    {
        // The statics are reset before the game is built, so its constructor and first frame start
        // from the initializers' values.
        Fresh.Statics(typeof(SceneEnv), typeof(Engine), typeof(Camera));
        World.ReviveAudio();
        Fresh.Readers();
        game = new StarterGame();
        game.RunOneFrame();
        // The game's own InputState, so presses written here are the ones its handlers read.
        input = Get<InputState>("input");
    }

    public void Dispose()
    {
        // Some tests turn trial mode off; the others assume the game starts as a trial.
        Guide.SimulateTrialMode = true;
        pad?.Dispose();
        game.Dispose();
        // Disposing the game clears the readers, so they are added again for the next test's game.
        Fresh.Readers();
    }

    T Get<T>(string field) => game.Get<T>(field);

    void Set(string field, object value) => game.Set(field, value);

    object Call(string method, params object[] args) => game.Call(method, args);

    // Pad one presses the buttons (or the keyboard the keys) this frame, all up the frame before
    void Press(params Buttons[] buttons) => Press(new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, buttons));

    void Press(GamePadState pad, params Keys[] keys)
    {
        // Last states are released, so each listed button or key reads as up the frame before and
        // down now.
        input.LastGamePadStates[0] = new GamePadState();
        input.CurrentGamePadStates[0] = pad;
        input.LastKeyboardState = new KeyboardState();
        input.CurrentKeyboardState = new KeyboardState(keys);
    }

    /// <summary>
    /// For example, Menu(3, 0, Buttons.A) presses A on item 0 of screen 3, the options.
    /// </summary>
    void Menu(int screen, int item, Buttons button)
    {
        Set("ActiveScreenNumber", screen);
        Set("SelectedItemOnScreen", item);
        Press(button);
        Call("ProcessMenuInput");
    }

    int Screen => Get<int>("ActiveScreenNumber");
    int Item => Get<int>("SelectedItemOnScreen");
    GamePlayState State => Get<GamePlayState>("gameState");
    GameMainGameSubState SubState => Get<GameMainGameSubState>("gameSubState");
    MenuScreene GameModes => Get<MenuScreene>("GameModeSelectScreen");
    string LastSound => Engine.GameSound.SoundName;

    // The 20 stages of the loader that Draw runs once a second, all at once
    void LoadAll()
    {
        // Each call runs one stage; stopping at the twentieth flag skips the one-a-second wait
        // that Draw imposes.
        while (!Get<bool>("IsAsset20Loaded"))
            Call("LoadAllTheAssetsInSequence");
    }

    // The game clock a 60th of a second (or the seconds told) later
    void Tick(double seconds = 1 / 60.0)
    {
        now += TimeSpan.FromSeconds(seconds);
        // Elapsed time equals the step; from the start, one default tick gives about 1.0167 s in
        // total and 0.0167 s elapsed.
        Engine.globalUpdateTime = new GameTime(now, TimeSpan.FromSeconds(seconds));
    }

    [Fact]
    public void AttractScreenTakesEnterAndTheMainMenuWrapsWithASound()
    {
        // A new game opens on the attract screen, screen 0 of the menu.
        Assert.Equal((GamePlayState.Menu, 0), (State, Screen));
        Press(new GamePadState(), Keys.Enter);
        Call("ProcessMenuInput");
        Assert.Equal(1, Screen);

        // trial: Play, Options, How to play, Credits, Unlock
        Assert.Equal(5, Get<MenuSystem>("MainMenuSystem").MenuScreenList[1].lstMenuItems.Count);
        // Item 4 is the last of five, so Down wraps to 0 and plays select_2; Up from 0 wraps back
        // to 4.
        Set("SelectedItemOnScreen", 4);
        Press(new GamePadState(), Keys.Down);
        Call("ProcessMenuInput");
        Assert.Equal((0, "select_2"), (Item, LastSound));
        Press(new GamePadState(), Keys.Up);
        Call("ProcessMenuInput");
        Assert.Equal(4, Item);
    }

    [Fact]
    public void PlayOpensNormalAndExpertAndNormalStartsTheGame()
    {
        // Play is item 0 of the main menu and opens screen 2.
        Menu(1, 0, Buttons.A);
        Assert.Equal((GamePlayState.Menu, 2), (State, Screen));
        game.RunOneFrame(); // screen 2 drawn: its items have textures
        Menu(2, 0, Buttons.A);
        Assert.Equal((GamePlayState.MainGame, GameTheme.Normal), (State, Get<GameTheme>("gameTheme")));
    }

    [Fact]
    public void OptionsRaiseTheMusicAndToggleVibrationInvertYAndZoomSwap()
    {
        MediaPlayer.Volume = 0.5f;
        Menu(3, 0, Buttons.A);
        // One press raises the volume by 0.1; the comparison is to three decimals because the
        // value is a float.
        Assert.Equal(0.6f, MediaPlayer.Volume, 3);
        Menu(3, 2, Buttons.A);
        Menu(3, 3, Buttons.A);
        Menu(3, 4, Buttons.A);
        // From fresh statics, each toggle flips its default: vibration goes off, and invert Y and
        // zoom swap come on.
        Assert.Equal((false, true, true, "some_change"), (Engine.IsVibrationOn, Engine.InvertY, SceneEnv.IsZoomSwapOn, LastSound));
        // B on the options screen goes back to the main menu.
        Menu(3, 0, Buttons.B);
        Assert.Equal(1, Screen);
    }

    [Fact]
    public void TrialLocksSeizeAndOutbreakAndTheFullGameUnlocksThem()
    {
        // In trial, items 1 and 3 are locked.
        Assert.Equal(new[] { false, true, false, true }, GameModes.lstMenuItems.Select(i => i.IsLocked));
        Set("SelectedItemOnScreen", 1);
        Press(Buttons.A);
        Call("ProcessGameModeSelInput");
        // A locked mode is not selected and plays change_weapon instead.
        Assert.Equal((false, "change_weapon"), (SceneEnv.IsGameModeSelected, LastSound));

        Set("SelectedItemOnScreen", 2);
        Press(Buttons.A);
        Call("ProcessGameModeSelInput");
        Assert.Equal((true, 2), (SceneEnv.IsGameModeSelected, SceneEnv.CurrentGameModeNumber));

        // bought: "Unlock" goes and every mode opens
        Guide.SimulateTrialMode = false;
        // A frame with trial mode off drops the Unlock item and unlocks every mode.
        game.RunOneFrame();
        Assert.Equal(4, Get<MenuSystem>("MainMenuSystem").MenuScreenList[1].lstMenuItems.Count);
        Assert.All(GameModes.lstMenuItems, i => Assert.False(i.IsLocked));
    }

    [Fact]
    public void TheFullGameFromTheStartHasNoUnlockToRemove()
    {
        Guide.SimulateTrialMode = false;
        Call("LoadMenu");
        Set("executeOne", false);
        game.RunOneFrame();
        Assert.Equal(4, Get<MenuSystem>("MainMenuSystem").MenuScreenList[1].lstMenuItems.Count);
    }

    [Fact]
    public void TutorialSlidesTurnWithAAndBAndTeachingModeEndsWithX()
    {
        SceneEnv.currentScriptSceneTexIndex = 0;
        Press(Buttons.A);
        Call("ProcessTutorialInput");
        Press(Buttons.A);
        Call("ProcessTutorialInput");
        Press(Buttons.B);
        Call("ProcessTutorialInput");
        // Two A presses and one B press from slide 0 end on slide 1, with the scene not yet done.
        Assert.Equal((1, false), (SceneEnv.currentScriptSceneTexIndex, SceneEnv.LevelScriptSceneDone));
        Press(Buttons.X);
        Call("ProcessTutorialInput");
        Assert.True(SceneEnv.LevelScriptSceneDone && SceneEnv.LevelTutorialDone);

        // The teaching handler needs the loaded assets.
        LoadAll();
        // Both shoulders held in one press complete both the LB and RB steps at once.
        Press(Buttons.LeftShoulder, Buttons.RightShoulder);
        Call("ProcessTeachingInput");
        Assert.True(SceneEnv.IsTutModLBDone && SceneEnv.IsTutModRBDone);
        Press(Buttons.X);
        Call("ProcessTeachingInput");
        // X ends the teaching, but the countdown has not run yet.
        Assert.Equal((true, false), (SceneEnv.IsTeachingToPlayerDone, SceneEnv.Is123GoDone));
    }

    [Fact]
    public void CountdownShowsThreeTwoOneGoInSevenSecondsThenWhistles()
    {
        LoadAll();
        Call("LoadVariousTexturesTwo");
        SceneEnv.IsTeachingToPlayerDone = SceneEnv.IsTutModLoadingScreenDrawn = true;
        double start = now.TotalSeconds;
        SpriteBatchFrames("DrawHudTextures", () => SceneEnv.Is123GoDone);
        // Seven seconds is 2 + 2 + 2 for 3, 2, 1 and 1 for GO.
        Assert.InRange(now.TotalSeconds - start, 7.0, 7.25); // 3, 2, 1 two seconds each, GO one (a frame or two each to notice)
        Assert.Equal("whistle1", LastSound);
    }

    [Fact]
    public void HurtOverlayShowsForTwoSeconds()
    {
        Call("LoadVariousTexturesTwo");
        SceneEnv.IsPlayerHurtInGame = true;
        double start = now.TotalSeconds;
        SpriteBatchFrames("DrawPlayerHurtScreen", () => !SceneEnv.IsPlayerHurtInGame);
        // The overlay clears after 2 s, give or take a few frames.
        Assert.InRange(now.TotalSeconds - start, 2.0, 2.1);
    }

    // Frames of a HUD part (as Draw runs it in game) until the condition holds
    void SpriteBatchFrames(string draw, Func<bool> until)
    {
        var batch = Get<Microsoft.Xna.Framework.Graphics.SpriteBatch>("globalSpriteBatch");
        // At most 600 frames, ten seconds of game time; the condition is checked before each
        // frame, and the assert after the loop fails if it never held.
        for (int i = 0; i < 60 * 10 && !until(); i++)
        {
            Tick();
            batch.Begin();
            Call(draw);
            batch.End();
        }
        Assert.True(until());
    }

    [Fact]
    public void MusicStartsWithTheGameOnceTheSongIsLoaded()
    {
        // One loader stage, then a MainGame frame, is enough for the game to take control and
        // queue the background song.
        Call("LoadAllTheAssetsInSequence");
        Set("gameState", GamePlayState.MainGame);
        game.RunOneFrame();
        Assert.True(Get<bool>("gameHasControl"));
        Assert.Same(Engine.GameSound.BackGroundSong, MediaPlayer.Queue.ActiveSong);
    }

    [Fact]
    public void ARocketTakesAHundredOffAHelicopterAndTheSecondBringsItDown()
    {
        LoadAll();
        HeliCop heli = SceneEnv.lstHelis[0];
        heli.IsAlive = true;
        heli.Health = 200;
        // one trigger launches every free missile of the pool (FireMissileBob breaks only past active ones): keep one
        SceneEnv.lstMissileBullets.RemoveRange(1, SceneEnv.lstMissileBullets.Count - 1);
        for (int shot = 1; shot <= 2; shot++)
        {
            SceneEnv.IsMissileFired = true;
            Call("FireMissileBob");
            Bullet missile = SceneEnv.lstMissileBullets.Single(b => b.IsActive);
            // Moving the helicopter 300 units along the missile's ray puts it in the missile's
            // path for the next move.
            heli.hCop.position = missile.bulletRay.Position + missile.bulletRay.Direction * 300;
            Call("MoveMissileBob");
            // Each hit takes 100: 200 becomes 100 after the first shot and 0 after the second, and
            // each time the missile is spent with an explosion sound.
            Assert.Equal((200f - 100 * shot, false, "explosion_sound_3"), (heli.Health, missile.IsActive, LastSound));
        }
        Assert.True(heli.IsItCollapsing);
    }

    [Fact]
    public void StartPausesAndThePauseMenuGoesBackToTheMenuWithANewGame()
    {
        Set("gameState", GamePlayState.MainGame);
        SceneEnv.currentLevel = 2;
        SceneEnv.IsGameModeSelected = true;
        Press(Buttons.Start);
        Call("InGameCheckForPause");
        Assert.Equal(GamePlayState.PauseGame, State);

        // Builds the pause menu's items before its input is read; item 0 resumes the game.
        Call("LoadGameModeNPauseMenu");
        Set("SelectedItemOnScreen", 0);
        Press(Buttons.A);
        Call("ProcessPauseMenuInput");
        Assert.Equal(GamePlayState.MainGame, State);

        Set("gameState", GamePlayState.PauseGame);
        // Item 2 of the pause menu leaves for the main menu and resets the level and mode
        // selection.
        Call("LoadShoppingScreenItems");
        Set("SelectedItemOnScreen", 2);
        Press(Buttons.A);
        Call("ProcessPauseMenuInput");
        Assert.Equal((GamePlayState.Menu, GameMainGameSubState.LevelStart, 1), (State, SubState, Screen));
        Assert.Equal((0, false), (SceneEnv.currentLevel, SceneEnv.IsGameModeSelected));
    }

    [Theory]
    [InlineData(0, 29)] // Raid: roof and sliding men
    [InlineData(1, 20)] // Seize: paratroopers
    [InlineData(2, 20)] // Assault: helicopters
    [InlineData(3, 25)] // Outbreak: roof and sliding men
    public void LevelEndsAtTheModesQuotaAndTheGameAtItsLastLevel(int mode, int lastLevel)
    {
        // The mode comes first, since FixTheGameMode sets up its level; with nothing shot yet, the
        // level stays at LevelStart.
        SceneEnv.CurrentGameModeNumber = mode;
        Call("FixTheGameMode");
        Call("CheckLevelEndedOrNot");
        Assert.Equal(GameMainGameSubState.LevelStart, SubState);

        // Meeting every level 0 quota ends the level but not the game.
        SceneEnv.NoOfRoofZMansShot = SceneEnv.NoOfRoofZMansPerLevel[0];
        SceneEnv.NoOfSlidingZMansShot = SceneEnv.NoOfSlidingZMansPerLevel[0];
        SceneEnv.NoOfHeliZMansShot = SceneEnv.NoOfHeliZMansPerLevel[0];
        SceneEnv.NoOfHelisShot = SceneEnv.NoOfHelicoptersPerLevel[0];
        Call("CheckLevelEndedOrNot");
        Assert.Equal((GameMainGameSubState.LevelEnded, false), (SubState, SceneEnv.IsGameOver));

        // The mode's last level index, from the inline data, with 100 of everything shot, ends the
        // game.
        SceneEnv.currentLevel = lastLevel;
        SceneEnv.NoOfRoofZMansShot = SceneEnv.NoOfSlidingZMansShot = SceneEnv.NoOfHeliZMansShot = SceneEnv.NoOfHelisShot = 100;
        Call("CheckLevelEndedOrNot");
        Assert.True(SceneEnv.IsGameOver);
    }

    [Fact]
    public void PlayerDeadOrAResidentLostEndsTheLevel()
    {
        LoadAll();
        SceneEnv.lstCivilians[0].Health = 0;
        Call("CheckPlayerHealthAndCivilians");
        // A civilian at zero health ends the level without ending the game.
        Assert.Equal((GameMainGameSubState.LevelEnded, "Lost One Resident", false), (SubState, SceneEnv.LevelForceEndingString, SceneEnv.IsGameOver));

        SceneEnv.lstCivilians[0].Health = 100;
        SceneEnv.PlayerHealth = 0;
        Tick();
        Call("CheckPlayerHealthAndCivilians");
        // The player's death ends the game as well.
        Assert.Equal(("You Died!", true), (SceneEnv.LevelForceEndingString, SceneEnv.IsGameOver));
    }

    [Fact]
    public void ContinuedOutbreakTakesItsOwnLevelAndRocketLauncher()
    {
        LoadAll();
        SceneEnv.CurrentGameModeNumber = 3;
        SceneEnv.IsOutbreakModeContinuing = true;
        // The saved level, launcher and rocket count for mode 3 are restored into the live state.
        SceneEnv.ContLevelRemeber[3] = 5;
        SceneEnv.ContRocketLauncherPurchased[3] = true;
        SceneEnv.ContRocketLauncherRockets[3] = 7;
        Call("FixTheGameMode");
        Assert.Equal((5, true, 7), (SceneEnv.currentLevel, SceneEnv.lstShoppingItems[4].IsBought, SceneEnv.NoOfMissilesPresent));
    }

    [Fact]
    public void ShopSellsHealthAmmoBombsAndTheRocketLauncherAtTheirPricesAndCaps()
    {
        LoadAll();
        Assert.Equal(5, SceneEnv.lstShoppingItems.Count);
        // Worked prices: 2160 - 50 = 2110 for health, which is capped at 100 from 95. The second
        // health buy at full health is refused with no charge.
        SceneEnv.BloodSplatterCount = 2160;
        SceneEnv.PlayerHealth = 95;
        Buy(0); // health: 50, up to 100
        Assert.Equal((100f, 2110), (SceneEnv.PlayerHealth, SceneEnv.BloodSplatterCount));
        Buy(0);
        Assert.Equal((2110, "some_change"), (SceneEnv.BloodSplatterCount, LastSound));

        SceneEnv.pistolGun.totalBullets = 2990;
        // 2990 + 25 is capped at 3000, and 2110 - 50 = 2060.
        Buy(1); // 25 bullets: 50, up to 3000
        Assert.Equal((3000, 2060), (SceneEnv.pistolGun.totalBullets, SceneEnv.BloodSplatterCount));

        SceneEnv.NoOfWhackBobsPresent = 49;
        Buy(2); // a bomb: 100, up to 50
        Buy(2);
        // 49 becomes 50 for 100 (2060 - 100 = 1960); the second buy is refused at the cap of 50.
        Assert.Equal((50, 1960), (SceneEnv.NoOfWhackBobsPresent, SceneEnv.BloodSplatterCount));

        Buy(4); // rocket launcher: 2000
        // 1960 is short of the launcher's 2000, so nothing is bought.
        Assert.Equal((false, "some_change"), (SceneEnv.lstShoppingItems[4].IsBought, LastSound));
        SceneEnv.BloodSplatterCount = 2100;
        int missiles = SceneEnv.NoOfMissilesPresent;
        Buy(4);
        Buy(4); // then a missile: 100
        // 2100 - 2000 for the launcher, then 100 for one missile, leaves 0.
        Assert.Equal((true, missiles + 1, 0), (SceneEnv.lstShoppingItems[4].IsBought, SceneEnv.NoOfMissilesPresent, SceneEnv.BloodSplatterCount));
    }

    // A on the shop's item page
    void Buy(int item)
    {
        // selectedIndex is the shop item under the cursor that Shopping acts on.
        Set("selectedIndex", item);
        Press(Buttons.A);
        Call("Shopping");
    }

    [Fact]
    public void TrialExpiresPastLevelThreeBackToTheMenu()
    {
        LoadAll();
        Set("gameState", GamePlayState.MainGame);
        Set("gameSubState", GameMainGameSubState.InGame);
        SceneEnv.IsGameModeSelected = true;
        SceneEnv.currentLevel = 4;
        game.RunOneFrame();
        // A trial past level 3 sends the game back to the menu with the level and mode selection
        // reset.
        Assert.Equal((GamePlayState.Menu, 0, false), (State, SceneEnv.currentLevel, SceneEnv.IsGameModeSelected));
    }

    // A level of the mode given begun once the assets are loaded (as any play after the first): LevelStart loads its
    // textures and Draw resets the level, then Draw places the player; the teaching and countdown over, a pad on player one
    void Play(int mode)
    {
        LoadAll();
        SceneEnv.CurrentGameModeNumber = mode;
        // These flags skip the script scene, the asset loading and the start splash.
        SceneEnv.IsGameModeSelected = SceneEnv.LevelScriptSceneDone = SceneEnv.IsLoadingVariousAssetsDone = SceneEnv.GameStartSplashScreen = true;
        Set("gameState", GamePlayState.MainGame);
        // The first frame draws LevelStart, which loads the textures and resets the level; the
        // second, in InGame, places the player.
        game.RunOneFrame();
        Set("gameSubState", GameMainGameSubState.InGame);
        game.RunOneFrame();
        SceneEnv.IsTeachingToPlayerDone = SceneEnv.Is123GoDone = true;
        pad = new Pad();
    }

    // Frames of play with the pad held so, each a 60th of a second after the last (the dispatcher frees finished sounds as Game's loop does)
    void Frames(int count, Buttons buttons = 0, float leftX = 0, float leftY = 0, float rightX = 0, float rightY = 0)
    {
        // The hold stays set for every frame of this call and is replaced on the next call.
        pad.Hold(buttons, leftX, leftY, rightX, rightY);
        for (int i = 0; i < count; i++)
        {
            Tick();
            // Without this, finished sounds would not be freed while the tests call the game
            // directly.
            FrameworkDispatcher.Update();
            Call("UpdatePerGameSubStates", Engine.globalUpdateTime);
        }
    }

    [Fact]
    public void TheFirstLevelOfASessionStartsWithTheLoadedEnemiesHiddenAndTheRopeMenOnTheBuilding()
    {
        SceneEnv.IsGameModeSelected = true; // Raid
        Set("gameState", GamePlayState.MainGame);
        game.RunOneFrame(); // LevelStart's Draw sets the level's parameters before anything is loaded
        Set("gameSubState", GameMainGameSubState.InGame);
        SceneEnv.LevelScriptSceneDone = true;
        while (!SceneEnv.IsLoadingVariousAssetsDone) // the loader's stages, one a second as Draw runs them
        {
            // Whole seconds of game time, so each Draw runs the next loader stage.
            Tick(1);
            Call("Draw", Engine.globalUpdateTime);
        }
        // Once loading is done, no paratrooper is visible yet.
        Assert.DoesNotContain(SceneEnv.lstHeliZMans, z => z.heliZ.body.Visibility != ObjectVisibility.None);

        SceneEnv.IsTeachingToPlayerDone = SceneEnv.Is123GoDone = true;
        pad = new Pad();
        // One second of play brings the rope-men out.
        Frames(60);
        Assert.Contains(SceneEnv.lstSlidingZombs, z => z.slidingZ.body.Visibility != ObjectVisibility.None);
        // A rope-man that is shown has been placed away from the origin.
        Assert.DoesNotContain(SceneEnv.lstSlidingZombs, z => z.slidingZ.body.Visibility != ObjectVisibility.None && z.slidingZ.position == Vector3.Zero);
        Assert.DoesNotContain(SceneEnv.lstRoofZombs, z => float.IsNaN(z.roofZBullet.position.X));
    }

    [Fact]
    public void LeftStickOrbitsTheTowerAndClimbsIt()
    {
        Play(0);
        Frames(1, leftX: 1);
        float angle = Get<float>("cameraRotAngle"), y = Engine.playerPosition.Y;
        Frames(60, leftX: 1);
        // Full left stick turns the orbit by 0.0035 rad a frame: 60 frames give 0.21.
        Assert.Equal(angle - 60 * 0.0035f, Get<float>("cameraRotAngle"), 3);
        // The orbit keeps the player 400 units from the tower's axis on the ground plane.
        Assert.Equal(400, new Vector2(Engine.playerPosition.X, Engine.playerPosition.Z).Length(), 1);
        Frames(30, leftY: 1);
        // Full stick up climbs 0.75 a frame: 30 frames give 22.5.
        Assert.Equal(y + 30 * 0.75f, Engine.playerPosition.Y, 2);
    }

    [Fact]
    public void RightStickTurnsAndTiltsTheAimAndInvertYTurnsTheTilt()
    {
        Play(0);
        Frames(10, rightX: 1, rightY: 1);
        Assert.NotEqual(0, Engine.playerRotation.Y);
        // The tilt grows by 0.008 a frame: 10 frames give 0.08.
        Assert.Equal(10 * 0.008f, Engine.aimRotation.X, 3);
        // half way right, then as long half way left, turns back to where it was
        float yaw = Engine.playerRotation.Y;
        Frames(10, rightX: 0.6f);
        Frames(10, rightX: -0.6f);
        Assert.Equal(yaw, Engine.playerRotation.Y, 4);
        Engine.InvertY = true;
        Frames(100, rightY: 1);
        // After 100 frames the inverted tilt sits at -0.4, which it does not go past.
        Assert.Equal(-0.4f, Engine.aimRotation.X);
    }

    [Fact]
    public void RightShoulderZoomsInToTheHighestZoomLeftOutAndZoomSwapSwapsThem()
    {
        Play(0);
        Frames(100, Buttons.RightShoulder);
        // 100 frames of zooming reach the highest zoom and stay there.
        Assert.Equal(Camera.HighestZoom, Camera.FOV);
        Frames(1, Buttons.LeftShoulder);
        Assert.Equal(Camera.HighestZoom + 0.5f, Camera.FOV);
        SceneEnv.IsZoomSwapOn = true;
        Frames(10, Buttons.RightShoulder);
        // With swap on, the right shoulder zooms out by 0.5 a frame: 0.5 + 10 × 0.5 = 5.5 above
        // the highest zoom.
        Assert.Equal(Camera.HighestZoom + 5.5f, Camera.FOV);
    }

    [Fact]
    public void TriggerFiresTheGunAndOnceBoughtTheDPadTakesTheBazookaWhoseTriggerFiresRockets()
    {
        Play(0);
        int bullets = SceneEnv.pistolGun.totalBullets;
        Frames(2, Buttons.RightTrigger | Buttons.DPadRight); // the next frame fires what a frame's trigger asked for
        // Two trigger frames spend 3 bullets; DPadRight doesn't bring out the bazooka before it is
        // bought.
        Assert.Equal((bullets - 3, false), (SceneEnv.pistolGun.totalBullets, SceneEnv.IsHavingBazooka));
        SceneEnv.lstShoppingItems[4].IsBought = true;
        int missiles = SceneEnv.NoOfMissilesPresent = 5;
        // A frame with everything released comes between holds, so the next hold starts from all
        // up.
        Frames(1);
        Frames(1, Buttons.DPadLeft);
        Assert.Equal((true, "change_weapon"), (SceneEnv.IsHavingBazooka, LastSound));
        Frames(1);
        Frames(2, Buttons.RightTrigger);
        Assert.Equal((missiles - 1, bullets - 3), (SceneEnv.NoOfMissilesPresent, SceneEnv.pistolGun.totalBullets));
        Assert.Same(Get<object>("baseBallBatModel"), SceneEnv.baseBallBat.gun.body.Model);
    }

    [Fact]
    public void XYAndBThrowAnElectricAFreezeAndAGreaseBomb()
    {
        Play(0);
        SceneEnv.NoOfElectricBobsPresent = SceneEnv.NoOfWhackBobsPresent = SceneEnv.NoOfGreaseBobsPresent = 5;
        Frames(2, Buttons.X | Buttons.Y | Buttons.B);
        // One press of each button throws one of each bomb: 5 becomes 4.
        Assert.Equal((4, 4, 4), (SceneEnv.NoOfElectricBobsPresent, SceneEnv.NoOfWhackBobsPresent, SceneEnv.NoOfGreaseBobsPresent));
        // facing the tower: the electric and freeze bombs burst on it, the grease bomb flies on
        Assert.Equal((true, true, 1), (SceneEnv.IsElectricBobCollWithPlane, SceneEnv.IsWhackBobCollWithPlane, SceneEnv.lstGreaseBobBullets.Count(b => b.IsActive)));
        // one flying at the top floor's back-left corner bursts on its box
        Bullet bomb = SceneEnv.lstElectricBobBullets.First(b => !b.IsActive);
        bomb.IsActive = true;
        // Starts at the top floor's back-left corner and flies toward +Z.
        bomb.bulletRay = new Ray(new Vector3(-60, 500, -300), Vector3.Backward);
        Assert.Equal((true, 22), (SceneEnv.CheckCollWithBuildingBoxesSetElectricBob(), SceneEnv.TestboundBoxNumber));
    }

    [Theory]
    [InlineData(0, "roof gunmen, rope-men")] // Raid
    [InlineData(1, "paratroopers, runners, barrels")] // Seize
    [InlineData(2, "helicopters")] // Assault
    [InlineData(3, "roof gunmen, rope-men, paratroopers, runners")] // Outbreak
    public void TheModesEnemiesComeDuringPlayAndParatroopersLandAsRunners(int mode, string enemies)
    {
        Play(mode);
        var kinds = new (string name, Func<bool> shown)[]
        {
            ("roof gunmen", () => SceneEnv.lstRoofZombs.Any(z => z.roofZ.body.Visibility != ObjectVisibility.None)),
            ("rope-men", () => SceneEnv.lstSlidingZombs.Any(z => z.slidingZ.body.Visibility != ObjectVisibility.None)),
            ("paratroopers", () => SceneEnv.lstHeliZMans.Any(z => z.heliZ.body.Visibility != ObjectVisibility.None)),
            ("runners", () => SceneEnv.lstRunZombies.Any(z => z.state == RunZombieState.Walk && z.body.AnimationSceneObject.Visibility != ObjectVisibility.None)),
            ("helicopters", () => SceneEnv.lstHelis.Any(h => h.IsAlive)),
            ("barrels", () => SceneEnv.lstHeliBarrels.Any(b => b.Barrel.body.Visibility != ObjectVisibility.None)),
        };
        bool[] seen = new bool[kinds.Length];
        // Visibility is sampled once a second for a minute, and a kind counts if it is ever seen.
        for (int second = 0; second < 60; second++) // the slowest paratrooper lands in about 40 s
        {
            SceneEnv.PlayerHealth = 100; // kept alive
            Frames(60);
            for (int k = 0; k < kinds.Length; k++)
                seen[k] |= kinds[k].shown();
        }
        // Names join in the order the kinds are listed, so the expected string lists exactly the
        // mode's kinds in that order.
        Assert.Equal(enemies, string.Join(", ", kinds.Where((k, i) => seen[i]).Select(k => k.name)));
    }

    [Fact]
    public void HudDrawsHealthMoneyAmmoMilitantsAParatrooperWarningAndAKillsScore()
    {
        Play(3);
        SceneEnv.lstRoofZombs.First(z => z.roofZ.body.Visibility != ObjectVisibility.None).IsHurt = true; // shot: it falls for 2 s
        // Up to 60 bursts of half a second, so 30 s of play, until the paratrooper warning comes
        // on.
        for (int i = 0; i < 60 && !SceneEnv.IsHeliZManCloseBy; i++)
        {
            SceneEnv.PlayerHealth = 100;
            Frames(30);
        }
        float scale = SceneEnv.showScoreScale;
        game.RunOneFrame(); // Update, then Draw with the HUD
        Assert.True(SceneEnv.IsHeliZManCloseBy);
        // Drawing the HUD scores the shot gunman at 50 and grows the score's scale by 0.1.
        Assert.Equal(("50", scale + 0.1f), (SceneEnv.scoreString, SceneEnv.showScoreScale));
        // Each HUD string is built from the value it shows; 2000 is the bullets left.
        Assert.Equal((SceneEnv.PlayerHealth.ToString(), SceneEnv.BloodSplatterCount.ToString(), "2000"), (SceneEnv.StringPlayerHealth, SceneEnv.StringBloodSplatterCount, SceneEnv.StringNoOfBulletsLeft));
        Assert.Equal(SceneEnv.GetGunMenFloorNumber().ToString(), SceneEnv.StringCVLFLoorNumber);
    }
}
