/*
 * Returns filter results as loosely typed rows: each of the five lists holds one string-keyed
 * dictionary per row, so which keys exist is settled by whoever fills them, not by a class. The
 * nested FilterType enum names kinds of filters and items, but no member of this class uses it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning
{
    [DataContract, Serializable]
    public class ResourceEditorFilterResultsViewModel
    {
        /// <summary>
        /// Names get values 0 to 6 in declaration order, with None as 0 and the default; inserting
        /// a name mid-list changes the numbers of all later names.
        /// </summary>
        [Serializable]
        public enum FilterType
        {
            None,
            PoolFilter,
            ProjectFilter,
            Pool,
            Project,
            Resource,
            ResourceFilter
        }

        public ResourceEditorFilterResultsViewModel()
        {
            _extendedFields = new List<Dictionary<string, object>>();
            _filterMetrics = new List<Dictionary<string, object>>();
            _pools = new List<Dictionary<string, object>>();
            _projects = new List<Dictionary<string, object>>();
            _resources = new List<Dictionary<string, object>>();
        }

        /// <summary>
        /// Values are typed object, so readers must cast each entry to the type they expect.
        /// </summary>
        private List<Dictionary<string, object>> _extendedFields;
        [DataMember]
        public List<Dictionary<string, object>> ExtendedFields
        {
            get { return _extendedFields; }
            set { _extendedFields = value; }
        }

        private List<Dictionary<string, object>> _filterMetrics;
        [DataMember]
        public List<Dictionary<string, object>> FilterMetrics
        {
            get { return _filterMetrics; }
            set { _filterMetrics = value; }
        }

        private List<Dictionary<string, object>> _pools;
        [DataMember]
        public List<Dictionary<string, object>> Pools
        {
            get { return _pools; }
            set { _pools = value; }
        }

        private List<Dictionary<string, object>> _projects;
        [DataMember]
        public List<Dictionary<string, object>> Projects
        {
            get { return _projects; }
            set { _projects = value; }
        }

        private List<Dictionary<string, object>> _resources;
        [DataMember]
        public List<Dictionary<string, object>> Resources
        {
            get { return _resources; }
            set { _resources = value; }
        }
    }
}
