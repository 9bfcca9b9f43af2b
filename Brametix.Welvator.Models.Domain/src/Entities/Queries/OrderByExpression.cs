/*
 * Holds the ORDER BY clause for the query expression set. Unlike the SELECT and WHERE expressions,
 * it does no rewriting, so ValueOut hands back ValueIn exactly.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Interfaces.Queries;

namespace Brametix.Welvator.Models.Domain.Entities.Queries
{
    public class OrderByExpression : IQueryExpression
    {
        #region Public Properties

        public void Init(IList<IQueryExpression> cCollection, string sDBALObjectName)
        {
            // A new instance has Exists false and an empty ValueIn. Init turns Exists on and
            // records the collection and object name, but positions and text are set separately.
            Exists = true;
            m_sDBALObjectName = sDBALObjectName;
            m_oExprCollection = cCollection;
        }

        public int EndPosition
        {
            get { return m_lEndPosition; }
            set { m_lEndPosition = value; }
        }

        public bool Exists
        {
            get { return m_bExists; }
            set { m_bExists = value; }
        }

        public string Name
        {
            get { return "ORDER BY"; }
        }

        public int StartPosition
        {
            get { return m_lStartPosition; }
            set { m_lStartPosition = value; }
        }

        public string ValueIn
        {
            get { return m_sValueIn; }
            set { m_sValueIn = value; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// No metric or placeholder substitution happens here, so tokens such as $Metric:...$ in an
        /// ORDER BY clause reach the output unchanged.
        /// </summary>
        public string ValueOut()
        {
            return m_sValueIn;
        }

        #endregion Public Methods

        #region Private Fields

        private const string m_sMODULE_NAME = "OrderByExpression";

        private string m_sValueIn = string.Empty;
        private IList<IQueryExpression> m_oExprCollection;
        private string m_sDBALObjectName = string.Empty;
        private int m_lEndPosition;
        private int m_lStartPosition;
        private bool m_bExists;
        #endregion Private Fields
    }
}
