using System.Runtime.Serialization;
namespace Brametix.Welvator.Models.Domain.Entities.Templates
{
    /// <summary>
    /// The entity for the TemplateType object
    /// </summary>
    [DataContract]
    public class TemplateType :  EntityBase
    {
        /// <summary>
        /// Constructor for TemplateType
        /// </summary>
        /// <param name="templateTypeID">ID of the Template Type that we need to create</param>
        public TemplateType(int templateTypeID)
        {
            // The parameterless constructor chains here with 0, so new instances start with ID 0
            // unless given one.
            ID = templateTypeID;
        }

        /// <summary>
        /// Constructor for the TemplateType
        /// </summary>
        public TemplateType()
            : this(0)
        {

        }

        /// <summary>
        /// ID of the template type object
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// Unique name of the template type object.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Resource key of the template type.
        /// </summary>
        [DataMember]
        public string ResourceKey { get; set; }

    }
}
