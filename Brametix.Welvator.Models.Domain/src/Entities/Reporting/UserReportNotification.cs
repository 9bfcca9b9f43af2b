using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.Entities.Reporting
{
    /// <summary>
    /// Notifications for watchlists and reports for a user.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserReportNotification : EntityBase
    {
        #region Properties

        /// <summary>
        /// Gets or sets the user tied to a watchlist or report.
        /// </summary>
        [DataMember]
        public User User { get; set; }

        /// <summary>
        /// Gets or sets the report notification tied to a user.
        /// </summary>
        [DataMember]
        public HtmlReport Report { get; set; }

        /// <summary>
        /// Gets or sets Monday.
        /// 0=no 1=yes
        /// </summary>
        [DataMember]
        public int Monday { get; set; }

        /// <summary>
        /// Gets or sets Tuesday.
        /// 0=no 1=yes
        /// </summary>
        [DataMember]
        public int Tuesday { get; set; }

        /// <summary>
        /// Gets or sets Wednesday.
        /// 0=no 1=yes
        /// </summary>
        [DataMember]
        public int Wednesday { get; set; }

        /// <summary>
        /// Gets or sets Thursday.
        /// 0=no 1=yes
        /// </summary>
        [DataMember]
        public int Thursday { get; set; }

        /// <summary>
        /// Gets or sets Friday.
        /// 0=no 1=yes
        /// </summary>
        [DataMember]
        public int Friday { get; set; }

        /// <summary>
        /// Gets or sets Saturday.
        /// 0=no 1=yes
        /// </summary>
        [DataMember]
        public int Saturday { get; set; }

        /// <summary>
        /// Gets or sets Sunday.
        /// 0=no 1=yes
        /// </summary>
        [DataMember]
        public int Sunday { get; set; }

        #endregion
    }
}
