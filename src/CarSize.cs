namespace ETC79GHz
{
    /// <summary>
    /// Values run 0 to 3 in declared order, so inserting a member shifts them.
    /// </summary>
    public enum CarSize
    {
        sedan,//轿车
        miniBus,//客车
        trunk,//货车
        bus,//公交车
    }
}
