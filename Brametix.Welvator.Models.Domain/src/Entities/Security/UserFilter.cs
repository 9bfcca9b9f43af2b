using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Base;

namespace Brametix.Welvator.Models.Domain.Entities.Security
{
    /// <summary>
    /// Entity used to store filter information in the session for the current user
    /// </summary>
    public class UserFilter
    {
        
        /// <summary>
        /// Maximum number of results returned by a search
        /// </summary>
        public int? MaxUserCount { get; set; }

        //
        // UserName Search Criteria
        //
        /// <summary>
        /// Indicator of whether Name search criteria is selected
        /// </summary>
        public bool UserNameSelected { get; set; }
        /// <summary>
        /// Value to search User Name field for
        /// </summary>
        public string UserNameContains { get; set; }

        //
        // UserLogonName Search Criteria
        //
        /// <summary>
        /// Indicator of whether LogonName search criteria is selected
        /// </summary>
        public bool UserLogonNameSelected { get; set; }
        /// <summary>
        /// Value to search User Logon Name field for
        /// </summary>
        public string UserLogonNameContains { get; set; } //LogonName

        //
        // UserEmail Search Criteria
        //
        /// <summary>
        /// Indicator of whether Email search criteria is selected
        /// </summary>
        public bool UserEmailSelected { get; set; }
        /// <summary>
        /// Value to search User Email field for
        /// </summary>
        public string UserEmailContains { get; set; }

        //
        // UserRoles Search Criteria
        //
        /// <summary>
        /// Indicator of whether Roles are selected
        /// </summary>
        public bool UserRolesSelected { get; set; }
        /// <summary>
        /// List of selected Roles
        /// </summary>
        public List<int> UserRoles { get; set; }

        //
        // UserFunctions Search Criteria
        //
        /// <summary>
        /// Indicator of whether Functions are selected
        /// </summary>
        public bool UserFunctionsSelected { get; set; }
        /// <summary>
        /// List of selected Functions
        /// </summary>
        public List<int> UserFunctions { get; set; }

        //
        // UserIds Search Criteria
        //

        /// <summary>
        /// Indicator of whether UserIds are selected
        /// </summary>
        public bool UserIdsSelected { get; set; }
        /// <summary>
        /// List of selected UserIds
        /// </summary>
        public List<int> UserIds { get; set; }

        //
        // Extra Info
        //

        /// <summary>
        /// List of Extend Field IDs that are displayed in results
        /// </summary>
        public List<int> SelectedExtendedFields { get; set; }
        /// <summary>
        /// list of extended fields used to store the search criteria
        /// </summary>
        public List<DataObject> ExtendedFields { get; set; }
        
        /// <summary>
        /// How the users will be grouped
        /// </summary>
        public GroupBy GroupBy { get; set; }

        /// <summary>
        /// Convert the selected roles into a | delimmited string
        /// </summary>
        /// <returns>A | delimmited string of the CounceptIDs of the selected roles</returns>
        public string GetUserRolesForDB()
        {
            // UserRoles may be null, which yields an empty string.
            return ConvertToPipeDelimitedString(UserRoles);
        }

        /// <summary>
        /// Convert the selected functions into a | delimmited string
        /// </summary>
        /// <returns>A | delimmited string of the CounceptIDs of the selected functions</returns>
        public string GetUserFunctionsForDB()
        {
            return ConvertToPipeDelimitedString(UserFunctions);
        }

        /// <summary>
        /// Convert the selected UserIds into a | delimmited string
        /// </summary>
        /// <returns>A | delimmited string of the UserIDs of the selected users</returns>
        public string GetUserIdsForDB()
        {
            return ConvertToPipeDelimitedString(UserIds);
        }

        /// <summary>
        /// Convert a list of ints to a | delimmited string
        /// </summary>
        /// <param name="list">The list to convert</param>
        /// <returns>A | delimmited string of the items in the list</returns>
        private string ConvertToPipeDelimitedString(List<int> list)
        {
            // A null list and an empty list both produce an empty string, so callers cannot tell
            // them apart.
            if (list == null)
            {
                return string.Empty;
            }

			 var sb = new System.Text.StringBuilder();
            // The count of items appended so far lets the delimiter be skipped after the last
            // item.
            var count = 0;

            //
            // Loop throug the items in the list and add them to
            // the string builder delimmited by |
            //
            list.ForEach(item =>
            {
                // Items are written in list order and duplicates are kept. With | as the
                // delimiter, [3,7,3] gives "3|7|3".
                sb.Append(item);
                count++;

                // Do not add a | if this is the last item
                if (count < list.Count)
                {
                    // The delimiter is read from settings on each iteration, not the literal |.
                    // The "|" in the doc comments assumes that configured value.
                    sb.Append(Brametix.Global.Utilities.Configuration.Settings.Web.Settings.Current["SystemDelimiter"].ToString());
                }
            });

            return sb.ToString();
        }
    }
}
