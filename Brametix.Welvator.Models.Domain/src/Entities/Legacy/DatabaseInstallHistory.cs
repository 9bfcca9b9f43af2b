using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Meta data about version and history of installation. Used to capture the data based on the Welvator Version Table
    /// </summary>
    [DataContract(Namespace = "http://brametix.com/Elvabex/Services/"),]
    public class DatabaseInstallHistory : EntityBase
    {
        #region properties

        /// <summary>
        /// Name of the version
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Date of installation
        /// </summary>
        [DataMember]
        public DateTime InstallationDate { get; set; }

        /// <summary>
        /// Version of Database
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        #endregion
    }
}
