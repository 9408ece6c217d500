// Stand-in for the Janus Windows Forms controls: Janus.Windows.ExplorerBar, a column of group titles and
// their items as links.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.ExplorerBar
{
    public enum VisualStyle
    {
        Office2007
    }

    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(ExplorerBarItem objItem)
        {
            Item = objItem;
        }

        public ExplorerBarItem Item { get; private set; }
    }

    public class ExplorerBarItem : LinkLabel
    {
        public ExplorerBarItem()
        {
            AutoSize = true;
            FormatStyle = new FormatStyle();
        }

        public string Key { get; set; }
        public FormatStyle FormatStyle { get; private set; }
    }

    /// <summary>
    /// A group here is a plain label that never collapses, unlike Janus, where clicking a group's
    /// header shows or hides its items.
    /// </summary>
    public class ExplorerBarGroup : Label
    {
        public ExplorerBarGroup()
        {
            AutoSize = true;
            Items = new List<ExplorerBarItem>();
        }

        public string Key { get; set; }
        public List<ExplorerBarItem> Items { get; private set; }
    }

    public class ExplorerBar : FlowLayoutPanel, ISupportInitialize
    {
        public ExplorerBar()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            Groups = new List<ExplorerBarGroup>();
        }

        public event ItemEventHandler ItemClick;

        public List<ExplorerBarGroup> Groups { get; private set; }
        public VisualStyle VisualStyle { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>
        /// Shows each group's title and items once the designer has set them up; a click on an
        /// item raises ItemClick with it.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            foreach (var objGroup in Groups)
            {
                Controls.Add(objGroup);
                foreach (var objItem in objGroup.Items)
                {
                    Controls.Add(objItem);
                    objItem.Click += delegate
                    {
                        if (ItemClick != null)
                            ItemClick(this, new ItemEventArgs(objItem));
                    };
                }
            }
        }
    }
}
