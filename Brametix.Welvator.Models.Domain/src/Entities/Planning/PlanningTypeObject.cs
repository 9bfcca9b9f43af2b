namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    using Brametix.Welvator.Models.Domain.Entities.Base;

    /// <summary>
    /// Describes a planning node type. A null IsCalculated means calculation was not specified,
    /// which is distinct from false.
    /// </summary>
    public class PlanningTypeObject : ModelDataObject
    {
        public bool ShowOnFront { get; set; }

        public bool IsMilestone { get; set; }

        public bool? IsCalculated { get; set; }

        /// <summary>Gets or sets planning node data type id</summary>
        /// <value>Data type identifier</value>
        public int DataTypeID { get; set; }
    }
}
