namespace Brametix.Welvator.Models.Domain.ViewModels.Security
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Entities;

    /// <summary>
    /// List of All security lists
    /// </summary>
    [Serializable]
    [DataContract]
    public class SecurityListsViewModel : EntityBase
    {
        #region Fields

        /// <summary>
        /// Null until assigned. Callers must check before enumerating.
        /// </summary>
        private List<SecurityListViewModel> _securitylist;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityListsViewModel" /> class.
        /// </summary>
        public SecurityListsViewModel()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the list of All Security Lists 
        /// </summary>
        [DataMember]
        public List<SecurityListViewModel> SecurityLists
        {
            get
            {
                return this._securitylist;
            }

            set
            {
                this._securitylist = value;
            }
        }

        #endregion
    }
}
