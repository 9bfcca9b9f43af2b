namespace Brametix.Elvabex.Interop.Outlook2000
{
    using System;
    using System.Runtime.InteropServices;

    // Summary:
    //     Specifies an Outlook item type.
    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Brametix.Elvabex.Interop.Outlook2000.OlItemType")]
    public enum OlItemType
    {
        // Summary:
        //     An e-mail message (MailItem object).
        olMailItem = 0,
        //
        // Summary:
        //     An appointment (AppointmentItem object).
        olAppointmentItem = 1,
        //
        // Summary:
        //     A contact (ContactItem object).
        olContactItem = 2,
        //
        // Summary:
        //     A task (TaskItem object).
        olTaskItem = 3,
        //
        // Summary:
        //     A journal entry (JournalItem object).
        olJournalItem = 4,
        //
        // Summary:
        //     A note (note object).
        olNoteItem = 5,
        //
        // Summary:
        //     A post in a public folder (PostItem object).
        olPostItem = 6,
        //
        // Summary:
        //     A distribution list (DistListItem object).
        olDistributionListItem = 7
    }

    // Summary:
    //     The collection of attachment objects for the Outlook item that represents
    //     a file, linked file, OLE object, or web page.
    [Guid("0006303C-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Attachments
    {
        // Summary:
        //     Creates a new attachment in the Attachments collection.
        //
        // Parameters:
        //   Source:
        //     Required. Specifies the source of the attachment. This can be a file
        //     (represented by a String that contains the file system path) or an item
        //     (an item object that exposes url parameters or .htm address parameters) that
        //     represents the content to be rendered as an attachment.
        //
        //   Type:
        //     Optional. Specifies the attachment type. If not specified, it is assumed
        //     to be byValue. This may be one of the following OlAttachmentType constants
        //     declared by the Microsoft Outlook object library: olByValue, olByReference,
        //     olEmbeddeditem, or olOLE.
        //
        //   Position:
        //     Optional. Specifies the position of the attachment in the rich-text body
        //     of the item. The position is expressed as an index number beginning with
        //     1 (the attachment begins at the position where the attachment character,
        //     U+FFFC in Unicode, would be found when represented in ASCII text form).
        //     This is only useful for MailItem or PostItem objects whose BodyFormat property
        //     is set to olFormatRichText.
        //
        //   DisplayName:
        //     Optional. Specifies the text that is to appear on the attachment. For example,
        //     for attachments that are shortcuts, this specifies the caption for the
        //     attachment.
        //
        // Returns:
        //     An object that represents the attachment.
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x65)]
        Attachment Add([In, MarshalAs(UnmanagedType.Struct)] object Source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DisplayName);
    }

    /// <summary>
    /// Only the members used here are declared. They are called through IDispatch, so their
    /// DispId values, not their order, tie them to the mail item's dispatch table, and members
    /// can be added without renumbering.
    /// </summary>
    [Guid("00063034-0000-0000-C000-000000000046"), TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _MailItem
    {
        // Summary:
        //     Gets an Attachments collection that represents all the attachments for the
        //     Outlook item.
        //
        // Returns:
        //     Read-only.An Attachments collection. The default value is an empty Attachments
        //     collection.
        Attachments Attachments { [DispId(0xF815)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        //
        // Summary:
        //     Gets or sets the column value of the Outlook item.
        //
        // Returns:
        //     Read/write.The body text. The default value is an empty String.
        string Body { [DispId(0x9100)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x9100)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        //
        // Summary:
        //     Gets or sets the subject of the item.
        //
        // Returns:
        //     Read/write.The subject. The default value is an empty String.
        string Subject { [DispId(0x37)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x37)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        // Summary:
        //     Displays the Inspector object for the item.
        //
        // Parameters:
        //   Modal:
        //     Optional. Specifies the modality of the Inspector. The default setting
        //     is False; the inspector appears as non-modal. True, specific action must
        //     be taken before returning to the Microsoft Outlook operation in which
        //     you are working.
        [DispId(0xF0A6)]
        void Display([In, Optional, MarshalAs(UnmanagedType.Struct)] object Modal);

        /// <summary>
        /// To holds display names or addresses separated by semicolons. Assigning it replaces the
        /// whole recipient line rather than appending to it.
        /// </summary>
        string To { [DispId(0xE04)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0xE04)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
    // Summary:
    //     An attachment of an Outlook item.
    [Guid("00063007-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface Attachment
    {
    }

    // Summary:
    //     An Outlook mail message.
    [Guid("00063034-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface MailItem : _MailItem
    {
    }

    // Summary:
    //     The Outlook application object; only CreateItem is declared.
    [Guid("00063001-0000-0000-C000-000000000046"), TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Application
    {
        // Summary:
        //     Creates and returns a new Outlook item of the given type.
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x10A)]
        object CreateItem([In] OlItemType ItemType);
    }

    // Summary:
    //     The creatable Outlook application (coclass Outlook.Application).
    [Guid("00063001-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass)), ComImport]
    public interface Application : _Application
    {
    }

    [Guid("0006F03A-0000-0000-C000-000000000046"), ComImport]
    public class ApplicationClass
    {
    }
}
