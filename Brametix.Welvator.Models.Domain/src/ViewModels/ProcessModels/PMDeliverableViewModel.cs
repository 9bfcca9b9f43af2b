/*
 * Gathers one process model deliverable with the process model tree, its class, template and
 * workflow, and the lists of quick grids, categories, template sources, functions, functional
 * areas and matrix metric filters. Its members match PMActivityViewModel except that Deliverable
 * takes the place of Activity; the declaration order differs, but DataContract serialization sorts
 * members without an Order alphabetically, so the source order does not change the serialized
 * layout.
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
    public class PMDeliverableViewModel : EntityBase
    {
        #region Constructor

        /// <summary>
        /// Only calls the base constructor, so Deliverable, Tree and all the lists start null.
        /// </summary>
        public PMDeliverableViewModel()
            : base()
        {
        }

        #endregion

        #region Data Members

        /// <summary>
        /// The deliverable and Tree are set separately; nothing checks that the deliverable sits
        /// inside that model.
        /// </summary>
        private PMDeliverable _deliverable;

        /// <summary>
        /// Property for the Deliverable entity
        /// </summary>
        [DataMember]
        public PMDeliverable Deliverable
        {
            get { return _deliverable; }
            set { _deliverable = value; }
        }

        private ProcessModel _tree;

        [DataMember]
        public ProcessModel Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }

        [DataMember]
        public Class Class { get; set; }

        private Template _template;

        [DataMember]
        public Template Template
        {
            get { return _template; }
            set { _template = value; }
        }

        private Workflow _workflow;

        [DataMember]
        public Workflow Workflow
        {
            get { return _workflow; }
            set { _workflow = value; }
        }

        /// <summary>
        /// Each list getter hands back the stored list, so changes made through it show up in this
        /// object and in anything sharing that list.
        /// </summary>
        private List<QuickGrid> _quickGrids;

        [DataMember]
        public List<QuickGrid> QuickGrids
        {
            get { return _quickGrids; }
            set { _quickGrids = value; }
        }

        private List<Category> _categories;

        [DataMember]
        public List<Category> Categories
        {
            get { return _categories; }
            set { _categories = value; }
        }

        [DataMember]
        public List<TemplateLink> TemplateSources { get; set; }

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

        /// <summary>
        /// A null list is serialized as null rather than as an empty list, so a receiver cannot
        /// assume these members are present.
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
