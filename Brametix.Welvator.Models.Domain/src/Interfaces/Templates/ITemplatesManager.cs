/*
 * Declares the MSD contract for templates, with the same five template members as ITemplatesDal
 * and ITemplatesService. It adds a parameterless permission check for adding templates.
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
    /// Defines the API for the TemplatesManager MSD.
    /// </summary>
    public interface ITemplatesManager : IMsd
    {
        /// <summary>
        /// Returns void, so a caller gets no ID back from the add.
        /// </summary>
        void AddTemplate(Template template);
        void DeleteTemplate(Int32 templateID);
        Template GetTemplate(Int32 id);
        /// <summary>
        /// Batch read by an ID collection.
        /// </summary>
        IEnumerable<Template> GetTemplates(IEnumerable<int> ids);
        IEnumerable<DomainTableEntry> GetTemplateTypes();
        /// <summary>
        /// Takes no arguments, so the answer can only come from state the implementation holds, not
        /// from anything the caller passes.
        /// </summary>
        bool RequestorCanAdd();
    }
}
