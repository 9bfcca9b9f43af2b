/*
 * A template record carried over data contracts: ID, category, name, description, file name,
 * process model link, template type, and created and updated times. CreatedBy and UpdatedBy have
 * no DataMember attribute, so the data contract serializer leaves them out and they come back null
 * after a round trip.
 */
using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Categories;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.Entities.Templates
{
    /// <summary>
    ///   Item templates define which custom data fields are associated with Projects,
    ///   Deliverables, and Activities.
    /// </summary>
    [DataContract]
    public class Template : EntityBase
    {
        /// <summary>
        /// Sets only ID; every other property keeps its default until assigned.
        /// </summary>
        public Template(int templateID)
        {
            ID = templateID;
        }

        /// <summary>
        /// Chains to the ID constructor with an ID of zero.
        /// </summary>
        public Template()
            : this(0)
        {
        }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public Category Category { get; set; }

        [DataMember]
        public DateTime CreatedOn { get; set; }

        public User CreatedBy { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public bool IsExistingTemplate { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int ProcessModelID { get; set; }

        [DataMember, Obsolete]
        public string ProcessModelSystemName { get; set; }

        [DataMember]
        public TemplateType TemplateType { get; set; }

        [DataMember]
        public DateTime UpdatedOn { get; set; }

        public User UpdatedBy { get; set; }
    }
}
