using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Elrolor.Client.Communication.WebDS.BondCalculatorService
{
    [GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void CalculateBondCompletedEventHandler(object sender, CalculateBondCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void GetBondInfoCompletedEventHandler(object sender, GetBondInfoCompletedEventArgs e);

    [System.SerializableAttribute()]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.provider.example/Elrolor7Services/BondCalculatorService")]
    public enum BondYieldCurveTypeEnum
    {
        ToMaturity = 0,

        ToOffer = 1,

        Consolidated = 2,
    }
}
