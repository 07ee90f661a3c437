/*
 * Carries a loaded DataTable and says whether it holds a snapshot or a trades history.
 */
using System;
using System.Data;

namespace Elrolor.Client.Communication.WebDS
{
    public sealed class LoadCompleteEventArgs : EventArgs
    {
        public DataTable ResultTable { get; set; }

        public HistoryType ResultType { get; set; }

        public enum HistoryType
        {
            Snapshot,
            Trades,
        }
    }

    
}
