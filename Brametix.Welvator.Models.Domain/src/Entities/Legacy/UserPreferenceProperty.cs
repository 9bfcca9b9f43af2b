/*
 * Holds one named, typed preference value for data-contract serialization. The known types let the
 * serializer restore a grid-setting dictionary or a list of navigation part states inside the
 * object-typed Value. The deserialization callback then turns an array of states back into a list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    [DataContract]
    [KnownType(typeof(GridSettingDictionary))]
    [KnownType(typeof(List<SiteNavigationPartState>))]
    public class UserPreferenceProperty
    {
        /// <summary>
        /// Gets or sets the preference name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the preference type
        /// </summary>
        [DataMember]
        public UserPreferencePropertyType Type { get; set; }

        [DataMember]
        public object Value { get; set; }
        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            // Only a SiteNavigationPartStateIList value that arrived as a plain object array is
            // converted. Any other type, or a null value, is left as deserialized.
            if (Type == UserPreferencePropertyType.SiteNavigationPartStateIList && Value != null && Value.GetType().FullName == "System.Object[]")
            {
                object[] tempSNPS = (object[])Value;
                IList<SiteNavigationPartState> SNPSList = new List<SiteNavigationPartState>();
                foreach (object element in tempSNPS)
                {
                    // Each element is cast directly, so an element that is not a
                    // SiteNavigationPartState makes the cast throw.
                    SNPSList.Add((SiteNavigationPartState)element);
                }
                Value = SNPSList;
            }
        }
    }
}
