using System;
using Brametix.Global.Utilities.Exceptions;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using Brametix.Welvator.Models.Domain.Interfaces.Queries;

namespace Brametix.Welvator.Models.Domain.Helpers
{
    /// <summary>
    /// Class provides queryparsing rules and methods for enforcement
    /// </summary>
    public class QueryParseHelper 
    {
        #region SqlStatementTypes

        /// <summary>
        /// The keywords are stored lowercase, but every regex built from them uses IgnoreCase, so
        /// DROP and Drop match too.
        /// </summary>
        public const string SQL_STATEMENT_LINECOMMENT = "--";
        public const string SQL_STATEMENT_DROP = "drop";
        public const string SQL_STATEMENT_CREATE = "create";
        public const string SQL_STATEMENT_DELETE = "delete";
        public const string SQL_STATEMENT_INSERT = "insert";
        public const string SQL_STATEMENT_UPDATE = "update";
        public const string SQL_STATEMENT_GO = "go";

        #endregion

        #region CheckProhibitedKeywords
        /// <summary>
        /// Checks the Query to see if it contains prohibited SQL key words.
        /// SQL key words are only allowed within the WHERE clause as parameter values.
        /// </summary>
        /// <returns> True or False, depending on if the query has prohibited keywords or not</returns>
        public bool CheckProhibitedKeywords(ref string SQLStatement)
        {
            //Check for line comments...
            Regex myCommentRegEx = new Regex(SQL_STATEMENT_LINECOMMENT, RegexOptions.IgnoreCase);
            // Each check runs a whole-text IsMatch first, so ProhibitExtraKeywords runs only when
            // the keyword appears somewhere. Zero occurrences are allowed outside the WHERE
            // clause.
            if (myCommentRegEx.IsMatch(SQLStatement))
            //This is not an exact match, because the user can add more
            //parameter values within quotes and we don't want to count that.
                if (ProhibitExtraKeywords(SQLStatement, SQL_STATEMENT_LINECOMMENT, 0))
                {
                    return false;
                }

            //Check for other SQL keywords starting at the first 'where clause' stuff...
            Regex myDropRegEx = new Regex(@"\bdrop" + @"\b", RegexOptions.IgnoreCase);
            // Word boundaries keep names such as dropdown or updated_at from matching. The checks
            // stop at the first rejection and return false.
            if (myDropRegEx.IsMatch(SQLStatement))
                if (ProhibitExtraKeywords(SQLStatement, SQL_STATEMENT_DROP, 0))
                {
                    return false;
                }

            Regex myCreateRegEx = new Regex(@"\bcreate" + @"\b", RegexOptions.IgnoreCase);
            if (myCreateRegEx.IsMatch(SQLStatement))
                if (ProhibitExtraKeywords(SQLStatement, SQL_STATEMENT_CREATE, 0))
                {
                    return false;
                }

            Regex myDeleteRegEx = new Regex(@"\bdelete" + @"\b", RegexOptions.IgnoreCase);
            if (myDeleteRegEx.IsMatch(SQLStatement))
                if (ProhibitExtraKeywords(SQLStatement, SQL_STATEMENT_DELETE, 0))
                {
                    return false;
                }

            Regex myInsertRegEx = new Regex(@"\binsert" + @"\b", RegexOptions.IgnoreCase);
            if (myInsertRegEx.IsMatch(SQLStatement))
                if (ProhibitExtraKeywords(SQLStatement, SQL_STATEMENT_INSERT, 0))
                {
                    return false;
                }

            Regex myUpdateRegEx = new Regex(@"\bupdate" + @"\b", RegexOptions.IgnoreCase);
            if (myUpdateRegEx.IsMatch(SQLStatement))
                if (ProhibitExtraKeywords(SQLStatement, SQL_STATEMENT_UPDATE, 0))
                {
                    return false;
                }

            // "go" matches only as a whole word, so goal and category pass.
            Regex myGoRegEx = new Regex(@"\bgo" + @"\b", RegexOptions.IgnoreCase);
            if (myGoRegEx.IsMatch(SQLStatement))
                if (ProhibitExtraKeywords(SQLStatement, SQL_STATEMENT_GO, 0))
                {
                    return false;
                }

            return true;
        }

        #endregion

          #region GetItemNumber

        /// <summary>
        /// Returns the item number in the Provided Collection that contains the Provided string.
        /// </summary>
		/// <param name="cCollection">The collection of items to look at.</param>
		/// <param name="PropertyName">The item name to look for.</param>
        /// <returns>
        /// Integer: The item number in the collection with the matching keyword,
        /// or -1 if no match.</returns>
        public int GetItemNumber(string PropertyName, IList<IQueryExpression> cCollection)
        {
            // A linear scan with a case-sensitive ordinal comparison. It returns the first
            // matching index, or -1 for an empty list or no match.
            for (int i = 0; i < cCollection.Count; i++)
            {
                if (cCollection[i].Name == PropertyName)
                    return i;
            }
            return -1;
        }

        #endregion

        #region GetPostJoinToken

        /// <summary>
        /// Gets the next token of the query string after the provided index.
        /// </summary>
		/// <param name="lPostPosition">The index to look after.</param>
		/// <param name="strValue">The query string to look in.</param>
        /// <returns>
        /// string: The next token within the string after the provided index.
        /// A token is a grouping of characters that have no spaces or tabs or carriage returns or linefeeds.
        /// </returns>
        public string GetPostJoinToken(int lPostPosition, String strValue)
        {
            int i = 0;
            string sTemp = String.Empty;
            string sHoldChar = String.Empty;
            StringBuilder mySB = new StringBuilder();
            mySB.Append(String.Empty);
            i = 1;
            // The text after lPostPosition is trimmed, so leading whitespace is skipped. Example:
            // (6, "x join tbl on") reads "tbl on" and returns "tbl". If nothing is left after
            // trimming, IndexOutOfRangeException is thrown.
            sTemp = strValue.Substring(lPostPosition, strValue.Length - lPostPosition).Trim();
            sHoldChar = sTemp[i - 1].ToString();
            while (sHoldChar != " " && sHoldChar != "\r" && sHoldChar != "\n"
                    && sHoldChar != ("\t") && i < sTemp.Length)
            {
                mySB.Append(sHoldChar);
                i++;
                sHoldChar = sTemp[i - 1].ToString();
            }

            // When the loop stops because i reached the end, the last character was read but not
            // appended, so it is added here. For example, "tbl" alone returns "tbl" and "x"
            // returns "x".
            if (i == sTemp.Length)
            {
                mySB.Append(sHoldChar);
            }

            return mySB.ToString();
        }

        #endregion

        #region GetPreJoinToken

        /// <summary>
        /// Gets the next token of the query string before the provided index.
        /// </summary>
		/// <param name="lPrePosition">The index to look before.</param>
		/// <param name="strValue">The query string to look in.</param>
        /// <returns>
        /// string: The next token before the provided index.
        /// A token is a grouping of characters that have no spaces or tabs or carriage returns or linefeeds.
        /// </returns>
        public string GetPreJoinToken(int lPrePosition, string strValue)
        {

            int i = 0;
            string sTemp = String.Empty;
            string sHoldChar = String.Empty;
            StringBuilder mySB = new StringBuilder();
            mySB.Append(string.Empty);
            i = 0;
            // lPrePosition must be between 1 and the string length. With 0 the index below becomes
            // -1 and throws IndexOutOfRangeException.
            sTemp = strValue.Substring(0, lPrePosition);
            sHoldChar = sTemp[lPrePosition - i - 1].ToString();
            while (sHoldChar != " " && sHoldChar != "\r" && sHoldChar != "\n"
                && sHoldChar != ("\t") && lPrePosition - i > 1)
            {
                mySB.Append(sHoldChar);
                i++;
                sHoldChar = sTemp[lPrePosition - 1 - i].ToString();
            }
            if (lPrePosition - i == 1)
            {
                mySB.Append(sHoldChar);
            }

            return mySB.ToString();
        }

        #endregion

        #region GetItemNumberForExactMatch

        /// <summary>
        /// For those keywords that determine where clauses rather than within where clauses (Insert, Select, etc.), this method checks
        /// to see if there are any matches between the query statement and the keyword to make sure that this is indeed an exact match
        /// and not a part of some other word in the query statemment - that is, look for white space in front and in back of it.
        /// </summary>
        public IList<int> GetItemNumbersForExactMatches(MatchCollection myMatches, string sKeyword)
        {
            //the return value - many matches can be returned for Select statements, etc.
            List<int> iItemNumbers = new List<int>();

            //number of exact matches found
            int iMatchCount = 0;

            //Track the number of times the match is found in the line to know which occurrence is a true match...
            string sExpr = string.Empty;
            int iItemNumber = 0;

            foreach (Match myMatch in myMatches)
            {
                //set us up to check for white space/brackets or quotes
                if (sKeyword == "SELECT")
                {
                    // Only SELECT may have no leading whitespace, so a SELECT at the very start of
                    // the text can match. The comparison is case-sensitive, so only the exact
                    // string "SELECT" gets this form.
                    sExpr = "\\s*(\\[|'|\")+\\s*" + sKeyword + "\\s*(\\]|'|\")+\\s+";
                }
                else
                {
                    sExpr = "\\s+(\\[|'|\")+\\s*" + sKeyword + "\\s*(\\]|'|\")+\\s+";
                }

                Regex myExactMatchRegEx = new Regex(sExpr, RegexOptions.IgnoreCase);

                // A keyword wrapped in brackets or quotes, such as [from] or 'from', counts as an
                // identifier or literal and is not recorded. Only a bare keyword with whitespace
                // around it is recorded.
                if (!myExactMatchRegEx.IsMatch(myMatch.Value))
                {
                    //try substituting space for white space/brackets or quotes
                    if (sKeyword == "SELECT")
                    {
                        sExpr = "\\s*" + sKeyword + "\\s+";
                    }
                    else
                    {
                        sExpr = "\\s+" + sKeyword + "\\s+";
                    }

                    myExactMatchRegEx = new Regex(sExpr, RegexOptions.IgnoreCase);

                    if (myExactMatchRegEx.IsMatch(myMatch.Value))
                    {
                        iMatchCount++;
                        iItemNumbers.Add(iItemNumber);
                    }
                }

                // Every match advances the index, recorded or not, so each returned number is a
                // position within myMatches.
                iItemNumber++;
            }

            //Check for a no match situation. We need to return -1 in the list if we get an empty list back to 
            //ensure that we don't blow up when trying to call GetItemNumbersForExactMatches().
            if (iMatchCount == 0)
            {
                // The list is never empty: no exact match yields the single entry -1. Example: the
                // matches " from " and " [from] " for FROM give [0].
                iItemNumbers.Add(-1);
            }

            return iItemNumbers;
        }

        #endregion

        #region GenerateMetricSubstitutionSubQuery

        /// <summary>
        ///  Generate the correct metric token out of the controller for the parser to insert into the metric queries
        /// </summary>
        public string GenerateMetricSubstitutionSubQuery(string sMetricToken, string sDBALObjectName, bool bTrailingAlias)
        {
            string sMetrictype = String.Empty;
            string sSysProjectIDAlias = String.Empty;
            StringBuilder myMetricName = new StringBuilder();
            myMetricName.Append(String.Empty);
            string sMetricValue = String.Empty;
            string[] aQueryPieces = null;
            string sSubQuery = String.Empty;

            sMetricToken = sMetricToken.Trim();

            // The token form is {*METRIC:alias:name*}, with surrounding whitespace ignored.
            // Anything else throws LocalizableException.
            if (sMetricToken.StartsWith("{*") && sMetricToken.EndsWith("*}"))
            {
                sMetricToken = sMetricToken.Substring(2, sMetricToken.Length - 4);
                // Example: "{*metric:p:Cost:Total*}" splits into metric, p, Cost and Total, and
                // the name is rejoined as "Cost:Total" so colons inside it survive. Fewer than two
                // pieces throws IndexOutOfRangeException when the alias is read.
                aQueryPieces = sMetricToken.Split(new char[] { ':' });
                sMetrictype = aQueryPieces[0];
                sSysProjectIDAlias = QuoteIdentifier(aQueryPieces[1]);
                for (int i = 2; i <= aQueryPieces.GetUpperBound(0); i++)
                {
                    if (i > 2)
                    {
                        myMetricName.Append(":");
                    }
                    myMetricName.Append(aQueryPieces[i]);
                }

                if (sMetrictype.ToUpper() != "METRIC")
                {
                    throw new LocalizableException("Invalid metric token syntax.");
                }

                sMetricValue = "metricvalue";
                // Single quotes are doubled so a name like "Rep's Cost" stays inside the SQL
                // string literal. The alias is uppercased and its ] doubled for the bracketed
                // form.
                string sMetricNameLiteral = myMetricName.ToString().Replace("'", "''");
                string sMetricNameAlias = myMetricName.ToString().ToUpper().Replace("]", "]]");

                // A DBAL object name containing "SQL" (case-sensitive) gets a plain '...' literal,
                // and any other gets an n'...' national-character literal. bTrailingAlias appends
                // "as [ALIAS]". Example: (Select metricvalue from rvp_projectmetrics m_sub where
                // m_sub.metricname='Cost:Total' and [p].sysprojectid = m_sub.sysprojectid) as
                // [COST:TOTAL].
                if (sDBALObjectName.IndexOf("SQL") >= 0)
                {
                    if (bTrailingAlias)
                    {
                        sSubQuery = "(Select " + sMetricValue + " from rvp_projectmetrics m_sub where m_sub.metricname='"
                            + sMetricNameLiteral + "' and " + sSysProjectIDAlias + ".sysprojectid = m_sub.sysprojectid) as ["
                            + sMetricNameAlias + "]";
                    }
                    else
                    {
                        sSubQuery = "(Select " + sMetricValue + " from rvp_projectmetrics m_sub where m_sub.metricname='"
                            + sMetricNameLiteral + "' and " + sSysProjectIDAlias + ".sysprojectid = m_sub.sysprojectid)";
                    }
                }
                else
                {
                    if (bTrailingAlias)
                    {
                        sSubQuery = "(Select " + sMetricValue + " from rvp_projectmetrics m_sub where m_sub.metricname=n'"
                            + sMetricNameLiteral + "' and " + sSysProjectIDAlias + ".sysprojectid = m_sub.sysprojectid) as ["
                            + sMetricNameAlias + "]";
                    }
                    else
                    {
                        sSubQuery = "(Select " + sMetricValue + " from rvp_projectmetrics m_sub where m_sub.metricname=n'"
                            + sMetricNameLiteral + "' and " + sSysProjectIDAlias + ".sysprojectid = m_sub.sysprojectid)";
                    }
                }
            }
            else
            {
                throw new LocalizableException("Invalid Metric token syntax.");
            }

            return sSubQuery;
        }

        private static string QuoteIdentifier(string sName)
        {
            // Brackets each dot-separated part. Parts already bracketed are unwrapped and their ]]
            // unescaped first, so quoting twice gives the same result: "dbo.p" and "[dbo].[p]"
            // both become "[dbo].[p]".
            string[] aParts = sName.Trim().Split('.');
            for (int i = 0; i < aParts.Length; i++)
            {
                string sPart = aParts[i].Trim();
                if (sPart.Length >= 2 && sPart.StartsWith("[") && sPart.EndsWith("]"))
                {
                    sPart = sPart.Substring(1, sPart.Length - 2).Replace("]]", "]");
                }
                aParts[i] = "[" + sPart.Replace("]", "]]") + "]";
            }
            return String.Join(".", aParts);
        }
        #endregion

        #region ProhibitExtraKeywords

        /// <summary>
        /// Checks whether or not a certain number of keywords are found in the front of the Query, as opposed
        /// to the WHERE clause of the Query.
        /// </summary>
		/// <param name="sQuery">The query string to inspect.</param>
		/// <param name="sSQLKeyword">The keyword to look for.</param>
		/// <param name="lAllowedOutsideWhere">The number of occurrences allowed outside the WHERE clause.</param>
        /// <returns>A boolean on if the value is true or not.</returns>
        public bool ProhibitExtraKeywords(string sQuery, string sSQLKeyword, int lAllowedOutsideWhere)
        {
            //We want to only allow SQL keywords to be specified in WHERE clauses, not anywhere else.
            //"--" is not a word, so word boundaries around it would never match " -- ".
            Regex regexPromptOutside = new Regex(sSQLKeyword == SQL_STATEMENT_LINECOMMENT ? sSQLKeyword : @"\b" + sSQLKeyword + @"\b", RegexOptions.IgnoreCase);

            // Returns true when the keyword is disallowed. Only "where" followed by a space is
            // found, case-insensitively. With the +1, 0 means not found, and a query with no such
            // WHERE disallows the keyword outright.
            int startOfWhereClause = sQuery.ToLower().IndexOf("where ") + 1;
            if (startOfWhereClause == 0)
            //This is indicative of a query with no WHERE clause, in which case
            //the keyword is prohibited.
            {
                return true;
            }
            // Example: "select * from t where x = 'drop'" splits into "select * from t " before
            // the WHERE and "where x = 'drop'" after it.
            string sQueryOutsideWhereClause = sQuery.Substring(0, startOfWhereClause - 1);

            MatchCollection myMatches = regexPromptOutside.Matches(sQueryOutsideWhereClause);
            // More than lAllowedOutsideWhere occurrences before the WHERE disallow the keyword.
            // CheckProhibitedKeywords passes 0, so a single occurrence is enough.
            if (myMatches.Count > lAllowedOutsideWhere)
            {
                return true;
            }
            else
            {
                //Break up the Query by single-quotes. All of the even-numbered elements [start[0]] 
                //will be the actual values inside of the WHERE clause because they are not surrounded
                //by single-quotes.  Therefore, we only want to test for our keywords if the 
                //element is an even number.
                string sQueryInsideWhereClause = sQuery.Substring(startOfWhereClause - 1);
                string[] aQuoteDelimitedParts = sQueryInsideWhereClause.Split('\'');
                // Steps by two over the even indices, which hold the text outside quotes. A
                // doubled quote inside a literal yields an empty element and keeps the parity:
                // "a='it''s drop'" splits into a=, it, empty, s drop, empty, so "drop" at index 3
                // is not tested.
                for (int i = 0; i <= aQuoteDelimitedParts.GetUpperBound(0); ++i, ++i)
                {
                    if (regexPromptOutside.IsMatch(aQuoteDelimitedParts[i]))
                    //This is a safe way to handle the single-quote characters that some
                    //queries get separated by in order to insert a bunch of variables.
                    //Put a single-quote character, insert your variable, put another single-quote
                    //in.
                    {
                        return true;
                    }
                }
            }

            // False means every occurrence sits inside a quoted literal in the WHERE clause.
            return false;
        }
        #endregion

        /// <summary>
        /// This is the token that can be replaced in query 
        /// </summary>
        public string LINKABLENAME_GUID = "LINKABLENAME";
    }
}
