/*
 * Holds one quick grid definition: identity and names, a category, status flags, an optional
 * project, audit users and times, an uploaded script file version and the QuickGridGrid sections
 * it contains. Grids is the downward link, and each QuickGridGrid points back through its own
 * QuickGrid property. Nothing here assigns that back reference, so the code that assembles them
 * has to set both sides.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Categories;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Utilities.IDs;


namespace Brametix.Welvator.Models.Domain.Entities.QuickGrids
{
    #region QuickGrid
    [DataContract]
    [Serializable]
    public class QuickGrid : EntityBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="QuickGrid"/> class.
        /// </summary>
        public QuickGrid()
        {
            // Only Grids, the three text members and Category get values here; CreatedBy,
            // UpdatedBy and ScriptFile start null. DataContract deserialization does not run
            // constructors, so a member missing from the payload stays null even where this
            // constructor sets it.
            this.Grids = new List<QuickGridGrid>();
            this.Name = string.Empty;
            this.SystemName = string.Empty;
            this.Description = string.Empty;

            this.Category = new Category();
        }
        #endregion Constructor

        #region Properties

        [DataMember]
        public ElvabexID ID { get; set; }

        [DataMember]
        public string SystemName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Category Category { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public bool MetricsNotAssociated { get; set; }

        [DataMember]
        public bool IsProtected { get; set; }

        /// <summary>
        /// Nullable int. Null means no project is set, whereas the ID members use ElvabexID.
        /// </summary>
        [DataMember]
        public int? ProjectID { get; set; }

        [DataMember]
        public int Rank { get; set; }

        [DataMember]
        public User CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn, ScriptUploadedOn and UpdatedOn are non-nullable, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        public DocumentVersion ScriptFile { get; set; }

        [DataMember]
        public DateTime ScriptUploadedOn { get; set; }

        [DataMember]
        public User UpdatedBy { get; set; }

        [DataMember]
        public DateTime UpdatedOn { get; set; }

        [Legacy.FieldCodes.FieldCodeList]
        [DataMember]
        public List<QuickGridGrid> Grids { get; set; }

        #endregion Properties
    }
    #endregion QuickGrid
}
