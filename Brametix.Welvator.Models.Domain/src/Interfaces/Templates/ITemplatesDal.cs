/*
 * Declares the data-access contract for templates, extending IDal. Single templates are added,
 * deleted or fetched by Int32 ID, batches are fetched by an ID collection, and template types come
 * back as DomainTableEntry rows.
 */
#region Using Directives

using Brametix.Welvator.Models.Domain.Entities.Generic;
using Brametix.Welvator.Models.Domain.Entities.Templates;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using System;
using System.Collections.Generic;

#endregion

namespace Brametix.Welvator.Models.Domain.Interfaces.Templates
{
    /// <summary>
    /// Performs templates domain model operations.
    /// </summary>
    public interface ITemplatesDal : IDal
    {
        /// <summary>
        /// Takes a whole Template and returns nothing, so no ID comes back from this call.
        /// </summary>
        void AddTemplate(Template template);
        void DeleteTemplate(Int32 templateID);
        Template GetTemplate(Int32 id);
        /// <summary>
        /// The batch read takes an IEnumerable of Int32 IDs.
        /// </summary>
        IEnumerable<Template> GetTemplates(IEnumerable<int> ids);
        /// <summary>
        /// Types are returned as generic DomainTableEntry objects, not a template-specific type.
        /// </summary>
        IEnumerable<DomainTableEntry> GetTemplateTypes();
    }
}
