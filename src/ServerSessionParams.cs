namespace Elrolor.Client.Communication
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// запрос сессии
    /// </summary>
    public class ServerSessionParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerSessionParams"/> class.
        /// </summary>
        /// <param name="queryName">название запроса</param>
        /// <param name="columns">колонки (null - все)</param>
        internal ServerSessionParams(string queryName, List<DataColumn> columns)
        {
            this.QueryName = queryName;
            this.Columns = columns;
        }

        /// <summary>
        /// Gets the query name
        /// </summary>
        public string QueryName { get; private set; }

        /// <summary>
        /// Gets the columns asked for (null: all)
        /// </summary>
        public List<DataColumn> Columns { get; private set; }
    }
}
