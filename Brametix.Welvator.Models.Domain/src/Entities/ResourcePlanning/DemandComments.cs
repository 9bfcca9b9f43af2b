/*
 * Holds one comment on a demand: its author, creation time and text, tied to the demand through
 * DemandID.
 */
using System;

using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.Entities.ResourcePlanning
{
    [Serializable]
    public class DemandComments
    {
        public DemandComments(){}

        public int? ID { get; set; }
        /// <summary>
        /// Nullable, and nothing here sets or checks it.
        /// </summary>
        public int? DemandID { get; set; }
        public User CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string Comments { get; set; }
    }
}
