/*
 * Names a template link's source and records its integer type and ID, on top of EntityBase.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    [Serializable]
    public class TemplateLink : EntityBase
    {
        public String SourceName { get; set; }

        public Int32 SourceType { get; set; }

        public Int32 SourceID { get; set; }

    }
}
