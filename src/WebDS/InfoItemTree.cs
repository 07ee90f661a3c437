/*
 * Data classes for a tree of titled items. Each item has text, an action, a type, a hidden flag
 * and child items, and the root has a caption and search text.
 */
#region usings

using System;
using System.Collections.Generic;

#endregion

namespace Elrolor.Client.Communication.WebDS
{
    public class InfoItem
    {
        public string Text { get; set; }
        public string Action { get; set; }
        public InfoItemType Type { get; set; }
        public bool IsHidden { get; set; }
        /// <summary>
        /// Not initialized, so an item without children may hold null here rather than an empty
        /// list.
        /// </summary>
        public List<InfoItem> Items { get; set; }

        public InfoItem()
        {
            // New items default to the Tab type.
            Type = InfoItemType.Tab;
        }
    }

    public class InfoItemTree
    {
        public string Caption { get; set; }
        public string EmitentSearchInfo { get; set; }
        public List<InfoItem> Items { get; set; }
    }
}
