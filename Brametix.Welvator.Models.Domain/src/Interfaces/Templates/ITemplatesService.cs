/*
 * Declares the MSD service contract for templates. Beyond the shared add, delete and read members,
 * it declares a helper that combines templates with template types and one that returns Int32 user
 * IDs from a template collection.
 */
#region Using Directives

using Brametix.Welvator.Models.Domain.Entities.Generic;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Templates;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using System;
using System.Collections.Generic;

#endregion

namespace Brametix.Welvator.Models.Domain.Interfaces.Templates
{
    /// <summary>
    /// Performs templates domain model MSD operations.
    /// </summary>
    public interface ITemplatesService : IMsd
    {
        void AddTemplate(Template template);
        void DeleteTemplate(Int32 templateID);
        /// <summary>
        /// Reads a single template by Int32 ID.
        /// </summary>
        Template GetTemplate(Int32 id);
        IEnumerable<Template> GetTemplates(IEnumerable<int> ids);
        /// <summary>
        /// Returns DomainTableEntry rows, the same type MergeTemplateTypeInfo takes as its second
        /// argument.
        /// </summary>
        IEnumerable<DomainTableEntry> GetTemplateTypes();
        /// <summary>
        /// Returns void, so any merged type information can only show through the passed template
        /// objects or the implementation's state.
        /// </summary>
        void MergeTemplateTypeInfo(IEnumerable<Template> templates, IEnumerable<DomainTableEntry> templateTypes);
        /// <summary>
        /// Produces a concrete List&lt;int&gt; from any template collection, such as the result of
        /// GetTemplates.
        /// </summary>
        List<int> ExtractTemplateUserList(IEnumerable<Template> templates);
    }
}
