namespace Elrolor.Client.Communication.ClientHash
{
    /// <summary>
    /// The HardwareParamObtainer interface.
    /// </summary>
    /// <typeparam name="T">
    /// parameter type
    /// </typeparam>
    public interface IHardwareParamObtainer<out T>
    {
        /// <summary>
        /// Gets the value.
        /// </summary>
        T Value { get; }
    }
}
