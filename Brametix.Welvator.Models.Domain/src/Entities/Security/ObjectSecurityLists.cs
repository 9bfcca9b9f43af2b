/*
 * Groups ObjectSecurityListValues entries under an optional object ID, and can build that group
 * from an ObjectSecurityListsViewModel by converting each of its key lists in turn.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.ViewModels.Security;

namespace Brametix.Welvator.Models.Domain.Entities.Security
{
    [Serializable]
    public class ObjectSecurityLists
    {
        private List<ObjectSecurityListValues> _valueLists;
        private int? _objectID = null;

        public ObjectSecurityLists()
        {
        }

        /// <summary>
        /// Adds through the ValueLists getter, which creates the empty list first; a null keyLists
        /// collection makes the foreach throw.
        /// </summary>
        public ObjectSecurityLists(ObjectSecurityListsViewModel viewModel)
        {
            ObjectID = viewModel.objectID;
            ObjectSecurityListValues values;
            foreach (ObjectSecurityListValuesViewModel keyList in viewModel.keyLists)
            {
                values = new ObjectSecurityListValues(keyList);
                ValueLists.Add(values);
            }
        }

        public int? ObjectID
        {
            get { return _objectID; }
            set { _objectID = value; }
        }

        /// <summary>
        /// The getter swaps a null field for a new empty list, so it never returns null, even after
        /// null has been assigned.
        /// </summary>
        public List<ObjectSecurityListValues> ValueLists
        {
            get
            {
                if (_valueLists == null)
                {
                    _valueLists = new List<ObjectSecurityListValues>();
                }
                return _valueLists;
            }
            set
            {
                _valueLists = value;
            }
        }
    }
}
