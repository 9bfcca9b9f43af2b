using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    /// <summary>
    /// Represents a record to be displayed the homepage.
    /// </summary>
    public class RecentHistoryItem
    {
        /// <summary>
        /// Gets or sets the left text.  This is what appears on the left side of the item in the list.
        /// </summary>
        /// <value>The left text.</value>
        public string LeftText { get; set; }
        /// <summary>
        /// Gets or sets the right text.  This is what appears on the right side of the item in the list.
        /// </summary>
        /// <value>The right text.</value>
        public string RightText { get; set; }
        /// <summary>
        /// Gets or sets the resource key of the page that this item links to.
        /// </summary>
        /// <value>The page key.</value>
        public string PageKey { get; set; }
        /// <summary>
        /// Gets or sets the querystring that should be appended to the PageKey.
        /// </summary>
        /// <value>The page query string.</value>
        public string PageQueryString { get; set; }
        /// <summary>
        /// Gets or sets the image URL.
        /// </summary>
        /// <value>The image URL.</value>
        public string ImageURL { get; set; }
        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>The URL.</value>
        public string URL { get; set; }
        /// <summary>
        /// Gets or sets the class for the icon for the item.
        /// </summary>
        /// <value>The class.</value>
        public string IconSet { get; set; }

        /// <summary>
        /// IconType has no comment; it sits alongside the IconSet string above.
        /// </summary>
        public IconSetType IconType { get; set; }

        /// <summary>
        /// OnClick is a plain string with no processing in this class.
        /// </summary>
        public string OnClick { get; set; }

    }
}
