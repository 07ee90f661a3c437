namespace Elrolor.Client.Communication.ClientHash
{
    /// <summary>
    /// The HardwareParamObtainer interface.
    /// </summary>
    public interface IHardwareParamObtainer
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        object Value { get; }

        /// <summary>
        /// Gets the value as string.
        /// </summary>
        string ValueAsString { get; }
    }
}
