/*
 * Supplies the lists a demand curve screen starts from: pools and process models as string
 * key/value pairs, and a summary of each existing demand curve with its pool and process model
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning
{
    [Serializable]
    [DataContract]
    public class DemandCurvesInitialViewModel
    {

        /// <summary>
        /// Lists of pairs keep their order and allow repeated keys, unlike a dictionary; no
        /// constructor is declared, so all three lists are null until assigned.
        /// </summary>
        private List<KeyValuePair<string, string>> _pools;
        private List<KeyValuePair<string, string>> _processModels;
        private List<DemandCurveView> _demandCurves;

        [DataMember]
        public List<KeyValuePair<string, string>> Pools
        {
            get { return _pools; }
            set { _pools = value; }
        }

        [DataMember]
        public List<KeyValuePair<string, string>> ProcessModels
        {
            get { return _processModels; }
            set { _processModels = value; }
        }

        [DataMember]
        public List<DemandCurveView> DemandCurves
        {
            get { return _demandCurves; }
            set { _demandCurves = value; }
        }

        /// <summary>
        /// A summary row that holds ids only; PoolID and ProcessModelID are plain ints, so unset
        /// ids read as 0 rather than null.
        /// </summary>
        public class DemandCurveView
        {
            private int _id;
            private string _name;
            private int _poolID;
            private int _processModelID;

            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public int PoolID
            {
                get { return _poolID; }
                set { _poolID = value; }
            }
            public int ProcessModelID
            {
                get { return _processModelID; }
                set { _processModelID = value; }
            }
        }
    }
}
