/*
 * Bit flags pairing a show and an edit permission for seven project areas. Show bits run 0x01 to
 * 0x40, and each edit bit is its show bit shifted left seven, so PROJECT_HOME_SHOW 0x04 pairs with
 * PROJECT_HOME_EDIT 0x200.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    ///   Contains Page Keys and Permission flags to identify metric sections.
    /// </summary>
    [Flags]
    public enum PageKeys
    {
        // Show Permissions
        PROJECT_CREATE_SHOW = 0x00000001,
        PROJECT_DETAILS_SHOW = 0x00000002,
        PROJECT_HOME_SHOW = 0x00000004,
        PROJECT_METRICS_SHOW = 0x00000008,
        /// <summary>
        /// Written with nine hex digits, but the value is 0x10, sixteen.
        /// </summary>
        PROJECT_STATUSREPORT_SHOW = 0x000000010,
        PROJECT_PORTFOLIO_SHOW = 0x00000020,
        PROJECT_MOBILE_SHOW = 0x00000040,
       	
        // Edit Permissions	
        PROJECT_CREATE_EDIT = 0x00000080,
        PROJECT_DETAILS_EDIT = 0x00000100,
        PROJECT_HOME_EDIT = 0x00000200,
        PROJECT_METRICS_EDIT = 0x00000400,
        PROJECT_STATUSREPORT_EDIT = 0x00000800,
        PROJECT_PORTFOLIO_EDIT = 0x00001000,
        PROJECT_MOBILE_EDIT = 0x00002000
    }
}
