/*
 * Rewrites the SELECT clause before use. ValueOut swaps the linkable-name placeholder for the
 * helper's LINKABLENAME_GUID value. It then replaces each {*Metric:...*} token with a subquery
 * that QueryParseHelper builds from the DBAL object name stored by Init. Calling ValueOut before
 * Init passes an empty object name to the helper.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Brametix.Welvator.Models.Domain.Helpers;
using Brametix.Welvator.Models.Domain.Interfaces.Queries;

namespace Brametix.Welvator.Models.Domain.Entities.Queries
{
    public class SelectExpression : IQueryExpression
    {
        #region Public Properties

        public void Init(IList<IQueryExpression> cCollection, string sDBALObjectName)
        {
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
            get { return "SELECT"; }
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

        public string ValueOut()
        {
            string sSQL = string.Empty;
            string sMetricSQL = string.Empty;
            int nMetricLength = 0;

            // String.Replace is case-sensitive, so only the exact $LINKABLENAME$ form loses its
            // dollar signs. For example, t.$LINKABLENAME$ becomes t.LINKABLENAME and then t.
            // followed by the GUID value. A $linkablename$ spelling keeps its dollar signs around
            // the substituted text.
            sSQL = m_sValueIn;
            // Replace Linkable Name
            sSQL = SubstituteLinkableName(sSQL.Replace("$LINKABLENAME$", "LINKABLENAME"), false);


            // Unbracket metric subselects
            Regex objRegEx = new Regex("{\\*Metric:\\w*:[^}]*\\*}", RegexOptions.IgnoreCase);
            // Matches are taken from the SQL before any replacement, and each Replace rewrites
            // every identical occurrence. A token that appears twice is therefore fully replaced
            // on its first visit, and the second visit finds nothing left.
            MatchCollection mc = objRegEx.Matches(sSQL);

            foreach (Match mMetricMatch in mc)
            {
                nMetricLength = mMetricMatch.Length;
                sMetricSQL = parseHelper.GenerateMetricSubstitutionSubQuery(mMetricMatch.Value, m_sDBALObjectName, false);
                // An empty helper result leaves the metric token in the SQL as it was.
                if (sMetricSQL != "")
                {
                    sSQL = sSQL.Replace(mMetricMatch.Value, sMetricSQL);
                }
            }

            return sSQL;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// A case-insensitive regex with no word boundaries, so LINKABLENAME inside a longer
        /// identifier or a quoted literal is replaced as well.
        /// </summary>
        private string SubstituteLinkableName(string sSQL, bool bDelimiterWrapped)
        {
            return Regex.Replace(sSQL, "LINKABLENAME", parseHelper.LINKABLENAME_GUID, RegexOptions.IgnoreCase);
        }

        #endregion Private Methods

        #region Private Fields

        private const string m_sMODULE_NAME = "SelectExpression";

        private string m_sValueIn = string.Empty;
        private IList<IQueryExpression> m_oExprCollection;
        private string m_sDBALObjectName = string.Empty;
        private int m_lEndPosition;
        private int m_lStartPosition;
        private bool m_bExists;
        private QueryParseHelper parseHelper = new QueryParseHelper();

        #endregion Private Fields
    }
}
