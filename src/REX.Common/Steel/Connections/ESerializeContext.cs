namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// What a connection's data writes and reads: the connection alone, or the connection with its additional
    /// parameters.
    /// </summary>
    public enum ESerializeContext
    {
        ConnectionOnly = 0,
        Medium = 1,
    }
}
