/*
 * Returns the result of a list query: the option strings to show and which one is selected.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Queries
{
    [Serializable]
    [DataContract]
    public class ListQueryResponse
    {
        [DataMember]
        public string SelectedValue { get; set; }

        [DataMember]
        public List<string> ListOptions { get; set; }
    }
}
