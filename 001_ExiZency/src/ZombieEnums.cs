namespace QualeNix
{
    // Side of the tower; the level tables store it as a number, so the values are fixed (0..8)
    public enum ZombieSide
    {
        South,
        East,
        North,
        West,
        SouthEast,
        NorthEast,
        NorthWest,
        SouthWest,
        RoofTop
    }

    // The same sides, as WalkZombie names them
    public enum WalkZombieSide
    {
        South,
        East,
        North,
        West,
        SouthEast,
        NorthEast,
        NorthWest,
        SouthWest
    }

    public enum WalkZombieState
    {
        None,
        Walk,
        Attack,
        Crawl,
        Freeze,
        DeathShake,
        Slide,
        DeathSlide,
        Dead
    }

    public enum RunZombieState
    {
        None,
        Walk
    }
}
