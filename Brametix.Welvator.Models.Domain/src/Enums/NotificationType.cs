using System;

namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// Each member's summary reads as source, item and event, then the delivery channel. Stage
    /// Report members go to Outlook and Interactive members go by email. Numbers are explicit and
    /// have gaps at 26, 35, 47, 49, 54 and 55. Keep every existing value fixed and add new members
    /// above 124 rather than filling a gap. Most events appear twice, once per channel, under
    /// different numbers. The SR prefix marks Stage Report and the IN prefix marks Interactive.
    /// Some pairs break the naming pattern. INDDC (23) and INDC (50) both describe an Interactive
    /// Deliverable Complete email. The INWF and SRWF members from 95 upward repeat the workflow
    /// approval events of 27 to 34 and 60 to 67 under shorter summaries. Any lookup by name or by
    /// number must treat each of these as a separate member.
    /// </summary>
    public enum NotificationType
    {
        ///<summary>Stage Report - Task Assignment - Modify Attribute - Outlook</summary>
        SRPTMA = 1,

        ///<summary>Stage Report - Task Assignment - Modify Resource - Outlook</summary>
        SRPTMR = 2,

        ///<summary>Stage Report - Deliverable Review - General Mgr - Outlook</summary>
        SRDRFGM = 3,

        ///<summary>Stage Report - Deliverable Lock - Outlook</summary>
        SRDL = 4,

        ///<summary>Stage Report - Deliverable Task Update - Outlook</summary>
        SRDT = 5,

        ///<summary>Stage Report - Project Task - Outlook</summary>
        SRPT = 6,

        ///<summary>Stage Report - Project Complete - Outlook</summary>
        SRPC = 7,

        ///<summary>Stage Report - Project Task - Low Confidence - Outlook</summary>
        SRPTLC = 8,

        ///<summary>Stage Report - Project Stage Review Confidence - Outlook</summary>
        SRPSRC = 9,

        ///<summary>Stage Report - Gate Kept Confidence - Outlook</summary>
        SRGKC = 10,

        ///<summary>Stage Report - Gate Decision - Outlook</summary>
        SRGD = 11,

        ///<summary>Stage Report - Gate Confidence - Outlook</summary>
        SRGC = 12,

        ///<summary>Stage Report - Deliverable Added - Outlook</summary>
        SRDADD = 13,

        ///<summary>Stage Report - Deliverable Complete - Outlook</summary>
        SRDC = 14,

        ///<summary>Interactive - Task Assignment - Modify Attribute - Email</summary>
        INPTMA = 15,

        ///<summary>Interactive - Task Assignment - Modify Resource - Email</summary>
        INPTMR = 16,

        ///<summary>Interactive - Deliverable Review - General Mgr - Email</summary>
        INDRFGM = 17,

        ///<summary>Interactive - Deliverable Lock - Email</summary>
        INDL = 18,

        ///<summary>Interactive - Deliverable Task Update - Email</summary>
        INDT = 19,

        ///<summary>Interactive - Project Task - Email</summary>
        INPT = 20,

        ///<summary>Interactive - Deliverable Added - Email</summary>
        INDADD = 21,

        ///<summary>Stage Report - Non-complete Hold - Outlook</summary>
        SRNCH = 22,

        ///<summary>Interactive - Deliverable Complete - Email</summary>
        INDDC = 23,

        ///<summary>Interactive - Invite Alumni - Email</summary>
        INIA = 24,

        ///<summary>Interactive - Generic Dynamic - Email</summary>
        INGDI = 25,

        ///<summary>Interactive - Workflow - Approval - Pending - Email</summary>
        INWFAP = 27,

        ///<summary>Interactive - Workflow - Approval - Approved - Email</summary>
        INWFAA = 28,

        ///<summary>Interactive - Workflow - Approval - Rejected - Email</summary>
        INWFAR = 29,

        ///<summary>Interactive - Workflow - Approval - Delivered - Email</summary>
        INWFAD = 30,

        ///<summary>Interactive - Workflow - Approval - Cancelled - Email</summary>
        INWFAC = 31,

        ///<summary>Interactive - Workflow - Acknowledgement - Self/Individual - Email</summary>
        INWFASA = 32,

        ///<summary>Interactive - Workflow - Acknowledgement - Role - Email</summary>
        INWFASR = 33,

        ///<summary>Interactive - Workflow - Acknowledgement - Last Step Complete - Email</summary>
        INWFAL = 34,

        ///<summary>Interactive - Deliverable - Other Complete - Email</summary>
        INDOC = 36,

        ///<summary>Interactive - Activity - Other Complete - Email</summary>
        INAOC = 37,

        ///<summary>Interactive - Activity - Deliverable Complete - Email</summary>
        INADC = 38,

        ///<summary>Stage Report - Activity Added - Outlook</summary>
        SRAADD = 39,

        ///<summary>Interactive - Activity Added - Email</summary>
        INAADD = 40,

        ///<summary>Stage Report - Activity Locked - Outlook</summary>
        SRAL = 41,

        ///<summary>Interactive - Activity Locked - Email</summary>
        INAL = 42,

        ///<summary>Stage Report - Activity Updated - Outlook</summary>
        SRAT = 43,

        ///<summary>Interactive - Activity Updated - Email</summary>
        INAT = 44,

        ///<summary>Stage Report - Activity Complete - Outlook</summary>
        SRAC = 45,

        ///<summary>Interactive - Project Demand Structure - Email</summary>
        INPDS = 46,

        ///<summary>Interactive - Project Demand - Modify Attribute - Email</summary>
        INPDMA = 48,

        ///<summary>Interactive - Deliverable Complete - Email</summary>
        INDC = 50,

        ///<summary>Interactive - Activity Complete - Email</summary>
        INAC = 51,

        ///<summary>Stage Report - Deliverable - Other Complete - Outlook</summary>
        SRDOC = 52,

        ///<summary>Stage Report - Deliverable - Deliverable Complete - Outlook</summary>
        SRDDC = 53,

        ///<summary>Stage Report - Activity - Other Complete - Outlook</summary>
        SRAOC = 56,

        ///<summary>Stage Report - Activity - Deliverable Complete - Outlook</summary>
        SRADC = 57,

        ///<summary>Stage Report - Project Demand Structure - Outlook</summary>
        SRPDS = 58,

        ///<summary>Stage Report - Project Demand - Modify Attribute - Outlook</summary>
        SRPDMA = 59,

        ///<summary>Stage Report - Workflow - Approval - Pending - Outlook</summary>
        SRWFAP = 60,

        ///<summary>Stage Report - Workflow - Approval - Approved - Outlook</summary>
        SRWFAA = 61,

        ///<summary>Stage Report - Workflow - Approval - Rejected - Outlook</summary>
        SRWFAR = 62,

        ///<summary>Stage Report - Workflow - Approval - Delivered - Outlook</summary>
        SRWFAD = 63,

        ///<summary>Stage Report - Workflow - Approval - Cancelled - Outlook</summary>
        SRWFAC = 64,

        ///<summary>Stage Report - Workflow - Acknowledgement - Self/Individual - Outlook</summary>
        SRWFASA = 65,

        ///<summary>Stage Report - Workflow - Acknowledgement - Role - Outlook</summary>
        SRWFASR = 66,

        ///<summary>Stage Report - Workflow - Acknowledgement - Last Step Complete - Outlook</summary>
        SRWFAL = 67,

        ///<summary>Interactive - Project Complete - Email</summary>
        INPC = 68,

        ///<summary>Interactive - Project Stage Review Confidence - Email</summary>
        INPSRC = 69,

        ///<summary>Interactive - Project Task - Low Confidence - Email</summary>
        INPTLC = 70,

        ///<summary>Interactive - Gate Decision - Email</summary>
        INGD = 71,

        ///<summary>Interactive - Gate Confidence - Email</summary>
        INGC = 72,

        ///<summary>Interactive - Gate Kept Confidence - Email</summary>
        INGKC = 73,

        ///<summary>Interactive - Deliverable Review Late - Email</summary>
        INDRL = 74,

        ///<summary>Stage Report - Assignment - Modify Attribute - Outlook</summary>
        SRAPT = 75,

        ///<summary>Interactive - Assignment - Modify Attribute - Email</summary>
        INAPT = 76,

        ///<summary>Stage Report - Assignment - Modify Resource - Outlook</summary>
        SRAPSRC = 77,

        ///<summary>Interactive - Assignment - Modify Resource - Email</summary>
        INAPSRC = 78,

        ///<summary>Interactive - Gate - Other Complete - Email</summary>
        INGOC = 79,

        ///<summary>Stage Report - Gate - Other Complete - Outlook</summary>
        SRGOC = 80,

        ///<summary>Interactive - Multi Step Process - Other Complete - Email</summary>
        INMSPTOC = 81,

        ///<summary>Stage Report - Multi Step Process - Other Complete - Outlook</summary>
        SRMSPTOC = 82,

        ///<summary>Interactive - Multi Step Process - Deliverable Complete - Email</summary>
        INMSPTDC = 83,

        ///<summary>Stage Report - Multi Step Process - Deliverable Complete - Outlook</summary>
        SRMSPTDC = 84,

        ///<summary>Interactive - Multi Step Process - Activity Added - Email</summary>
        INMSPTAD = 85,

        ///<summary>Stage Report - Multi Step Process - Activity Added - Outlook</summary>
        SRMSPTAD = 86,

        ///<summary>Interactive - Multi Step Process - Activity Locked - Email</summary>
        INMSPTL = 87,

        ///<summary>Stage Report - Multi Step Process - Activity Locked - Outlook</summary>
        SRMSPTL = 88,

        ///<summary>Interactive - Multi Step Process - Activity Task Update - Email</summary>
        INMSPTIT = 89,

        ///<summary>Stage Report - Multi Step Process - Activity Task Update - Outlook</summary>
        SRMSPTIT = 90,

        ///<summary>Interactive - Multi Step Process - Activity Complete - Email</summary>
        INMSPTC = 91,

        ///<summary>Stage Report - Multi Step Process - Activity Complete - Outlook</summary>
        SRMSPTC = 92,

        ///<summary>Interactive - Report User Profile Updated - Email</summary>
        INRPUPD = 93,

        ///<summary>Stage Report - Report User Profile Updated - Outlook</summary>
        SRRPUPD = 94,

        ///<summary>Interactive - Deliverable - Email</summary>
        INWFP = 95,

        ///<summary>Stage Report - Deliverable - Outlook</summary>
        SRWFP = 96,

        ///<summary>Interactive - Approval - Email</summary>
        INWFA = 97,

        ///<summary>Interactive - Rejected - Email</summary>
        INWFR = 98,

        ///<summary>Interactive - Delivered - Email</summary>
        INWFD = 99,

        ///<summary>Stage Report - Approval - Outlook</summary>
        SRWFA = 100,

        ///<summary>Stage Report - Rejected - Outlook</summary>
        SRWFR = 101,

        ///<summary>Stage Report - Delivered - Outlook</summary>
        SRWFD = 102,

        ///<summary>Stage Report - Cancelled - Outlook</summary>
        SRWFC = 103,

        ///<summary>Interactive - Cancelled - Email</summary>
        INWFC = 104,

        ///<summary>Stage Report - Self/Individual - Outlook</summary>
        SRWFSA = 105,

        ///<summary>Interactive - Self/Individual - Email</summary>
        INWFSA = 106,

        ///<summary>Stage Report - Role - Outlook</summary>
        SRWFSR = 107,

        ///<summary>Interactive - Role - Email</summary>
        INWFSR = 108,

        ///<summary>Stage Report - Last Step Complete - Outlook</summary>
        SRWFL = 109,

        ///<summary>Interactive - Last Step Complete - Email</summary>
        INWFL = 110,

        ///<summary>Stage Report - Deliverable Voted Complete - Outlook</summary>
        SRWFDVC = 111,

        ///<summary>Interactive - Deliverable Voted Complete - Email</summary>
        INWFDVC = 112,

        ///<summary>Stage Report - Activity Voted Complete - Outlook</summary>
        SRWFAVC = 113,

        ///<summary>Interactive - Activity Voted Complete - Email</summary>
        INWFAVC = 114,

        ///<summary>Interactive - Generic Dynamic WebAlert - Email</summary>
        INGDWA = 115,

        ///<summary>Stage Report - Generic Dynamic WebAlert - Outlook</summary>
        SRGDWA = 116,

        ///<summary>Interactive - Generic Key Assigned Stakeholder - Email</summary>
        INGKAD = 117,

        ///<summary>Stage Report - Generic Key Assigned Stakeholder - Outlook</summary>
        SRGKAD = 118,

        ///<summary>Interactive - Generic Key Before Relative Date - Email</summary>
        INGKRD = 119,

        ///<summary>Stage Report - Generic Key Before Relative Date - Outlook</summary>
        SRGKRD = 120,

        ///<summary>Interactive - Generic Assigned Item - Email</summary>
        INGAD = 121,

        ///<summary>Stage Report - Generic Assigned Item - Outlook</summary>
        SRGAD = 122,

        ///<summary>Interactive - Generic Before Relative Date - Email</summary>
        INGRD = 123,

        ///<summary>Stage Report - Generic Before Relative Date - Outlook</summary>
        SRGRD = 124
    }
}
