// Stand-in for Office's command bars: named bars holding controls, and a button whose Execute
// raises Click as a user's click does.
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoControlType
    {
        msoControlButton = 1
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBars
    {
        private readonly Dictionary<string, CommandBar> m_bars = new Dictionary<string, CommandBar>();

        /// <summary>
        /// A bar is made the first time its name is asked for.
        /// </summary>
        public CommandBar this[object Index]
        {
            get
            {
                string _name = Index.ToString();
                if (!m_bars.ContainsKey(_name))
                {
                    m_bars.Add(_name, new CommandBar());
                }
                return m_bars[_name];
            }
        }
    }

    public class CommandBar
    {
        public CommandBarControls Controls { get; } = new CommandBarControls();
    }

    public class CommandBarControls
    {
        private readonly List<CommandBarControl> m_controls = new List<CommandBarControl>();

        public int Count
        {
            get { return m_controls.Count; }
        }

        /// <summary>
        /// One-based, as in the host.
        /// </summary>
        public CommandBarControl this[object Index]
        {
            get { return m_controls[(int)Index - 1]; }
        }

        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            CommandBarControl _control = new CommandBarButton();
            m_controls.Add(_control);
            return _control;
        }
    }

    public class CommandBarControl
    {
        public string Caption { get; set; } = "";

        public virtual void Execute()
        {
        }
    }

    public class CommandBarButton : CommandBarControl
    {
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        public override void Execute()
        {
            bool _cancelDefault = false;
            Click?.Invoke(this, ref _cancelDefault);
        }
    }
}
