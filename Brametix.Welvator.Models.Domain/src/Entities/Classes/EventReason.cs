/*
 * Holds one event reason as a data contract, and all nine properties declared here carry
 * DataMember. The parameterless constructor passes 0 to the int constructor, so a new instance has
 * ID 0 and its string properties null.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Classes
{
    [Serializable]
    [DataContract]
    public class EventReason : EntityBase
    {
        #region CTORs
        /// <summary>
        /// public constructor that takes the eventReasonID
        /// </summary>
        /// <param name="eventReasonID"></param>
        public EventReason(int eventReasonID)
        {
            // Only ID is set here. ClassID, EventID and Rank stay 0, and IsActive and Deleted stay
            // false until they are assigned.
            ID = eventReasonID;
        }

        /// <summary>
        /// default constructor
        /// </summary>
        public EventReason() : this(0)
        {
        }

        #endregion

        #region Properties
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int ClassID { get; set; }

        [DataMember]
        public int EventID { get; set; }

        [DataMember]
        public string Reason { get; set; }

        [DataMember]
        public String ReasonCode { get; set; }

        [DataMember]
        public String ReasonName { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public int Rank { get; set; }

        [DataMember]
        public bool Deleted { get; set; }
        #endregion
    }
}
