/*
 * Serializable carrier for a functional area tree, a list of users and one permission flag, with
 * no behavior beyond getting and setting them.
 */
using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Welvator.Models.Domain.Entities.Users;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.Functions
{
    [DataContract, Serializable]
    public class FunctionViewModel
    {
        #region Constructor

        /// <summary>
        /// Starts both lists empty so callers can add to them without a null check; DataContract
        /// deserialization skips constructors, so after a round trip the lists hold only what the
        /// payload carried.
        /// </summary>
        public FunctionViewModel()
        {
            _tree = new List<FunctionalArea>();
            _users = new List<User>();
        }

        #endregion

        #region Data Members

        private bool _requestorCanUpdateFunctionUsers;

        [DataMember]
        public bool RequestorCanUpdateFunctionUsers
        {
            get { return _requestorCanUpdateFunctionUsers; }
            set { _requestorCanUpdateFunctionUsers = value; }
        }

        private List<FunctionalArea> _tree;

        [DataMember]
        public List<FunctionalArea> Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }

        private List<User> _users;

        [DataMember]
        public List<User> Users
        {
            get { return _users; }
            set { _users = value; }
        }

        #endregion
    }
}
