/*
 * Wraps a set of resource pools with an untyped PoolData payload for serialization; both
 * properties pass straight through to private fields with no checks.
 */
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning
{
    [Serializable]
    [DataContract]
    public class ResourcePoolsViewModel : EntityBase 
    {
        private IEnumerable<Pool> _resourcePools;
        private object _poolData;
        [DataMember]
        public IEnumerable<Pool> ResourcePools
        {
            get { return this._resourcePools; }
            set { this._resourcePools = value; }
        }

        /// <summary>
        /// Typed as object, so DataContractSerializer must know the runtime type to read it back.
        /// </summary>
        [DataMember]
        public object PoolData
        {
            get { return this._poolData; }
            set { this._poolData = value; }
        }
    }
}
