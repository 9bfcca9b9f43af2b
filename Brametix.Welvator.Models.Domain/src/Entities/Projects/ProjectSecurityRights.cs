/*
 * Lists one project's access rights as seven boolean flags plus the project ID.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
   [Serializable]
   [DataContract]
   public class ProjectSecurityRights : EntityBase
   {
      /// <summary>
      /// Sets every flag to false, the same as the bool default, so a new instance grants nothing
      /// until a flag is turned on. ProjectId stays 0.
      /// </summary>
      public ProjectSecurityRights()
      {
         Access = false;
         Delete = false;
         DeleteActivity = false;
         Manage = false;
         ManageTeam = false;
         Migrate = false;
         CreateProject = false;
      }

      public int ProjectId { get; set; }
      public bool Access { get; set; }
      public bool Delete { get; set; }
      public bool CreateProject { get; set; }
      public bool DeleteActivity { get; set; }
      public bool Manage { get; set; }
      public bool ManageTeam { get; set; }
      public bool Migrate { get; set; }
   }
}
