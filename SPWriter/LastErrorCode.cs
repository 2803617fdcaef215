namespace SPWriter
{
    /// <summary>
    /// The writer's last error: set when the connection check fails, read before every destination call.
    /// </summary>
    internal enum LastErrorCode
    {
        /// <summary>
        /// Other is the enum's zero value, so an unset field reads Other.
        /// </summary>
        Other,
        NetConnectionDisconnected,
        NetworkNotAvaliable
    }
}
