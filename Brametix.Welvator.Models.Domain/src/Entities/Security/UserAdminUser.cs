using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Base;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using Brametix.Global.Utilities.SqlDatabase;
using System.Linq;
using System.Text;

namespace Brametix.Welvator.Models.Domain.Entities.Security
{
    [Obsolete("This is a view model and should be moved there")]
    public class UserAdminUser
    {
        public UserAdminUser()
        {
            // All collections except ExtendedFields, Pools and APOPoolIds start empty, so callers
            // may add to them directly; those three may be null.
            APORoleIds = new List<int>();
            NotificationIds = new List<int>();
            RoleIds = new List<int>();
            FunctionIds = new List<int>();
            AccessNodes = new Dictionary<int, UserAccessGroup>();
            SecurityListValues = new Dictionary<int, List<long>>();
            SecurityProfileIds = new List<int>();
        }

        // UserId is displayed readonly and passed hidden since 0 means new user
        [EntityData("UserID", true)]
        public int UserId { get; set; }

        // Active is shown as a radio list, and should not be set when posted to this page
        [EntityData("Active", true)]
        public bool Active { get; set; }

        // User Name - set from Active Directory
        // This is the full name of the user
        [EntityData("Name", true)]
        public string UserName { get; set; }

        // UserLogonName - set from Active Directory
        // this is the user's logon (max 20 chars)
        [EntityData("UserLogin", true)]
        public string UserLogonName { get; set; }

        [EntityData("EmailAddress", true)]
        public string EmailAddress { get; set; }

        [EntityData("VirtualMeetingAddress", true)]
        public string VirtualMeetingAddress { get; set; }


        // If the UserId is 0, then we don't even check for this
        public Boolean Deleted { get; set; }

        [EntityData("CustomLink1", true)]
        public String CustomLink1 { get; set; }

        [EntityData("CustomLink1Name", true)]
        public String CustomLink1Name { get; set; }

        [EntityData("CustomLink2", true)]
        public String CustomLink2 { get; set; }

        [EntityData("CustomLink2Name", true)]
        public String CustomLink2Name { get; set; }

        [EntityData("CustomLink3", true)]
        public String CustomLink3 { get; set; }

        [EntityData("CustomLink3Name", true)]
        public String CustomLink3Name { get; set; }

        [EntityData("CustomLink4", true)]
        public String CustomLink4 { get; set; }

        [EntityData("CustomLink4Name", true)]
        public String CustomLink4Name { get; set; }

        [EntityData("CustomLink5", true)]
        public String CustomLink5 { get; set; }

        [EntityData("CustomLink5Name", true)]
        public String CustomLink5Name { get; set; }

        [EntityData("ShowConfirmations", true)]
        public bool ShowConfirmations { get; set; }

        [EntityData("Homepage", true)]
        public string Homepage { get; set; }

        [EntityData("ReportingRoleID", true)]
        public int ReportingRoleID { get; set; }

        // False if Resource can be overallocated, True otherwise.
        [EntityData("BalanceResources", true)]
        public bool BalanceResources { get; set; }

        // The default language the user prefers of the choices given on the installation
        [EntityData("LanguageID", true)]
        public int LanguageID { get; set; }

        [EntityData("CanAccessRestrictedMetrics", true)] 
        public Boolean CanAccessRestrictedMetrics { get; set; }

        /// <summary>
        /// All securitylist relations, the key is the securitylist and the list are the list values related to the user
        /// </summary>
        public Dictionary<int, List<Int64>> SecurityListValues { get; set; }

        public int? ResourcePoolId { get; set; }

        public List<int> APOPoolIds { get; set; }

        /// <summary>
        /// Joins APORoleIds with pipes, e.g. 3, 7, 9 gives "3|7|9"; an empty list gives an empty
        /// string and a null list gives null.
        /// </summary>
        public string APERoleIDPipeDelimited
        {
            get
            {
                if (APORoleIds == null)
                {
                    return null;
                }

                StringBuilder sb = new StringBuilder();

                APORoleIds.ForEach(role =>{ 
                    // A pipe goes before every id except the first, e.g. 5, 2, 5 gives "5|2|5".
                    if( sb.Length > 0)
                        sb.Append("|");

                    sb.Append(role);
                    }
                );
                return sb.ToString();
            }
        }

        public List<int> APORoleIds { get; set; }
       
        public List<int> NotificationIds { get; set; }
       
        public List<int> RoleIds { get; set; }
        
        public List<int> FunctionIds { get; set; }
        
        public List<int> SecurityProfileIds { get; set; }


        public NotificationParameters NotificationParameters { get; set; }

        public List<Pool> Pools { get; set; }

        public Dictionary<int, UserAccessGroup> AccessNodes { get; set; }

        public Dictionary<int, DataObject> ExtendedFields { get; set; }

        /// <summary>
        /// Returns false when the node is not in AccessNodes, when AccessNodes is null, or when the
        /// level is not one of those listed.
        /// </summary>
        public bool GetAccessState(int nodeId, AccessLevel level)
        {
            if (AccessNodes == null || !AccessNodes.ContainsKey(nodeId))
            {
                return false;
            }

            switch (level)
            {
                case AccessLevel.Access:
                    return AccessNodes[nodeId].CanAccess;

                case AccessLevel.ManageTeam:
                    return AccessNodes[nodeId].CanManageTeam;

                case AccessLevel.AddProject:
                    return AccessNodes[nodeId].CanCreateProjects;

                case AccessLevel.DeleteActivity:
                    return AccessNodes[nodeId].CanDeleteActivities;

                case AccessLevel.DeleteProject:
                    return AccessNodes[nodeId].CanDeleteProjects;

                case AccessLevel.ManageProcess:
                    // ManageProcess maps to CanManage, not to a flag of the same name.
                    return AccessNodes[nodeId].CanManage;

                case AccessLevel.MigrateProject:
                    return AccessNodes[nodeId].CanMigrateProjects;

                default:
                    return false;
            }
        }

        public TreeNode TreeNode
        {
            get
            {
                // A new TreeNode is built from this user on every read, so changes made to one
                // instance are not seen by the next.
                return new TreeNode(this);
            }
        }
    }
}
