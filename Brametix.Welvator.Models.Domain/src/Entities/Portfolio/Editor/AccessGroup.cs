using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// Represents a model for access groups
    /// </summary>
    [Serializable]
    public class AccessGroup
    {
        #region Properties

        /// <summary>
        /// Gets or sets the id of the access group
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the access group
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the level of the access group
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// Gets or sets flag to indicate whether group can be managed
        /// </summary>
        public bool CanManage { get; set; }
        #endregion
    }
}
