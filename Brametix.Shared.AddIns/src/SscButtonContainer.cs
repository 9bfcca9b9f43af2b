using System;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Brametix.Shared.AddIns
{
    /// <summary>
    /// The add-in's buttons by id, shared by the ribbon, the menus and the toolbars, so a click on any of them reaches
    /// the same Click handlers.
    /// </summary>
    public static class SscButtonContainer
    {
        private static readonly Dictionary<string, SscButton> _buttons = new Dictionary<string, SscButton>();

        /// <summary>
        /// The loaded ribbon, told to refresh a button when its Enabled state changes.
        /// </summary>
        internal static IRibbonUI RibbonUI { get; set; }

        /// <summary>
        /// Returns the button of that id, made on first use.
        /// </summary>
        public static SscButton GetButton(string id)
        {
            SscButton button;
            if (!_buttons.TryGetValue(id, out button))
            {
                button = new SscButton(id);
                _buttons.Add(id, button);
            }

            return button;
        }

        public static void Clear()
        {
            _buttons.Clear();
        }
    }

    public sealed class SscButton
    {
        private readonly List<CommandBarControl> _controls = new List<CommandBarControl>();
        private bool _enabled = true;

        internal SscButton(string id)
        {
            Id = id;
        }

        public event EventHandler Click;

        public string Id { get; private set; }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;

                // The menu and toolbar controls follow the button; the ribbon asks again through GetEnabled.
                _controls.ForEach(c => c.Enabled = value);
                if (SscButtonContainer.RibbonUI != null)
                {
                    SscButtonContainer.RibbonUI.InvalidateControl(Id);
                }
            }
        }

        internal void Attach(CommandBarControl control)
        {
            control.Enabled = _enabled;
            _controls.Add(control);
        }

        internal void Detach(CommandBarControl control)
        {
            _controls.Remove(control);
        }

        internal void PerformClick()
        {
            EventHandler handler = Click;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
