namespace Elrolor.Client.Communication.ClientHash.Obtainers
{
    using System.Security.Principal;

    /// <summary>
    /// Get user name (from user principal)
    /// </summary>
    public sealed class UserObtainer : IHardwareParamObtainer<string>, IHardwareParamObtainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserObtainer"/> class.
        /// </summary>
        /// <param name="name">
        /// name
        ///  </param>
        public UserObtainer(string name="User name")
        {
            this.Name = name;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public object Value
        {
            get
            {
                // The identity is disposed once this block ends, and only the SID text is returned
                // out of it.
                using (var identity = WindowsIdentity.GetCurrent())
                {
                    // Placeholders keep the hash computable when there is no identity or no user
                    // SID.
                    if (identity == null)
                    {
                        return "<no identity>";
                    }

                    if (identity.User == null)
                    {
                        return "<no user>";
                    }

                    // The SID string is used, not the account name, so renaming the account leaves
                    // the hash unchanged.
                    return identity.User.Value;
                }
            }
        }

        /// <summary>
        /// Gets the value as string.
        /// </summary>
        /// <value>
        /// The value as string.
        /// </value>
        public string ValueAsString
        {
            get
            {
                object tmp = this.Value;
                return (tmp == null) ? string.Empty : tmp.ToString();
            }
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        string IHardwareParamObtainer<string>.Value
        {
            get
            {
                return this.ValueAsString;
            }
        }
    }
}
