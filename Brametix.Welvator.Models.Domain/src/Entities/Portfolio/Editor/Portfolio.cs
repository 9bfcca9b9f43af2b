using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// Reference to a portfolio.
    /// </summary>
    [Serializable]
    public class Portfolio
    {
        #region Fields

        /// <summary>
        /// Both members may be null, and nothing ties Name to ID, so a reference may carry only a
        /// name or only an ID.
        /// </summary>
        private int? _id;
        private string _name;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the portfolio ID.
        /// </summary>
        /// <value>
        /// The portfolio ID.
        /// </value>
        public int? ID
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Gets or sets the portfolio name.
        /// </summary>
        /// <value>
        /// The portfolio name.
        /// </value>
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        #endregion
    }
}
