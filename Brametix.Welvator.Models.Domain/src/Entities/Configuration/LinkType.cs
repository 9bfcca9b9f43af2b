using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.Models.Domain.Entities.Configuration
{
    [Serializable]
    [DataContract]
    public class LinkType : EntityBase
    {
        public LinkType()
        {
            // Both class maps start empty rather than null, so ValidateLink can read their Count.
            LeftClasses = new Dictionary<int, string>();
            RightClasses = new Dictionary<int, string>();
        }

        [DataMember]
        public int? ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string SystemName { get; set; }

        /// <summary>
        /// Not a DataMember. DataContractSerializer writes only members marked DataMember, so this,
        /// the line and colour settings and both class maps are left out.
        /// </summary>
        public DependancyType DependencyTypeId { get; set; }

        [DataMember]
        public string FromName { get; set; }

        [DataMember]
        public string ToName { get; set; }

        public int? LinkSide { get; set; }

        public string Description { get; set; }

        public int? LineColor { get; set; }

        public string Color { get; set; }

        public int? LineStyle { get; set; }

        public ArrowDirection? LineHeads { get; set; }

        [DataMember]
        public int? Rank { get; set; }

        public bool? IsActive { get; set; }

        public Dictionary<int, string> LeftClasses { get; set; }

        public Dictionary<int, string> RightClasses { get; set; }

        /// <summary>
        /// Validates the link and returns a resourcemanagerdll validation id
        /// </summary>
        /// <returns></returns>
        public int ValidateLink()
        {
            // only allow alphanumeric characters and underscores for system name.
            Regex reIsAlphaNumeric = new Regex(@"^([A-Za-z0-9_]+)$", RegexOptions.IgnoreCase);
            // Checks run in order and the first failing code is returned; 0 means valid.
            // A null SystemName or Name returns its code. FromName and ToName must be non-null,
            // because Trim throws on null.
            if (SystemName == null || !reIsAlphaNumeric.IsMatch(SystemName))
            {
                return 512; //Global_InvalidSystemName
            }
            if (Name == null || Name.Trim().Length <= 0)
            {
                return 1821; //GlobalLinkNameRequired
            }
            if (FromName.Trim().Length <= 0)
            {
                return 1914; //GlobalLinkFromNameRequired
            }
            if (ToName.Trim().Length <= 0)
            {
                return 1915; //GlobalLinkToNameRequired
            }
            if (LeftClasses.Count <= 0)
            {
                return 1916; //GlobalLinkLeftSideNotSelected
            }
            if (RightClasses.Count <= 0)
            {
                return 1917; //GlobalLinkRightSideNotSelected
            }

            // A negative rank is clamped to 0 rather than rejected. A null rank compares false and
            // stays null.
            if (Rank < 0)
            {
                Rank = 0;
            }
            //validate color
            if (LineColor < 0 || LineColor > 16777215)
            {
                // Accepted range is 0 to 16777215 (0xFFFFFF), a 24-bit colour value. Null passes,
                // because lifted comparisons with null are false.
                return 1925; //GlobalLinkLineColorInvalid
            }
            //validate line linestyle _,....,---,___
            if (LineStyle < 0 || LineStyle > 3)
            {
                // Only 0 through 3 are accepted; null passes.
                return 1926; //GlobalLinkLineStyleInvalid
            }
            //arrowdirection
            if (LineHeads < 0 || (int?)LineHeads > 3)
            {
                // The cast makes the upper bound compare as int. Enum values outside 0 to 3 are
                // rejected, and null passes.
                return 1927; //GlobalLinkArrowDirectionInvalid
            }
            return 0;
        }

        /// <summary>
        /// used to determine if this link has any underlying project links
        /// </summary>
        public bool HasProjectLinks { get; set; }

    }
}
