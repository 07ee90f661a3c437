// Stand-in for the maker's business-model assembly (Elrolor.Busines.Model): no value of it is used.
namespace Elrolor.Busines.Model
{
    public enum RequestFrequency
    {
    }
}
