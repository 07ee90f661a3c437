/*
 * Two item kinds: Tab has value 0 and Tree has value 1.
 */
namespace Elrolor.Client.Communication.WebDS
{
    using System.CodeDom.Compiler;
    using System.Web.Services;

    public enum InfoItemType
    {
        Tab,
        
        Tree,
    }
}
