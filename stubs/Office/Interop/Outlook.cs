// Stand-in for the Microsoft.Office.Interop.Outlook primary interop assembly: only the members 004 (File, Mail) calls,
// as plain managed interfaces. ApplicationClass is creatable (004's Mail does "new ApplicationClass()"); it is a plain
// stand-in whose mail items live in memory and are written as MIME files (see StandIn.Office.OutlookMailItem).
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using StandIn.Office;

namespace Microsoft.Office.Interop.Outlook
{
    public interface _Application
    {
        Inspector ActiveInspector();

        object CreateItem(OlItemType ItemType);
    }

    public interface Application : _Application
    {
    }

    public interface Inspector
    {
        object CurrentItem { get; }
    }

    public interface MailItem
    {
        string Subject { get; set; }

        OlBodyFormat BodyFormat { get; set; }

        string HTMLBody { get; set; }

        Attachments Attachments { get; }

        void Display(object Modal);

        void SaveAs(string Path, [Optional] object Type);
    }

    public interface Attachments : IEnumerable
    {
        Attachment Add(object Source, object Type, object Position, object DisplayName);
    }

    public interface Attachment
    {
        string FileName { get; }
    }

    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlBodyFormat
    {
        olFormatPlain = 1,
        olFormatHTML = 2
    }

    /// <summary>
    /// Stand-in Outlook application. Created items are kept in memory; a displayed item becomes the active inspector's
    /// current item, and every displayed item is listed in <see cref="DisplayedItems"/> (shared by all instances, as the
    /// one Outlook process is).
    /// </summary>
    public class ApplicationClass : Application
    {
        private static readonly List<OutlookMailItem> _displayedItems = new List<OutlookMailItem>();

        private InspectorStandIn _activeInspector;

        public static IList<OutlookMailItem> DisplayedItems
        {
            get
            {
                lock (_displayedItems)
                {
                    return _displayedItems.ToArray();
                }
            }
        }

        public virtual Inspector ActiveInspector()
        {
            return _activeInspector;
        }

        public virtual object CreateItem(OlItemType ItemType)
        {
            return new OutlookMailItem(this);
        }

        internal void OnDisplay(OutlookMailItem item)
        {
            _activeInspector = new InspectorStandIn(item);
            lock (_displayedItems)
            {
                _displayedItems.Add(item);
            }
        }

        private sealed class InspectorStandIn : Inspector
        {
            public InspectorStandIn(object item)
            {
                CurrentItem = item;
            }

            public object CurrentItem { get; private set; }
        }
    }
}
