
/*
 * Declares enumerations for character states, animation kinds, music, sound switching, game theme
 * and civilian states, with no logic of its own.
 */
namespace Zombominous
{
    #region For ZombieCop

    /// <summary>
    /// Values take their integer order from declaration, so None is zero and is the default for an
    /// unset field of this type.
    /// </summary>
    public enum ZombieState
    {
        None,
        Walk,
        Hide,
        Jump,
        OnLadder,
        Attack,
        Hang,
        HangBefore,
        BackTrack,
        LyingDead,
        HurtDown,
        HurtUp,
        Dead,
        Crawl,
        Freeze,
        DeathShake,
        Slide,
        DeathSlide
    }
    public enum AnimationType
    {
        GunIdle,
        GunRun,
        Climb,
        CraneIdle,
        CraneClimb,
        FallDown,
        JumpUP,
        JumpInBetween,
        JumpLanding,
        SwingBat,
        SwingBatRun,
        BatIdle,
        BatRun,
        HitFast
    }

    #endregion

    #region For Music

    public enum Music
    {
        Background
    }

    #endregion
    #region For Sounds

    /// <summary>
    /// On is zero, so an uninitialised SoundStatus reads as On.
    /// </summary>
    public enum SoundStatus
    {
        On,
        Off
    }

    #endregion

    #region For Adventure and Wipeout - Common
    /// <summary>
    /// None is declared last and has value 2, so the default of a GameTheme field is Adventure, not
    /// None.
    /// </summary>
    public enum GameTheme
    {
        Adventure,
        Wipeout,
        None
    }
    #endregion

    #region For Adventure

    public enum CivilianState
    {
        Idle,
        CryHelp
    }
    #endregion
}
