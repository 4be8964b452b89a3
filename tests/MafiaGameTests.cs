/*
 * Tests StarterGame's menu, tutorial, play, pause, level-end and shop handlers by writing pad and
 * keyboard states into the game's InputState and calling the handler by name, or by holding
 * buttons on a Pad and running whole frames. The constructor builds a new game before every test
 * and Dispose tears it down. The test clock `now` only moves forward through Later, which also
 * sets Engine.globalUpdateTime so handlers and the engine see the same frame. Helpers such as
 * Menu, Play and Shop set the game's screen and sub-state directly, so each test starts at the
 * point it checks. Both test classes share the "Game" collection, so xUnit runs them one at a time
 * over the shared statics.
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
using Zombominous;
using static Zombominous.StarterGame;
using StarterGame = Zombominous.StarterGame;
using Zombie = Zombominous.Zombie;

// MafiaGame's jobs through the game's own handlers. Each test starts the game as Program.Main does, on the
// statics of a new process, with a pad plugged in, and runs its first frame. A press goes into the game's
// InputState for the handler that reads it, or where the game reads the pad itself, into the pad.
[Collection("Game")]
public class MafiaGameTests : IDisposable
{
    readonly StarterGame game;
    readonly Pad pad;
    readonly InputState input;
    /// <summary>
    /// Starts at one second and only grows through Later, so each GameTime's total time is later
    /// than the one before.
    /// </summary>
    TimeSpan now = TimeSpan.FromSeconds(1);

    public MafiaGameTests()
    {
        // Statics are reset before the game is built, so levels, flags and counts set by an
        // earlier test cannot reach this one.
        Fresh.Statics(typeof(SceneEnv), typeof(Engine));
        // With no signed-in gamer, the start screen begins signed out; the first test checks that
        // Enter signs one in.
        Array.Clear(Gamer.SignedInGamers.Get<Array>("gamers"));
        // Restarts the sound system if an earlier disposed game shut it down, so the LastSound
        // checks have audio to play.
        World.ReviveAudio();
        Fresh.Readers();
        game = new StarterGame();
        game.RunOneFrame();
        pad = new Pad();
        // The same InputState object is fetched once and written by every Press, so handlers read
        // what the test put there.
        input = game.Get<InputState>("input");
    }

    public void Dispose()
    {
        // Puts trial mode back for the next test, because some tests switch it off.
        Guide.SimulateTrialMode = true;
        pad.Dispose();
        game.Dispose();
        Fresh.Readers();
    }

    // Pad one presses the buttons (or the keyboard the keys), all up the frame before, and the handler reads them
    void Press(string handler, params Buttons[] buttons) => Press(handler, new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, buttons));

    /// <summary>
    /// Clearing the last states makes every given button and key count as newly pressed this frame,
    /// as handlers that look for a press edge need.
    /// </summary>
    void Press(string handler, GamePadState pad, params Keys[] keys)
    {
        input.LastGamePadStates[0] = new GamePadState();
        input.CurrentGamePadStates[0] = pad;
        input.LastKeyboardState = new KeyboardState();
        input.CurrentKeyboardState = new KeyboardState(keys);
        game.Call(handler);
    }

    /// <summary>
    /// Jumps straight to the screen and item, so a test needs no navigation presses before the one
    /// it checks.
    /// </summary>
    void Menu(int screen, int item, Buttons button)
    {
        game.Set("ActiveScreenNumber", screen);
        game.Set("SelectedItemOnScreen", item);
        Press("ProcessMenuInput", button);
    }

    int Screen => game.Get<int>("ActiveScreenNumber");
    GamePlayState State => game.Get<GamePlayState>("gameState");
    GameMainGameSubState SubState => game.Get<GameMainGameSubState>("gameSubState");
    MenuScreene MenuScreen(int screen) => game.Get<MenuSystem>("MainMenuSystem").MenuScreenList[screen];
    /// <summary>
    /// Tests set this to null before a press when they need to tell a new sound from one played
    /// earlier.
    /// </summary>
    static string LastSound => Engine.GameSound.SoundName;

    /// <summary>
    /// Returns a frame of the given length ending at the new total time: from 1 s, Later(0.1) gives
    /// a total of 1.1 s with 0.1 s elapsed, while Later(0) repeats the current time with no elapsed
    /// time, as a Draw in the same frame sees.
    /// </summary>
    GameTime Later(double seconds)
    {
        now += TimeSpan.FromSeconds(seconds);
        return Engine.globalUpdateTime = new GameTime(now, TimeSpan.FromSeconds(seconds));
    }

    // One frame of the game's sub-states (play, level end, shop), a 60th of a second after the last
    void Frame(double seconds = 1 / 60.0) => game.Call("UpdatePerGameSubStates", Later(seconds));

    // Normal chosen, the loading and the tutorial over
    void Play()
    {
        // Item 0 of screen 2 is Normal. Setting InGame skips the three-second loading, the two
        // flags skip the script scene and the tutorial, and the frame that follows runs real play.
        Menu(2, 0, Buttons.A);
        game.Set("gameSubState", GameMainGameSubState.InGame);
        SceneEnv.LevelScriptSceneDone = SceneEnv.LevelTutorialDone = true;
        game.RunOneFrame();
    }

    [Fact]
    public void StartScreenEnterAsksForSignInAndOpensTheMainMenuEscapeExits()
    {
        // The game starts in the menu state on screen 0, the start screen.
        Assert.Equal((GamePlayState.Menu, 0), (State, Screen));
        // Enter comes from the keyboard, with an empty pad state beside it.
        Press("ProcessMenuInput", new GamePadState(), Keys.Enter);
        Assert.Equal(1, Screen);
        Assert.NotNull(Gamer.SignedInGamers[PlayerIndex.One]);

        // the gamer signing out before a pad is locked takes the game back to the menu
        game.Set("gameState", GamePlayState.MainGame);
        // The sender is null; only the event args, carrying the gamer from PlayerIndex.One, are
        // passed.
        game.Call("SignedInGamer_SignedOut", null, new SignedOutEventArgs(Gamer.SignedInGamers[PlayerIndex.One]));
        Assert.Equal(GamePlayState.Menu, State);

        bool exiting = false;
        game.Exiting += (sender, e) => exiting = true;
        // Back on the start screen, Escape ends the game, though Exiting is only raised by the
        // frame run afterwards.
        game.Set("ActiveScreenNumber", 0);
        Press("ProcessMenuInput", new GamePadState(), Keys.Escape);
        game.RunOneFrame();
        Assert.True(exiting);
    }

    [Fact]
    public void StartScreenALocksThePadAndPlaysAsTheGamersAvatar()
    {
        // On the start screen the game reads the pad itself, so A is held on the pad and a whole
        // frame is run.
        pad.Hold(Buttons.A);
        game.RunOneFrame();
        Assert.Equal((1, true, PlayerIndex.One), (Screen, Engine.LockGamePaddevice, Engine.gamePadDevice.PlayerIndex));
        Play();
        // After A on the start screen the avatar loads under the name "Player1"; compare the null
        // name in AvatarIsRandomWithoutAGamerAndAnimatesPerAction.
        Assert.Equal(("Player1", true), (Engine.PlayerName, game.Get<bool>("IsAvatarLoaded")));
    }

    [Fact]
    public void MainMenuWrapsWithASoundOpensPlayOptionsHowToPlayCreditsAndBGoesBack()
    {
        // Up from item 0 wraps to item 4, the last of the five items shown in trial, and plays
        // "select_2".
        Menu(1, 0, Buttons.DPadUp);
        Assert.Equal((4, "select_2"), (game.Get<int>("SelectedItemOnScreen"), LastSound));
        // Cleared so the next assertion proves the down press played its own sound; down from 4
        // wraps back to 0.
        Engine.GameSound.SoundName = null;
        Press("ProcessMenuInput", Buttons.DPadDown);
        Assert.Equal((0, "select_2"), (game.Get<int>("SelectedItemOnScreen"), LastSound));

        // Items 0 to 3 open screens 2 to 5 (item + 2). A frame runs on each screen before B takes
        // the menu back to screen 1.
        for (int item = 0; item < 4; item++)
        {
            Menu(1, item, Buttons.A);
            Assert.Equal(item + 2, Screen);
            game.RunOneFrame();
            Menu(Screen, 0, Buttons.B);
            Assert.Equal(1, Screen);
        }
        // B on the main menu goes back to the start screen and releases the locked pad.
        Menu(1, 0, Buttons.B);
        Assert.Equal((0, false), (Screen, Engine.LockGamePaddevice));
    }

    [Fact]
    public void UnlockIsOnTheMainMenuOnlyInTrial()
    {
        Assert.Equal("Unlock", MenuScreen(1).lstMenuItems[4].ItemName);
        // In trial, A on Unlock leaves the menu on screen 1.
        Menu(1, 4, Buttons.A);
        Assert.Equal((1, true), (Screen, Guide.IsTrialMode));

        Guide.SimulateTrialMode = false;
        // With trial off, one frame rebuilds the main menu with four items and no Unlock.
        game.RunOneFrame();
        Assert.Equal(new[] { "Play", "Options", "HowToPlay", "Creidts" }, MenuScreen(1).lstMenuItems.Select(i => i.ItemName));
    }

    [Fact]
    public void NormalAndExpertStartTheGame()
    {
        // Items 0 and 1 both start the game. The state is set back to Menu before each press so
        // the second choice is checked from the menu too.
        for (int item = 0; item < 2; item++)
        {
            game.Set("gameState", GamePlayState.Menu);
            Menu(2, item, Buttons.A);
            Assert.Equal((GamePlayState.MainGame, 0), (State, Screen));
        }
        // The frame after the start enters LevelStart and leaves the background song queued and
        // repeating.
        game.RunOneFrame();
        Assert.Equal(GameMainGameSubState.LevelStart, SubState);
        Assert.Same(Engine.GameSound.BackGroundSong, MediaPlayer.Queue.ActiveSong);
        Assert.True(MediaPlayer.IsRepeating);
    }

    [Fact]
    public void OptionsMusicVolumeGoesUpByATenthAndWrapsSfxVolumeStopsAtOneThenWraps()
    {
        // From 0, ten presses of item 0 bring the music volume to 1, and an eleventh wraps it to
        // 0.
        MediaPlayer.Volume = 0;
        for (int i = 0; i < 10; i++)
            Menu(3, 0, Buttons.A);
        Assert.Equal((1f, "some_change"), (MediaPlayer.Volume, LastSound));
        Menu(3, 0, Buttons.A);
        Assert.Equal(0f, MediaPlayer.Volume);

        // The effects volume stops at 1 instead of passing it (0.95 goes to 1), and the next press
        // wraps it to 0.
        Engine.GameSound.Volume = 0.95f;
        Menu(3, 1, Buttons.A);
        Assert.Equal(1f, Engine.GameSound.Volume);
        Menu(3, 1, Buttons.A);
        Assert.Equal(0f, Engine.GameSound.Volume);
    }

    [Fact]
    public void OptionsToggleVibrationAndInvertY()
    {
        // Vibration starts on and Y inversion off; items 2 and 3 toggle them, and their sub-items
        // show the new values.
        Assert.Equal((true, false), (Engine.IsVibrationOn, Engine.InvertY));
        Menu(3, 2, Buttons.A);
        Menu(3, 3, Buttons.A);
        Assert.Equal((false, true), (Engine.IsVibrationOn, Engine.InvertY));
        Assert.Equal(new[] { false, true }, MenuScreen(3).lstMenuItems.Skip(2).Select(i => i.IsSubItemOn));
        Menu(3, 2, Buttons.A);
        Assert.True(Engine.IsVibrationOn);
    }

    [Fact]
    public void LevelStartLoadsForThreeSecondsThenTheTutorialShows()
    {
        // The 3 s of loading are counted over the frames after the start: after 0.1 s more than
        // 2.9 the count is done, and one more frame shows the tutorial at slide 0, not yet done.
        Menu(2, 0, Buttons.A);
        Frame();
        Frame(2.9);
        Assert.Equal(GameMainGameSubState.LevelStart, SubState);
        Frame(0.1);
        Frame();
        Assert.Equal((GameMainGameSubState.InGame, 0, false), (SubState, SceneEnv.currentScriptSceneTexIndex, SceneEnv.LevelScriptSceneDone));
        // A whole frame is run with the tutorial showing.
        game.RunOneFrame();
    }

    [Fact]
    public void TheFrameInWhichXSkipsTheTutorialDrawsThePlay()
    {
        // Locks pad one as the start screen would, so the game's own pad reading in Update sees
        // the held X.
        Engine.LockGamePaddevice = true;
        Engine.gamePadDevice = game.Get<GamepadDevice>("gamePadDevice1");
        Menu(2, 0, Buttons.A);
        game.Set("gameSubState", GameMainGameSubState.InGame);
        game.RunOneFrame();
        // one Update then its Draw, as a frame that catches up no time runs them
        pad.Hold(Buttons.X);
        // Update uses 1/60 s and Draw uses zero elapsed time at the same moment, so both belong to
        // the same frame.
        game.Call("Update", Later(1 / 60.0));
        game.Call("Draw", Later(0));
        Assert.True(SceneEnv.LevelScriptSceneDone);
    }

    [Fact]
    public void TutorialSlidesWrapWithAAndBAndXSkips()
    {
        // Slide 4 is the last: A from it wraps to 0, B from 0 wraps to 4, and X marks both the
        // script scene and the tutorial done.
        SceneEnv.currentScriptSceneTexIndex = 4;
        Press("ProcessTutorialInput", Buttons.A);
        Assert.Equal(0, SceneEnv.currentScriptSceneTexIndex);
        Press("ProcessTutorialInput", Buttons.B);
        Assert.Equal(4, SceneEnv.currentScriptSceneTexIndex);
        Press("ProcessTutorialInput", Buttons.X);
        Assert.True(SceneEnv.LevelScriptSceneDone && SceneEnv.LevelTutorialDone);
    }

    [Fact]
    public void LeftStickMovesThePlayerAlongItsFacingInsideTheLevel()
    {
        Play();
        // Facing along -Z with the left stick full forward, a 60th of a second moves 0.25 units:
        // -449 becomes -449.25. Four more frames would give -450.25, but the position stops at
        // -450.
        Engine.playerPosition = new Vector3(0, 0, -449);
        Engine.playerRotation = Vector3.Zero;
        pad.Hold(leftY: 1);
        Frame();
        Assert.Equal((new Vector3(0, 0, -449.25f), true), (Engine.playerPosition, SceneEnv.IsAvatarMoving));
        for (int i = 0; i < 4; i++)
            Frame();
        Assert.Equal(new Vector3(0, 0, -450), Engine.playerPosition);

        // Turned a quarter turn about Y, the same stick moves the player 0.25 along -X instead.
        Engine.playerRotation = new Vector3(0, MathHelper.PiOver2, 0);
        Frame();
        Assert.Equal(-0.25f, Engine.playerPosition.X, 3);
    }

    [Fact]
    public void RightStickTurnsAndPitchesHonouringInvertY()
    {
        Play();
        Engine.playerRotation = Vector3.Zero;
        // Full right stick X turns 0.03 radians a frame. Full stick Y pitches -0.005 a frame, and
        // with InvertY two frames take -0.005 to +0.005, or +0.005 a frame.
        pad.Hold(rightX: 1);
        Frame();
        Assert.Equal(0.03f, Engine.playerRotation.Y, 4);
        pad.Hold(rightY: 1);
        Frame();
        Assert.Equal(-0.005f, Engine.playerRotation.X, 4);
        Engine.InvertY = true;
        Frame();
        Frame();
        Assert.Equal(0.005f, Engine.playerRotation.X, 4);
    }

    [Fact]
    public void DPadSwitchesBetweenBatAndTheBoughtGun()
    {
        Play();
        // Without a bought gun, right on the D-pad keeps the bat.
        Press("UpdateHeroMovement", Buttons.DPadRight);
        Assert.False(SceneEnv.IsAvatarGotGun);

        SceneEnv.lstShoppingItems[0].IsBought = true;
        // Called again with the same input: DPadRight is still the current press, and now that
        // item 0 is bought it switches to the gun with a sound.
        game.Call("UpdateHeroMovement");
        Assert.Equal((true, "change_weapon"), (SceneEnv.IsAvatarGotGun, LastSound));
        Press("UpdateHeroMovement", Buttons.DPadLeft);
        Assert.False(SceneEnv.IsAvatarGotGun);
    }

    [Fact]
    public void TriggerFiresAThreeBulletBurstThatFlies120()
    {
        Play();
        SceneEnv.IsAvatarGotGun = true;
        // One trigger press followed by one frame leaves a burst of three bullets flying and
        // clears IsGunFired.
        Press("UpdateHeroMovement", Buttons.RightTrigger);
        Frame();
        Bullet[] flying = SceneEnv.pistolGun.lstBullets.Where(b => b.IsActive).ToArray();
        Assert.Equal((3, false, "machine_gun_sound_4"), (flying.Length, SceneEnv.IsGunFired, LastSound));
        Vector3 start = flying[0].bulletBody.position;
        Frame();
        // A bullet moves 2.5 units a frame, so 120 units take 48 frames. After the 50 more frames
        // below, every bullet is inactive.
        Assert.Equal(2.5f, Vector3.Distance(start, flying[0].bulletBody.position), 3);
        for (int i = 0; i < 50; i++)
            Frame();
        Assert.DoesNotContain(SceneEnv.pistolGun.lstBullets, b => b.IsActive);
    }

    [Fact]
    public void ThePowerBarRunsUpAndDownAndTheTriggerSwingsTheBatWithItsPower()
    {
        Play();
        // 90 steps of 0.1 s sample 9 s of the bar. It reaches 100, and after first reaching it
        // falls to 0.
        float[] bar = Enumerable.Range(0, 90).Select(i => { Frame(0.1); return SceneEnv.PowerValue; }).ToArray();
        Assert.Equal((100f, 0f), (bar.Max(), bar.SkipWhile(value => value < 100).Min()));

        // Below 35 the trigger gives a normal swing. Each swing, normal or power, takes 2 off the
        // bat's overall power: 98, then 96.
        while (SceneEnv.PowerValue >= 35)
            Frame(0.1);
        Press("UpdateHeroMovement", Buttons.RightTrigger);
        Assert.Equal((true, false, 98, "bat_swing_1"), (SceneEnv.IsBatSwung, SceneEnv.IsItAPowerShot, SceneEnv.OverAllBatPower, LastSound));
        // At 50 or more the next swing is a power shot.
        while (SceneEnv.PowerValue < 50)
            Frame(0.1);
        Press("UpdateHeroMovement", Buttons.RightTrigger);
        Assert.Equal((true, 96), (SceneEnv.IsItAPowerShot, SceneEnv.OverAllBatPower));
    }

    [Fact]
    public void XOpensTheInventoryWhoseCursorWraps()
    {
        Play();
        // X toggles the inventory. The stick to the left wraps its cursor from 0 to 3, and to the
        // right from 3 back to 0, with the inventory still open.
        Press("UpdateHeroMovement", Buttons.X);
        Assert.True(SceneEnv.IsInventoryTexOn);
        pad.Hold(leftX: -1);
        Frame();
        Assert.Equal(3, SceneEnv.InventorIndexNo);
        pad.Hold(leftX: 1);
        Frame();
        Assert.Equal((0, true), (SceneEnv.InventorIndexNo, SceneEnv.IsInventoryTexOn));
        Press("UpdateHeroMovement", Buttons.X);
        Assert.False(SceneEnv.IsInventoryTexOn);
    }

    [Fact]
    public void RightShoulderFreesTheZombies()
    {
        Play();
        // The level holds exactly one zombie. Its IsFreedUp is cleared first so only the shoulder
        // press and its own Update can set it again.
        Zombie zombie = SceneEnv.lstZombies.Single();
        zombie.IsFreedUp = false;
        Press("UpdateHeroMovement", Buttons.RightShoulder);
        zombie.Update();
        Assert.True(SceneEnv.IsFreeUpZombies && zombie.IsFreedUp);
    }

    [Fact]
    public void ZombiesSpawnUntilTheLevelsCount()
    {
        // Set before Play so the level uses a target of two.
        SceneEnv.totalZombiesToBeShot = 2;
        Play();
        Zombie zombie = SceneEnv.lstZombies.Single();
        Assert.Equal((ZombieState.HangBefore, 1), (zombie.state, SceneEnv.totalZombiesGenerated));
        // Setting the one zombie to None stands in for its end. The next frame sends it again and
        // counts 2; once the count reaches the target, it stays None and hidden.
        zombie.state = ZombieState.None;
        Frame();
        Assert.Equal((ZombieState.HangBefore, 2), (zombie.state, SceneEnv.totalZombiesGenerated));
        zombie.state = ZombieState.None;
        Frame();
        Assert.Equal((ZombieState.None, 2, ObjectVisibility.None), (zombie.state, SceneEnv.totalZombiesGenerated, zombie.body.AnimationSceneObject.Visibility));
    }

    [Fact]
    public void HudFollowsASevenSecondSplash()
    {
        Play();
        // Clearing the start flag restarts the CheckTime, so the splash is timed from the Draw
        // that follows.
        game.Get<CheckTime>("levelStartCT").timeFlagStart = false;
        game.Call("Draw", Later(0));
        // At 6.9 s the splash is still on, and the flag turns true only at 7 s. The final Draw
        // runs with the HUD showing.
        game.Call("Draw", Later(6.9));
        Assert.False(SceneEnv.GameStartSplashScreen);
        game.Call("Draw", Later(0.1));
        Assert.True(SceneEnv.GameStartSplashScreen);
        game.Call("Draw", Later(0.1));
    }

    [Fact]
    public void AvatarIsRandomWithoutAGamerAndAnimatesPerAction()
    {
        // The pad is locked without the start screen, so no gamer is signed in: the name stays
        // null, yet an avatar still loads.
        Engine.LockGamePaddevice = true;
        Engine.gamePadDevice = game.Get<GamepadDevice>("gamePadDevice1");
        Play();
        Assert.Equal((null, true), (Engine.PlayerName, game.Get<bool>("IsAvatarLoaded")));
        Assert.NotNull(game.Get<object>("avatarObject"));

        Frame();
        // Standing with the bat gives BatIdle; moving with the gun gives GunRun.
        Assert.Equal(AnimationType.BatIdle, game.Get<AnimationType>("currentType"));
        SceneEnv.IsAvatarGotGun = SceneEnv.IsAvatarMoving = true;
        game.Call("UpdateAvatarAnimationsPerType");
        Assert.Equal(AnimationType.GunRun, game.Get<AnimationType>("currentType"));
    }

    [Fact]
    public void StartTheBigButtonOrAnUnpluggedPadPausesAndResumeResumes()
    {
        Play();
        // Each round shows play running on an empty pad, then pauses it with Start, then with the
        // Big Button, then, for 0, with no button and the pad unplugged. A on the pause menu
        // resumes play and music each time.
        foreach (Buttons button in new Buttons[] { Buttons.Start, Buttons.BigButton, 0 })
        {
            pad.Hold();
            Frame();
            Assert.Equal((GamePlayState.MainGame, MediaState.Playing), (State, MediaPlayer.State));
            pad.Hold(button);
            // Disposing the pad unplugs it, so in this round the disconnection causes the pause.
            if (button == 0)
                pad.Dispose();
            Frame();
            Assert.Equal((GamePlayState.PauseGame, MediaState.Paused), (State, MediaPlayer.State));
            Press("ProcessPauseMenuInput", Buttons.A);
        }
        Assert.Equal((GamePlayState.MainGame, MediaState.Playing), (State, MediaPlayer.State));
    }

    [Fact]
    public void PauseMenuShowsTheControlsUntilB()
    {
        Play();
        game.Set("gameState", GamePlayState.PauseGame);
        game.RunOneFrame();
        // Down moves to the second pause item, whose A shows the controls screen. B hides it and
        // the game stays paused.
        Press("ProcessPauseMenuInput", Buttons.DPadDown);
        Press("ProcessPauseMenuInput", Buttons.A);
        Assert.True(SceneEnv.IsControlScreenToBeDrawn);
        game.RunOneFrame();
        Press("ProcessPauseMenuInput", Buttons.B);
        Assert.Equal((false, GamePlayState.PauseGame), (SceneEnv.IsControlScreenToBeDrawn, State));
    }

    [Fact]
    public void PauseMenuBackToMenuResetsTheGame()
    {
        Play();
        SceneEnv.currentLevel = 2;
        SceneEnv.PlayerHealth = 10;
        SceneEnv.BloodSplatterCount = 900;
        SceneEnv.totalZombiesToBeShot = 20;
        SceneEnv.NoOfCiviliansDied = 2;
        SceneEnv.lstShoppingItems[0].IsBought = true;
        game.Set("gameState", GamePlayState.PauseGame);
        // Item 2 of the pause menu goes back to the menu and resets the level, health, blood,
        // target, dead civilians, the bought gun and the zombie.
        game.Set("SelectedItemOnScreen", 2);
        Press("ProcessPauseMenuInput", Buttons.A);
        Assert.Equal((GamePlayState.Menu, 1), (State, Screen));
        Assert.Equal((0, 100f, 0, 10, 0), (SceneEnv.currentLevel, SceneEnv.PlayerHealth, SceneEnv.BloodSplatterCount, SceneEnv.totalZombiesToBeShot, SceneEnv.NoOfCiviliansDied));
        Assert.Equal((false, ZombieState.None), (SceneEnv.lstShoppingItems[0].IsBought, SceneEnv.lstZombies.Single().state));
        // the next game starts its song again
        Assert.False(game.Get<bool>("gameHasControl"));
    }

    [Fact]
    public void BackQuitsThePlay()
    {
        Play();
        bool exiting = false;
        game.Exiting += (sender, e) => exiting = true;
        // Back held on the pad during play ends the game at the next frame.
        pad.Hold(Buttons.Back);
        game.RunOneFrame();
        Assert.True(exiting);
    }

    [Fact]
    public void LevelEndsWhenTheTargetIsShotThenAStartsTheNextWithFiveMoreAndXOpensTheShop()
    {
        Play();
        // Reaching the target ends the level without game over. A on the level-end screen starts
        // level 1 with a target of 15 (10 + 5) and sets the shot count back to 0.
        SceneEnv.NoofZombiesShot = SceneEnv.totalZombiesToBeShot;
        Frame();
        Assert.Equal((GameMainGameSubState.LevelEnded, false), (SubState, SceneEnv.IsGameOver));
        game.RunOneFrame();
        pad.Hold(Buttons.A);
        Frame();
        Assert.Equal((GameMainGameSubState.LevelStart, 1, 15, 0), (SubState, SceneEnv.currentLevel, SceneEnv.totalZombiesToBeShot, SceneEnv.NoofZombiesShot));

        // Back at the level end, X opens the shop with its first item selected.
        game.Set("gameSubState", GameMainGameSubState.LevelEnded);
        pad.Hold(Buttons.X);
        Frame();
        Assert.Equal((GameMainGameSubState.Shop, true), (SubState, SceneEnv.lstShoppingItems[0].IsSelected));
    }

    [Fact]
    public void LevelEndsAsGameOverWhenThePlayerDiesThenAGoesToTheMenu()
    {
        Play();
        // Health 0 ends the level as game over. A goes to menu screen 1 and sets the sub-state and
        // the game-over flag back for the next game.
        SceneEnv.PlayerHealth = 0;
        Frame();
        Assert.Equal((GameMainGameSubState.LevelEnded, true, "You Died!"), (SubState, SceneEnv.IsGameOver, SceneEnv.LevelForceEndingString));
        game.RunOneFrame();
        pad.Hold(Buttons.A);
        Frame();
        Assert.Equal((GamePlayState.Menu, 1, GameMainGameSubState.LevelStart, false), (State, Screen, SubState, SceneEnv.IsGameOver));
    }

    [Fact]
    public void LevelEndsWithEachDeadCivilianAndTheThirdIsGameOver()
    {
        Play();
        // One dead civilian ends the level without game over.
        SceneEnv.lstCivilians[0].Health = 0;
        Frame();
        Assert.Equal((GameMainGameSubState.LevelEnded, 1, false, "Lost One Civilian"), (SubState, SceneEnv.NoOfCiviliansDied, SceneEnv.IsGameOver, SceneEnv.LevelForceEndingString));

        game.Set("gameSubState", GameMainGameSubState.InGame);
        // The same civilian is still at health 0. From a count of 2 it is counted again, to 3,
        // which ends the game.
        SceneEnv.NoOfCiviliansDied = 2;
        Frame();
        Assert.Equal((3, true, "Lost One More Civilian"), (SceneEnv.NoOfCiviliansDied, SceneEnv.IsGameOver, SceneEnv.LevelForceEndingString));
    }

    // The shop as X on the level-end screen opens it, on the machine gun's slide
    void Shop(int blood)
    {
        Play();
        // The blood count is the shop's money in the tests below.
        SceneEnv.lstShoppingItems[0].IsSelected = true;
        game.Set("gameSubState", GameMainGameSubState.Shop);
        SceneEnv.BloodSplatterCount = blood;
        game.RunOneFrame();
    }

    void Buy(int slide)
    {
        // Slides are chosen by index. The sound is cleared so a beep can only come from this
        // press.
        game.Set("selectedIndex", slide);
        Engine.GameSound.SoundName = null;
        Press("Shopping", Buttons.A);
    }

    [Fact]
    public void ShopBeepsAndSellsNothingForTooLittleBlood()
    {
        // With 99 blood every slide beeps and nothing changes. Once the gun is owned, slide 0
        // sells ammo, and it still beeps and leaves 200 bullets.
        Shop(99);
        for (int slide = 0; slide < 5; slide++)
        {
            Buy(slide);
            Assert.Equal("beep_sound_1", LastSound);
        }
        Assert.Equal((99, false, 3), (SceneEnv.BloodSplatterCount, SceneEnv.lstShoppingItems[0].IsBought, SceneEnv.NoOfZombieTrapsPresent));
        SceneEnv.lstShoppingItems[0].IsBought = true;
        Buy(0);
        Assert.Equal((99, 200, "beep_sound_1"), (SceneEnv.BloodSplatterCount, SceneEnv.pistolGun.totalBullets, LastSound));
    }

    [Fact]
    public void ShopSellsTheGunThenAmmoAndCapsHealthBombsAndBatPower()
    {
        Shop(10300);
        // The first buy on slide 0 sells the gun and the second its ammo. Together they cost 5200
        // (10300 to 5100) and add 20 bullets, to 220.
        Buy(0);
        Buy(0);
        Assert.Equal((true, 5100, 220), (SceneEnv.lstShoppingItems[0].IsBought, SceneEnv.BloodSplatterCount, SceneEnv.pistolGun.totalBullets));

        // Health from 95 is capped at 100 for 100 blood. At 100 the next buy beeps and costs
        // nothing.
        SceneEnv.PlayerHealth = 95;
        Buy(1);
        Assert.Equal((100f, 5000), (SceneEnv.PlayerHealth, SceneEnv.BloodSplatterCount));
        Buy(1);
        Assert.Equal((5000, "beep_sound_1"), (SceneEnv.BloodSplatterCount, LastSound));

        // Bombs go from 8 to 9 for 100 blood, and the second buy beeps, so 9 is the most.
        SceneEnv.NoOfZombieTrapsPresent = 8;
        Buy(2);
        Buy(2);
        Assert.Equal((9, 4900, "beep_sound_1"), (SceneEnv.NoOfZombieTrapsPresent, SceneEnv.BloodSplatterCount, LastSound));

        // One buy takes bat power from 90 to 100 for 200 blood (4900 to 4700). The second beeps.
        SceneEnv.OverAllBatPower = 90;
        Buy(3);
        Buy(3);
        Assert.Equal((100, 4700, "beep_sound_1"), (SceneEnv.OverAllBatPower, SceneEnv.BloodSplatterCount, LastSound));

        // Slide 4 leaves the blood unchanged.
        Buy(4);
        Assert.Equal(4700, SceneEnv.BloodSplatterCount);
    }

    [Fact]
    public void ShopScrollsItsSlidesAndXStartsTheNextLevel()
    {
        Shop(0);
        // One frame of stick starts the scroll, and 70 frames after release let it settle on slide
        // 1 at x 0.
        pad.Hold(leftX: 1);
        Frame();
        pad.Hold();
        for (int i = 0; i < 70; i++)
            Frame();
        Assert.Equal((1, 0f), (game.Get<int>("selectedIndex"), SceneEnv.lstShoppingItems[1].position.X));

        // X leaves the shop for the next level's start.
        Press("Shopping", Buttons.X);
        Assert.Equal((GameMainGameSubState.LevelStart, 1), (SubState, SceneEnv.currentLevel));
    }

    [Fact]
    public void TrialExpiresAfterLevelTwo()
    {
        Play();
        // In trial, level 2 still plays. Level 3 sends the game to the start screen with the level
        // set back to 0, and without trial it plays on.
        SceneEnv.currentLevel = 2;
        game.RunOneFrame();
        Assert.Equal(2, SceneEnv.currentLevel);
        SceneEnv.currentLevel = 3;
        game.RunOneFrame();
        Assert.Equal((GamePlayState.Menu, 0, 0), (State, Screen, SceneEnv.currentLevel));

        Guide.SimulateTrialMode = false;
        SceneEnv.currentLevel = 3;
        game.RunOneFrame();
        Assert.Equal(3, SceneEnv.currentLevel);
    }
}
