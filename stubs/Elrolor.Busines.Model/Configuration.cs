// Stand-in for Elrolor.Busines.Model.Configuration of the maker's business-model assembly.
namespace Elrolor.Busines.Model.Configuration
{
    /// <summary>
    /// Where one service of Elrolor7 is reached.
    /// </summary>
    public class EndpointAddress
    {
        public string Name { get; set; }

        public string Address { get; set; }
    }
}
