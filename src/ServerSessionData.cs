namespace Elrolor.Client.Communication
{
    using System.Data;

    /// <summary>
    /// данные сессии
    /// </summary>
    public class ServerSessionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerSessionData"/> class.
        /// </summary>
        /// <param name="table">строки</param>
        public ServerSessionData(DataTable table)
        {
            this.Table = table;
        }

        /// <summary>
        /// Gets the rows
        /// </summary>
        public DataTable Table { get; private set; }
    }
}
