/*
 * Carries the key/value pairs for a function drop-down used when selecting a user.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.Users
{
    [Serializable]
    [DataContract]
    public class SelectUserViewModel
    {
        private List<KeyValuePair<string, string>> _functionDropDownDataSource;

        /// <summary>
        /// Seeds an empty list so new instances return non-null; DataContractSerializer skips this
        /// constructor, and the setter accepts null.
        /// </summary>
        public SelectUserViewModel()
        {
            this._functionDropDownDataSource = new List<KeyValuePair<string, string>>();
        }

        [DataMember]
        public List<KeyValuePair<string, string>> FunctionDropDownDataSource 
        { 
            get
            {
                return this._functionDropDownDataSource;
            }
            set
            {
                this._functionDropDownDataSource = value;
            }
        }
    }
}
