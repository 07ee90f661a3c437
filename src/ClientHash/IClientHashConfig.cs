namespace Elrolor.Client.Communication.ClientHash
{
    /// <summary>
    /// The client hash config.
    /// </summary>
    public interface IClientHashConfig
    {
        /// <summary>
        /// The is url protected by client hash.
        /// </summary>
        /// <param name="localPath">
        /// Local URL path
        ///  </param>
        /// <returns>
        /// is path protected or not protected
        /// </returns>
        bool IsUrlProtectedByClientHash(string localPath);
    }
}
