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
        /// <summary>In the BIM host: the connection with the data of a member it joins (written on the member).</summary>
        connection = 2,
        /// <summary>In the BIM host: the connection with its own data (written on the connection element).</summary>
        universal = 3,
        /// <summary>In the BIM host: read from a member, the connection with the member's data.</summary>
        element = 4,
    }
}
