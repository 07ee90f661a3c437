// Stands in for the maker's protocol library (Interfax.Elrolor.Communication): a section ready for a packet.
namespace Interfax.Elrolor.Communication
{
    /// <summary>
    /// A section ready to be put into a packet.
    /// </summary>
    public interface IDataSectionResult
    {
        /// <summary>
        /// The section as it travels: "[NAME]" then "key=value" lines.
        /// </summary>
        byte[] GetBytes();
    }
}
