/*
 * Bundles everything sent for one process model activity in a single serializable object: the
 * activity, the process model tree, its class, template and workflow, plus lists of template
 * sources, categories, quick grids, functions, functional areas and matrix metric filters. It
 * holds no logic; each member is a plain get and set marked DataMember, so callers fill it and the
 * serializer copies each member as it stands.
 */
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Categories;
using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Welvator.Models.Domain.Entities.Process;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Welvator.Models.Domain.Entities.QuickGrids;
using Brametix.Welvator.Models.Domain.Entities.Templates;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ProcessModels
{
    [DataContract, Serializable]
    public class PMActivityViewModel : EntityBase
    {
        #region Constructor

        /// <summary>
        /// Creates no lists, so every list property is null until assigned, and code reading them
        /// must check for null first.
        /// </summary>
        public PMActivityViewModel()
            : base()
        {
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Nothing here ties Activity to Tree; keeping the activity consistent with the model it
        /// came from is up to whoever fills this object.
        /// </summary>
        private PMActivity _activity;

        /// <summary>
        /// Property for the Activity entity
        /// </summary>
        [DataMember]
        public PMActivity Activity
        {
            get { return _activity; }
            set { _activity = value; }
        }

        /// <summary>
        /// Holds the whole ProcessModel rather than just the activity's place in it, so serializing
        /// this object sends the full model.
        /// </summary>
        private ProcessModel _tree;

        [DataMember]
        public ProcessModel Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }

        [DataMember]
        public Class Class { get; set; }

        [DataMember]
        public List<TemplateLink> TemplateSources { get; set; }

        private List<Category> _categories;

        [DataMember]
        public List<Category> Categories
        {
            get { return _categories; }
            set { _categories = value; }
        }

        private Template _template;

        [DataMember]
        public Template Template
        {
            get { return _template; }
            set { _template = value; }
        }

        private List<QuickGrid> _quickGrids;

        [DataMember]
        public List<QuickGrid> QuickGrids
        {
            get { return _quickGrids; }
            set { _quickGrids = value; }
        }

        private List<Function> _functions;

        [DataMember]
        public List<Function> Functions
        {
            get { return _functions; }
            set { _functions = value; }
        }

        private List<FunctionalArea> _functionalAreas;

        [DataMember]
        public List<FunctionalArea> FunctionalAreas
        {
            get { return _functionalAreas; }
            set { _functionalAreas = value; }
        }

        private Workflow _workflow;

        [DataMember]
        public Workflow Workflow
        {
            get { return _workflow; }
            set { _workflow = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, not a copy, so adding or removing items
        /// through it changes this model directly.
        /// </summary>
        private List<PMMatrixMetricFilterView> _matrixMetricFilters;

        [DataMember]
        public List<PMMatrixMetricFilterView> MatrixMetricFilters
        {
            get { return _matrixMetricFilters; }
            set { _matrixMetricFilters = value; }
        }

        #endregion
    }
}
