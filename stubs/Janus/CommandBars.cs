// Stand-in for the Janus Windows Forms controls: Janus.Windows.UI.CommandBars, backed by a ToolStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
    public enum CommandStyle
    {
        ToolbarButtonText
    }

    public enum CommandType
    {
        Command,
        Separator
    }

    public enum TextAlign
    {
        Right
    }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(UICommand objCommand)
        {
            Command = objCommand;
        }

        public UICommand Command { get; private set; }
    }

    public class UICommand
    {
        public UICommand(string strKey)
        {
            Key = strKey;
        }

        public string Key { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string ToolTipText { get; set; }
        public Shortcut Shortcut { get; set; }
        public CommandType CommandType { get; set; }
        public CommandStyle CommandStyle { get; set; }
    }

    public class EditContextMenu
    {
        /// <summary>
        /// Both arguments are ignored here, so the control keeps its own context menu; in Janus the
        /// call switches the control to the Janus edit menu or back.
        /// </summary>
        public void SetUseJanusEditMenu(Control objControl, bool blnUse)
        {
        }
    }

    public class UICommandManager : Component, ISupportInitialize
    {
        private ContainerControl _objContainerControl;

        public UICommandManager(IContainer objContainer)
        {
            objContainer.Add(this);
            CommandBars = new List<UICommandBar>();
            Commands = new List<UICommand>();
            EditContextMenu = new EditContextMenu();
        }

        public event CommandEventHandler CommandClick;

        public List<UICommandBar> CommandBars { get; private set; }
        public List<UICommand> Commands { get; private set; }
        public EditContextMenu EditContextMenu { get; private set; }
        public UIRebar TopRebar { get; set; }
        public UIRebar BottomRebar { get; set; }
        public UIRebar LeftRebar { get; set; }
        public UIRebar RightRebar { get; set; }
        public Guid Id { get; set; }
        public DropDownAnimation MenuAnimation { get; set; }
        public InheritableBoolean ShowAddRemoveButton { get; set; }
        public InheritableBoolean ShowCustomizeButton { get; set; }

        /// <summary>
        /// On a form, a command's Shortcut pressed anywhere on the form raises CommandClick.
        /// </summary>
        public ContainerControl ContainerControl
        {
            get { return _objContainerControl; }
            set
            {
                _objContainerControl = value;
                var objForm = value as Form;
                if (objForm != null)
                {
                    objForm.KeyPreview = true;
                    objForm.KeyDown += Form_KeyDown;
                }
            }
        }

        internal void OnCommandClick(UICommand objCommand)
        {
            if (CommandClick != null)
                CommandClick(this, new CommandEventArgs(objCommand));
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            foreach (var objCommand in Commands)
                if (objCommand.Shortcut != Shortcut.None && (Keys)objCommand.Shortcut == e.KeyData)
                {
                    e.Handled = true;
                    OnCommandClick(objCommand);
                }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// The stub never places the bars of CommandBars on this panel, whereas a Janus rebar lays out
    /// its command bars along its edge.
    /// </summary>
    public class UIRebar : Panel, ISupportInitialize
    {
        public UIRebar()
        {
            CommandBars = new List<UICommandBar>();
            FormatStyle = new FormatStyle();
        }

        public List<UICommandBar> CommandBars { get; private set; }
        public UICommandManager CommandManager { get; set; }
        public FormatStyle FormatStyle { get; private set; }
        public VisualStyle VisualStyle { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class UICommandBar : ToolStrip, ISupportInitialize
    {
        public UICommandBar()
        {
            Commands = new List<UICommand>();
            FormatStyle = new FormatStyle();
        }

        public List<UICommand> Commands { get; private set; }
        public UICommandManager CommandManager { get; set; }
        public FormatStyle FormatStyle { get; private set; }
        public string Key { get; set; }
        public int RowIndex { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public CommandStyle CommandsStyle { get; set; }
        public TextAlign TextAlign { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public InheritableBoolean AllowClose { get; set; }
        public InheritableBoolean AllowCustomize { get; set; }
        public InheritableBoolean LockCommandBar { get; set; }
        public InheritableBoolean ShowAddRemoveButton { get; set; }
        public InheritableBoolean ShowCustomizeButton { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>
        /// Shows the bar's entries once the designer has set them up; an entry takes its text from
        /// the manager's command with the same key, and a click raises that command.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            foreach (var objEntry in Commands)
            {
                if (objEntry.CommandType == CommandType.Separator)
                {
                    Items.Add(new ToolStripSeparator());
                    continue;
                }

                var objCommand = CommandManager.Commands.Find(objItem => objItem.Key == objEntry.Key);
                var objButton = new ToolStripButton(objCommand.Text);
                objButton.Name = objCommand.Key;
                objButton.ToolTipText = objCommand.ToolTipText;
                objButton.Click += delegate { CommandManager.OnCommandClick(objCommand); };
                Items.Add(objButton);
            }
        }
    }
}
