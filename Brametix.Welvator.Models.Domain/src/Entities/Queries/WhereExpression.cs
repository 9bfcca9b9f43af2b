/*
 * Rewrites the WHERE clause by replacing $Metric:alias:name$ tokens with metric subqueries.
 * QueryParseHelper builds each subquery from the DBAL object name that Init stores, and all other
 * text passes through unchanged.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Brametix.Welvator.Models.Domain.Helpers;
using Brametix.Welvator.Models.Domain.Interfaces.Queries;

namespace Brametix.Welvator.Models.Domain.Entities.Queries
{
    public class WhereExpression : IQueryExpression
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
            get { return "WHERE"; }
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

            sSQL = m_sValueIn;

            // Unbracket metric subselects
            Regex objRegEx = new Regex(@"\$Metric:\w*:[A-Za-z0-9_ ]*\$", RegexOptions.IgnoreCase);

            // The name part may hold only letters, digits, underscores and spaces, so a token such
            // as $Metric:m:Net-Sales$ is not matched and stays in the SQL as written.
            MatchCollection mc = objRegEx.Matches(sSQL);

            foreach (Match mMetricMatch in mc)
            {
                // Example: $Metric:m:Revenue$ is trimmed to Metric:m:Revenue and wrapped as
                // {*Metric:m:Revenue*} for the helper call. The Replace below still targets the
                // original dollar form.
                nMetricLength = mMetricMatch.Length;
                // The helper takes the token in its {*Metric:alias:name*} form.
                sMetricSQL = parseHelper.GenerateMetricSubstitutionSubQuery("{*" + mMetricMatch.Value.Trim('$') + "*}", m_sDBALObjectName, false);
                // An empty helper result leaves the dollar token in place. Otherwise every
                // identical occurrence is replaced at once, so a repeated token's later match
                // finds nothing to replace.
                if (sMetricSQL != "")
                {
                    sSQL = sSQL.Replace(mMetricMatch.Value, sMetricSQL);
                }
            }

            return sSQL;
        }

        #endregion Public Methods

        #region Private Fields

        private const string m_sMODULE_NAME = "WhereExpression";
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
