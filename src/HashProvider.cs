namespace LanvoBex.TPlus
{
    /// <summary>
    /// The hash provider.
    /// </summary>
    public enum HashProvider
    {
        /// <summary>
        /// Each member is a different power of two, so no two values share a bit.
        /// </summary>
        SHA1 = 1,
        MD5 = 2,
        SHA256 = 4,
        SHA384 = 8,
        SHA512 = 16
    }
}
