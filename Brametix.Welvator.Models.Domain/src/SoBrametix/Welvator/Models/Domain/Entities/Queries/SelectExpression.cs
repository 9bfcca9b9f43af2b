using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Brametix.Global.Utilities;
using Brametix.Global.Utilities.IDs;

using Brametix.Welvator.Models.Domain.Interfaces.Queries;

using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Custom;

using Brametix.Welvator.Models.Domain.Helpers;

namespace SoBrametix.Welvator.Models.Domain.Entities.Queries
{
    /// <summary>
    /// Parses and validates Select Expressions.  The syntax is as follows:

    /// DATA_OBJECT_SELECT OBJECT_NAME[,ATT_1=VALUE1[,ATT_2=VALUE2[…]]] {*
    /// List of SQL Select Statements
    /// *}
    /// </summary>

    public class SelectExpression : IQueryExpression
    {
        #region Fields

        const string m_sMODULE_NAME = "SelectExpression";

        string m_sValueIn = string.Empty;
        string m_sDBALObjectName = string.Empty;
        IList<IQueryExpression> m_oExprCollection;

        int m_lEndPosition;
        int m_lStartPosition;
        bool m_bExists;

        // Helps with process shared metric queries.
        private QueryParseHelper parseHelper = new QueryParseHelper();

        #endregion Fields

        #region Methods

        /// <summary>
        /// The ctor.
        /// </summary>
        public SelectExpression()
        {
        }

        /// <summary>
        /// Initializes necessary object state without explicit passing of the DBAL Object Name.
        /// </summary>
        /// <param name="cCollection">The expression collection containing this expression</param>
        /// <param name="sDBALObjectName">  Name of database abstraction layer object.</param>
        public void Init(IList<IQueryExpression> cCollection, string sDBALObjectName)
        {
            Exists = true;
            m_sDBALObjectName = sDBALObjectName;
            m_oExprCollection = cCollection;
        }

        /// <summary>
        /// Returns the transformed query.
        /// </summary>
        public string ValueOut()
        {
            string sTemp = string.Empty;
            string sQuery = string.Empty;
            int nPos = 0;

            sTemp = m_sValueIn;

            // The literal $LINKABLENAME$ is first reduced to LINKABLENAME so that both spellings
            // end up replaced by the same GUID placeholder.
            sTemp = SubstituteLinkableName(sTemp.Replace("$LINKABLENAME$", "LINKABLENAME"), false);

            #region Process Shared Metrics

            // Matches shared metric blocks such as {*Metric:Name:args*}; the prefix is
            // case-insensitive, and the match runs up to the first closing brace.
            Regex regMetric = new Regex(@"{\*Metric:\w*:[^}]*\*}", RegexOptions.IgnoreCase);
            MatchCollection metricMatches = regMetric.Matches(sTemp);

            // Each match is replaced everywhere it occurs in the text, so a repeated block is
            // substituted on its first pass and later passes find nothing left to replace.
            foreach (Match m in metricMatches)
            {
                int mLength = m.Length;

                sQuery = parseHelper.GenerateMetricSubstitutionSubQuery(m.Value, m_sDBALObjectName, false);
                // An empty result leaves the metric block in the query unchanged rather than
                // deleting it.
                if (sQuery != "")
                    sTemp = sTemp.Replace(m.Value, sQuery);
            }

            #endregion Process Shared Metrics

            return sTemp;
        }

        /// <summary>
        /// Provides a placeholder for each DBAL to substitute Linkable Name into a metric query.
        /// </summary>
        /// <param name="sSQL">The metric query.</param>
        /// <param name="bDelimiterWrapped">True if the core SQL query is delimiter wrapped.  If so, additional screening for delimiters should be included.</param>
        private string SubstituteLinkableName(string sSQL, bool bDelimiterWrapped)
        {
            // The replacement is case-insensitive and also hits LINKABLENAME inside longer
            // identifiers; the delimiter flag does not change the result.
            return Regex.Replace(sSQL, "LINKABLENAME", parseHelper.LINKABLENAME_GUID, RegexOptions.IgnoreCase);
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Gets or sets the ending position.
        /// </summary>
        public int EndPosition
        {
            get { return m_lEndPosition; }
            set { m_lEndPosition = value; }
        }

        /// <summary>
        /// Returns true if this object truly does have content.
        /// </summary>
        public bool Exists
        {
            get { return m_bExists; }
            set { m_bExists = value; }
        }

        /// <summary>
        /// Gets the name of this expression.
        /// </summary>
        public string Name
        {
            get { return "SELECT"; }
        }

        /// <summary>
        /// Gets or sets the starting position.
        /// </summary>
        public int StartPosition
        {
            get { return m_lStartPosition; }
            set { m_lStartPosition = value; }
        }

        /// <summary>
        /// The original expression to parse.
        /// </summary>
        public string ValueIn
        {
            get { return m_sValueIn; }
            set { m_sValueIn = value; }
        }
        #endregion Properties
    }
}
