// Stand-in for an Office host's command bars (Microsoft.Office.Core.CommandBars and its bars, popups and buttons):
// menus and toolbars held in memory, searchable with FindControl; Execute() on a control is the user's click.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Core;

namespace StandIn.Office
{
    public sealed class CommandBarsStandIn : CommandBars
    {
        private readonly List<Bar> _bars = new List<Bar>();

        /// <summary>Creates the host's built-in command bars, e.g. "Menu Bar" or "Worksheet Menu Bar".</summary>
        public CommandBarsStandIn(params string[] builtInBars)
        {
            foreach (string name in builtInBars)
            {
                _bars.Add(new Bar(this, name));
            }
        }

        public event _CommandBarsEvents_OnUpdateEventHandler OnUpdate;

        public CommandBar this[object Index]
        {
            get
            {
                Bar bar = Index is int ? _bars.ElementAtOrDefault((int)Index - 1) : _bars.FirstOrDefault(b => string.Equals(b.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
                if (bar == null)
                {
                    throw new ArgumentException("No command bar " + Index + ".");
                }

                return bar;
            }
        }

        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            // Position, MenuBar and Temporary are ignored, and a name already in use is accepted,
            // whereas Office places the bar by Position and rejects a duplicate name.
            Bar bar = new Bar(this, IsMissing(Name) ? "Custom " + (_bars.Count + 1) : (string)Name);
            _bars.Add(bar);
            return bar;
        }

        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible)
        {
            // Id is ignored, so only Type, Tag and Visible narrow the search, whereas Office also
            // matches the control's Id.
            bool visibleOnly = !IsMissing(Visible) && Convert.ToBoolean(Visible);
            return _bars.SelectMany(b => Flatten(b.Items))
                .FirstOrDefault(c => (IsMissing(Type) || c.Type == (MsoControlType)Convert.ToInt32(Type))
                    && (IsMissing(Tag) || c.Tag == (string)Tag)
                    && (!visibleOnly || c.Visible));
        }

        public IEnumerator GetEnumerator()
        {
            return _bars.ToList().GetEnumerator();
        }

        /// <summary>Raised by the host when its user interface state changes, as Office raises CommandBars.OnUpdate.</summary>
        public void RaiseOnUpdate()
        {
            _CommandBarsEvents_OnUpdateEventHandler handler = OnUpdate;
            if (handler != null)
            {
                handler();
            }
        }

        internal static bool IsMissing(object value)
        {
            return value == null || value is Missing;
        }

        private static IEnumerable<Control> Flatten(IEnumerable<Control> controls)
        {
            foreach (Control control in controls)
            {
                yield return control;
                Popup popup = control as Popup;
                if (popup != null)
                {
                    foreach (Control child in Flatten(popup.ControlList.Items))
                    {
                        yield return child;
                    }
                }
            }
        }

        private sealed class Bar : CommandBar
        {
            private readonly CommandBarsStandIn _owner;
            private readonly ControlList _controls = new ControlList();

            public Bar(CommandBarsStandIn owner, string name)
            {
                _owner = owner;
                Name = name;
                Visible = true;
            }

            public string Name { get; private set; }

            public bool Visible { get; set; }

            public CommandBarControls Controls
            {
                get { return _controls; }
            }

            public List<Control> Items
            {
                get { return _controls.Items; }
            }

            public void Delete()
            {
                // Any bar can be deleted here, built-in ones too, whereas Office refuses to delete
                // a built-in bar.
                _owner._bars.Remove(this);
            }
        }

        private sealed class ControlList : CommandBarControls
        {
            public readonly List<Control> Items = new List<Control>();

            public CommandBarControl this[object Index]
            {
                get
                {
                    Control control = Index is int ? Items.ElementAtOrDefault((int)Index - 1) : Items.FirstOrDefault(c => string.Equals(c.Caption, (string)Index, StringComparison.OrdinalIgnoreCase));
                    if (control == null)
                    {
                        throw new ArgumentException("No control " + Index + ".");
                    }

                    return control;
                }
            }

            public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
            {
                // Id, Parameter and Temporary are ignored, and any type other than a popup gives a
                // button, whereas Office builds a built-in control from Id and offers other
                // control types too.
                MsoControlType type = IsMissing(Type) ? MsoControlType.msoControlButton : (MsoControlType)Convert.ToInt32(Type);
                Control control = type == MsoControlType.msoControlPopup ? (Control)new Popup(this) : new Button(this);
                int before = IsMissing(Before) ? Items.Count + 1 : Convert.ToInt32(Before);
                Items.Insert(Math.Max(0, Math.Min(before - 1, Items.Count)), control);
                return control;
            }

            public IEnumerator GetEnumerator()
            {
                return Items.ToList().GetEnumerator();
            }
        }

        private abstract class Control : CommandBarControl
        {
            private readonly ControlList _parent;

            protected Control(ControlList parent, MsoControlType type)
            {
                _parent = parent;
                Type = type;
                Enabled = true;
                Visible = true;
            }

            public MsoControlType Type { get; private set; }

            public string Caption { get; set; }

            public bool Enabled { get; set; }

            public bool Visible { get; set; }

            public string Tag { get; set; }

            public bool BeginGroup { get; set; }

            public void Delete(object Temporary)
            {
                _parent.Items.Remove(this);
            }
        }

        private sealed class Button : Control, CommandBarButton, IExecutable
        {
            public Button(ControlList parent) : base(parent, MsoControlType.msoControlButton)
            {
            }

            public event _CommandBarButtonEvents_ClickEventHandler Click;

            public void Execute()
            {
                bool cancelDefault = false;
                _CommandBarButtonEvents_ClickEventHandler handler = Click;
                if (handler != null && Enabled)
                {
                    handler(this, ref cancelDefault);
                }
            }
        }

        private sealed class Popup : Control, CommandBarPopup
        {
            public readonly ControlList ControlList = new ControlList();

            public Popup(ControlList parent) : base(parent, MsoControlType.msoControlPopup)
            {
            }

            public CommandBarControls Controls
            {
                get { return ControlList; }
            }
        }
    }

    /// <summary>A command bar control the user can click (Office's CommandBarControl.Execute).</summary>
    public interface IExecutable
    {
        void Execute();
    }
}
