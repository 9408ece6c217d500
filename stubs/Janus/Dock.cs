// Stand-in for the Janus Windows Forms controls: Janus.Windows.UI.Dock, a panel group shown as a TabControl
// docked on the manager's container, one tab per panel.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{
    public enum PanelGroupStyle
    {
        TabGroup
    }

    public enum PanelDockStyle
    {
        Left
    }

    public enum TabGroupStyle
    {
        Office2007
    }

    public enum PanelVisualStyle
    {
        Office2007
    }

    public class UIPanelInnerContainer : Panel
    {
    }

    public class UIPanel : TabPage
    {
        private UIPanelInnerContainer _objInnerContainer;

        public UIPanel(string strText) : base(strText)
        {
        }

        public InheritableBoolean AllowResize { get; set; }
        public InheritableBoolean AllowPanelDrag { get; set; }
        public InheritableBoolean AllowPanelDrop { get; set; }

        public UIPanelInnerContainer InnerContainer
        {
            get { return _objInnerContainer; }
            set
            {
                _objInnerContainer = value;
                value.Dock = System.Windows.Forms.DockStyle.Fill;
                Controls.Add(value);
            }
        }
    }

    public class UIPanelGroup : TabControl
    {
        public TabPageCollection Panels
        {
            get { return TabPages; }
        }

        public PanelGroupStyle GroupStyle { get; set; }
        public PanelDockStyle DockStyle { get; set; }
        public InheritableBoolean AllowResize { get; set; }
        public InheritableBoolean AllowPanelDrag { get; set; }
        public InheritableBoolean AllowPanelDrop { get; set; }
        public InheritableBoolean CloseButtonVisible { get; set; }
        /// <summary>
        /// AutoHide and AutoHideActive are only stored here and the group stays fully shown,
        /// whereas Janus collapses an auto-hidden group to a tab at the container's edge.
        /// </summary>
        public bool AutoHide { get; set; }
        public bool AutoHideActive { get; set; }
    }

    public class UIPanelGroupCollection : Collection<UIPanelGroup>
    {
        private readonly UIPanelManager _objManager;

        internal UIPanelGroupCollection(UIPanelManager objManager)
        {
            _objManager = objManager;
        }

        /// <summary>
        /// Docks an added group on the manager's container at the group's DockStyle, inside the
        /// bars already docked at the container's edges.
        /// </summary>
        protected override void InsertItem(int intIndex, UIPanelGroup objGroup)
        {
            base.InsertItem(intIndex, objGroup);
            var objControls = _objManager.ContainerControl.Controls;
            objGroup.Dock = (System.Windows.Forms.DockStyle)Enum.Parse(typeof(System.Windows.Forms.DockStyle), objGroup.DockStyle.ToString());
            objGroup.Width = 300;
            objControls.Add(objGroup);

            var intChildIndex = objControls.Count - 1;
            while (intChildIndex > 0 && objControls[intChildIndex - 1].Dock != System.Windows.Forms.DockStyle.None &&
                   objControls[intChildIndex - 1].Dock != System.Windows.Forms.DockStyle.Fill)
                intChildIndex--;
            objControls.SetChildIndex(objGroup, intChildIndex);
        }
    }

    public class TabbedMdiSettings
    {
        public PanelVisualStyle VisualStyle { get; set; }
    }

    public class DefaultPanelSettings
    {
        public bool CloseButtonVisible { get; set; }
    }

    public class UIPanelManager : Component, ISupportInitialize
    {
        public UIPanelManager(IContainer objContainer)
        {
            objContainer.Add(this);
            Panels = new UIPanelGroupCollection(this);
            TabbedMdiSettings = new TabbedMdiSettings();
            DefaultPanelSettings = new DefaultPanelSettings();
        }

        public UIPanelGroupCollection Panels { get; private set; }
        public ContainerControl ContainerControl { get; set; }
        public TabbedMdiSettings TabbedMdiSettings { get; private set; }
        public DefaultPanelSettings DefaultPanelSettings { get; private set; }
        public TabGroupStyle DefaultTabGroupStyle { get; set; }
        public bool AllowPanelDrop { get; set; }
        public bool AllowPanelResize { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
