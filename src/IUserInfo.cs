namespace Elrolor.Client.Communication
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The UserInfo interface.
    /// </summary>
    public interface IUserInfo : ICloneable, IXmlSerializable
    {
        #region Properties

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        [XmlElement("user")]
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the psw
        /// </summary>
        [XmlElement("psw")]
        string Psw { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Is user valid?
        /// </summary>
        bool IsValid();

        #endregion
    }
}
