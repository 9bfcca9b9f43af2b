using System;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Projects;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Stores the results of a Recent History item.
    /// </summary>
    [DataContract]
    public class RecentHistoryItem : EntityBase
    {
        /// <summary>
        /// Gets / sets the left side text.
        /// </summary>
        [DataMember]
        public string LeftText { get; set; }

        /// <summary>
        /// Gets / sets the right side text.
        /// </summary>
        [DataMember]
        public string RightText { get; set; }

        /// <summary>
        /// Gets / sets the page key.
        /// </summary>
        [DataMember]
        public string PageKey { get; set; }

        /// <summary>
        /// Gets / sets the page Query String, it is null when go to Project detail.
        /// </summary>
        [DataMember]
        public string PageQueryString { get; set; }

        /// <summary>
        /// Gets / sets the Image Url path.
        /// </summary>
        [DataMember]
        public string ImageURL { get; set; }

        /// <summary>
        /// Gets / sets the record's URL.
        /// </summary>
        [DataMember]
        public string URL { get; set; }

        /// <summary>
        /// Sets the linked item type to set the appropriate image in the Recent Items section.
        /// </summary>
        /// <param name="itemType">The task sub type of the linked item.</param>
        /// <param name="iconSet">The application saveset to use for project icons.</param>
        public void SetImageUrl(int itemType, string iconSet)
        {
            string imageFileName = string.Empty;
            switch (itemType)
            {
                // Only projects use the icon set, which becomes a folder under IconSets; an empty
                // or null set selects the default image.
                case 1:
                    if (String.IsNullOrEmpty(iconSet))
                    {
                        imageFileName = "project.gif";
                    }
                    else
                    {
                        imageFileName = "IconSets/" + iconSet + "/project.gif";
                    }
                    break;
                // Cases 1, 4 and 5 are literals alongside TaskSubType values, so those enum
                // members must not take the values 1, 4 or 5 or the switch will fail to compile
                // with duplicate labels.
                case (int)ProjectTask.TaskSubType.Deliverable:
                    imageFileName = "deliverable.gif";
                    break;
                case (int)ProjectTask.TaskSubType.Activity:
                    imageFileName = "activity.gif";
                    break;
                case 4:
                    imageFileName = "gatedocument.gif";
                    break;
                case 5:
                    imageFileName = "resourceplanning.gif";
                    break;
            }

            // An unmatched itemType leaves the file name empty, so the URL ends at the images
            // folder.
            this.ImageURL = string.Format("Includes/Client/Images/{0}", imageFileName);
        }
    }
}
