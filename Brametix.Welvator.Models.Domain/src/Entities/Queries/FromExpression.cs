using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Brametix.Welvator.Models.Domain.Helpers;
using Brametix.Welvator.Models.Domain.Interfaces.Queries;
using Brametix.Global.Utilities.Exceptions;

namespace Brametix.Welvator.Models.Domain.Entities.Queries
{
    /// <summary>
    /// FROM clause of a user report query; it rejects any view whose name lacks an approved
    /// reporting prefix.
    /// </summary>
    public class FromExpression : IQueryExpression
    {
        #region Public Properties

        /// <summary>
        /// Marks the clause as present; the collection and object name are stored only for later
        /// use.
        /// </summary>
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
            get { return "FROM"; }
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
        /// Checks every view named in the clause, then returns it with commas turned into CROSS
        /// JOIN. Throws LocalizableException on the first view name that is not allowed.
        /// </summary>
        public string ValueOut()
        {
            string[] viewArr = null;
            string preViewPortion = string.Empty;
            string preJoinToken = string.Empty;
            string postJoinToken = string.Empty;
            string joinType = string.Empty;
            string joinSecondToken = string.Empty;
            string preAliasClause = string.Empty;
            string alias = string.Empty;
            int wsChars = 0;
            int totalWsChars = 0;
            int totalTokenLen = 0;
            int joinStartIndex = 0;
            int joinEndIndex = 0;
            bool valid = false;
            Regex objRegExJoin = new Regex(@"\bJOIN\b", RegexOptions.IgnoreCase);
            MatchCollection mc = objRegExJoin.Matches(m_sValueIn);
            // Without JOIN the clause is a comma list, e.g. "RV_A, RV_B" yields "RV_A CROSS JOIN
            // RV_B".
            if (mc.Count == 0)
            {
                //no join clause
                viewArr = m_sValueIn.Split(',');
                // Each entry may carry a leading space; CheckViewName trims it, so " RV_B" passes.
                foreach (var sView in viewArr)
                {
                    // Validate view name
                    valid = CheckViewName(sView) && IsSingleView(sView);

                    if (!valid)
                        throw new LocalizableException(ILLEGAL_VIEW_NAME_MESSAGE);
                }
            }
            else
            {
                // Sources inside a subquery, e.g. in an ON condition, cannot be checked by name.
                if (Regex.IsMatch(m_sValueIn, @"\bSELECT\b", RegexOptions.IgnoreCase))
                    throw new LocalizableException(ILLEGAL_VIEW_NAME_MESSAGE);

                // Every comma-listed view must also carry an approved prefix.
                foreach (var sView in m_sValueIn.Split(','))
                {
                    if (!CheckViewName(sView))
                        throw new LocalizableException(ILLEGAL_VIEW_NAME_MESSAGE);
                }

                //loop to handle multiple joins
                foreach (Match mJoin in mc)
                {
                    //get the join after view name
                    joinEndIndex = mJoin.Index + mJoin.Length;
                    //+1 to move cursor to the blank space after join
                    postJoinToken = parseHelper.GetPostJoinToken(joinEndIndex + 1, m_sValueIn);

                    // Validate view name
                    valid = CheckViewName(postJoinToken);

                    if (!valid)
                        throw new LocalizableException(ILLEGAL_VIEW_NAME_MESSAGE);

                    //move cursor to the left end of join
                    joinStartIndex = mJoin.Index;
                    // Everything left of JOIN; its trailing whitespace count tells how far to step
                    // back to reach the previous word.
                    preViewPortion = m_sValueIn.Substring(0, joinStartIndex);
                    totalWsChars = preViewPortion.Length - preViewPortion.TrimEnd().Length;
                    wsChars = totalWsChars;

                    //move back over the whitespace to get the word before join
                    totalTokenLen = joinStartIndex - wsChars;
                    // The helper gives the word before JOIN reversed, so it is flipped back before
                    // being compared.
                    preJoinToken = parseHelper.GetPreJoinToken(totalTokenLen, m_sValueIn);
                    //reverse it for getting the keyword before join
                    char[] charArray = preJoinToken.ToCharArray();
                    Array.Reverse(charArray);
                    preJoinToken = new string(charArray);

                    // Join modifiers are not view names, so the walk steps back over them to the
                    // table they follow.
                    if (preJoinToken.ToUpper() == "INNER" //Inner Join
                        || preJoinToken.ToUpper() == "FULL"   //Full [OUTER] Join
                        || preJoinToken.ToUpper() == "LEFT"   //Left [OUTER] Join
                        || preJoinToken.ToUpper() == "RIGHT"  //Right [OUTER] Join
                        || preJoinToken.ToUpper() == "OUTER"  //Outer Join
                        )
                    {
                        joinType = preJoinToken;
                        //move 2 indices back to point to the spaces before join type
                        totalTokenLen = joinStartIndex - wsChars - joinType.Length;
                        preViewPortion = m_sValueIn.Substring(0, totalTokenLen);
                        totalWsChars = preViewPortion.Length - preViewPortion.TrimEnd().Length;
                        wsChars += totalWsChars;
                        //totalTokenLen and wsChars are cursor movements. totalTokenLen-wsChars is position of the word we are looking for.
                        totalTokenLen -= totalWsChars;
                        preJoinToken = parseHelper.GetPreJoinToken(totalTokenLen, m_sValueIn); ;

                        //reverse it for getting the keyword before join type
                        charArray = preJoinToken.ToCharArray();
                        Array.Reverse(charArray);
                        preJoinToken = new string(charArray);

                        // Two-word forms such as LEFT OUTER need one more step back before the
                        // view name is reached.
                        if ((joinType.ToUpper() == "OUTER") && (preJoinToken.ToUpper() == "FULL" || preJoinToken.ToUpper() == "LEFT" || preJoinToken.ToUpper() == "RIGHT"))  //[Full|Left|Right] Outer Join
                        {
                            //move 2 indices back to point to the spaces before 'FULL',LEFT' or 'RIGHT' join token
                            joinSecondToken = preJoinToken;
                            totalTokenLen = joinStartIndex - wsChars - joinType.Length - joinSecondToken.Length;
                            preViewPortion = m_sValueIn.Substring(0, totalTokenLen);
                            totalWsChars = preViewPortion.Length - preViewPortion.TrimEnd().Length;
                            wsChars += totalWsChars;
                            //totalTokenLen and wsChars are cursor movements. totalTokenLen-wsChars is position of the word we are looking for.
                            totalTokenLen -= totalWsChars;
                            preJoinToken = parseHelper.GetPreJoinToken(totalTokenLen, m_sValueIn); ;

                            //reverse it for getting the keyword before join
                            charArray = preJoinToken.ToCharArray();
                            Array.Reverse(charArray);
                            preJoinToken = new string(charArray);

                            // Validate view name
                            valid = CheckViewName(preJoinToken);

                            // A valid name means no alias sits between the view and the join, so
                            // this join is done.
                            if (valid)
                                continue;

                            // There might be an alias clause before our already validated view name
                            preAliasClause = preJoinToken;

                            //move 2 indices back to point to the spaces before 'AS' keyword of alias clause
                            totalTokenLen = joinStartIndex - wsChars - joinType.Length - joinSecondToken.Length - preAliasClause.Length;
                            preViewPortion = m_sValueIn.Substring(0, totalTokenLen);
                            totalWsChars = preViewPortion.Length - preViewPortion.TrimEnd().Length;
                            wsChars += totalWsChars;
                            //totalTokenLen and wsChars are cursor movements. totalTokenLen-wsChars is position of the word we are looking for.
                            totalTokenLen -= totalWsChars;
                            preJoinToken = parseHelper.GetPreJoinToken(totalTokenLen, m_sValueIn);

                            //reverse it for getting the keyword before the alias clause
                            charArray = preJoinToken.ToCharArray();
                            Array.Reverse(charArray);
                            preJoinToken = new string(charArray);

                            // Get alias if there is an alias clause before our validated viewname
                            if (preJoinToken.ToUpper() == "AS")
                            {
                                alias = preJoinToken;
                                //move 2 indices back to point to the spaces before 'AS' keyword of alias clause
                                totalTokenLen = joinStartIndex - wsChars - joinType.Length - joinSecondToken.Length - preAliasClause.Length - alias.Length;
                                preViewPortion = m_sValueIn.Substring(0, totalTokenLen);
                                totalWsChars = preViewPortion.Length - preViewPortion.TrimEnd().Length;
                                wsChars += totalWsChars;
                                //totalTokenLen and wsChars are cursor movements. totalTokenLen-wsChars is position of the word we are looking for.
                                totalTokenLen -= totalWsChars;
                                preJoinToken = parseHelper.GetPreJoinToken(totalTokenLen, m_sValueIn);
                                //reverse it for getting the keyword before the alias clause
                                charArray = preJoinToken.ToCharArray();
                                Array.Reverse(charArray);
                                preJoinToken = new string(charArray);
                            }
                        }
                        else
                        {
                            // Validate view name
                            valid = CheckViewName(preJoinToken);

                            if (valid)
                                continue;

                            // There might be an alias clause before our already validated view name
                            joinSecondToken = preJoinToken;
                            //move 2 indices back to point to the spaces before 'AS' keyword of alias clause
                            totalTokenLen = joinStartIndex - wsChars - joinType.Length - joinSecondToken.Length;
                            preViewPortion = m_sValueIn.Substring(0, totalTokenLen);
                            totalWsChars = preViewPortion.Length - preViewPortion.TrimEnd().Length;
                            wsChars += totalWsChars;
                            //totalTokenLen and wsChars are cursor movements. totalTokenLen-wsChars is position of the word we are looking for.
                            totalTokenLen -= totalWsChars;
                            preJoinToken = parseHelper.GetPreJoinToken(totalTokenLen, m_sValueIn);

                            //reverse it for getting the keyword before the alias clause
                            charArray = preJoinToken.ToCharArray();
                            Array.Reverse(charArray);
                            preJoinToken = new string(charArray);

                            // Get alias if there is an alias clause before our validated viewname
                            if (preJoinToken.ToUpper() == "AS")
                            {
                                preAliasClause = preJoinToken;
                                //move 2 indices back to point to the spaces before 'AS' keyword of alias clause
                                totalTokenLen = joinStartIndex - wsChars - joinType.Length - joinSecondToken.Length - preAliasClause.Length;
                                preViewPortion = m_sValueIn.Substring(0, totalTokenLen);
                                totalWsChars = preViewPortion.Length - preViewPortion.TrimEnd().Length;
                                wsChars += totalWsChars;
                                //totalTokenLen and wsChars are cursor movements. totalTokenLen-wsChars is position of the word we are looking for.
                                totalTokenLen -= totalWsChars;
                                preJoinToken = parseHelper.GetPreJoinToken(totalTokenLen, m_sValueIn);

                                //reverse it for getting the keyword before the alias clause
                                charArray = preJoinToken.ToCharArray();
                                Array.Reverse(charArray);
                                preJoinToken = new string(charArray);
                            }
                        }
                    }
                    else
                    {
                        // Validate view name
                        valid = CheckViewName(preJoinToken);

                        if (valid)
                            continue;

                        // There might be an alias clause before our already validated view name
                        joinType = preJoinToken;
                        //move 2 indices back to point to the spaces before 'AS' keyword of alias clause
                        totalTokenLen = joinStartIndex - wsChars - joinType.Length;
                        preViewPortion = m_sValueIn.Substring(0, totalTokenLen);
                        totalWsChars = preViewPortion.Length - preViewPortion.TrimEnd().Length;
                        wsChars += totalWsChars;
                        //totalTokenLen and wsChars are cursor movements. totalTokenLen-wsChars is position of the word we are looking for.
                        totalTokenLen -= totalWsChars;
                        preJoinToken = parseHelper.GetPreJoinToken(totalTokenLen, m_sValueIn);

                        //reverse it for getting the keyword before the alias clause
                        charArray = preJoinToken.ToCharArray();
                        Array.Reverse(charArray);
                        preJoinToken = new string(charArray);

                        // Get alias if there is an alias clause before our validated viewname
                        if (preJoinToken.ToUpper() == "AS")
                        {
                            joinSecondToken = preJoinToken;
                            //move 2 indices back to point to the spaces before 'AS' keyword of alias clause
                            totalTokenLen = joinStartIndex - wsChars - joinType.Length - joinSecondToken.Length;
                            preViewPortion = m_sValueIn.Substring(0, totalTokenLen);
                            totalWsChars = preViewPortion.Length - preViewPortion.TrimEnd().Length;
                            wsChars += totalWsChars;
                            //totalTokenLen and wsChars are cursor movements. totalTokenLen-wsChars is position of the word we are looking for.
                            totalTokenLen -= totalWsChars;
                            preJoinToken = parseHelper.GetPreJoinToken(totalTokenLen, m_sValueIn);

                            //reverse it for getting the keyword before the alias clause
                            charArray = preJoinToken.ToCharArray();
                            Array.Reverse(charArray);
                            preJoinToken = new string(charArray);
                        }
                    }

                    // Validate view name
                    valid = CheckViewName(preJoinToken);

                    if (!valid)
                        throw new LocalizableException(ILLEGAL_VIEW_NAME_MESSAGE);

                }
            }

            // Joins are left as written; only the commas between views are rewritten.
            return m_sValueIn.Replace(",", " CROSS JOIN ");
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// True only when the name, after leading spaces are trimmed, starts with CRVP_, CRV_, RVP_
        /// or RV_, in any case.
        /// </summary>
        public bool CheckViewName(string sViewName)
        {
            sViewName = sViewName.TrimStart();

            // Validate view name
            Regex objRegEx = new Regex("(^CRVP_)|(^CRV_)|(^RVP_)|(^RV_)", RegexOptions.IgnoreCase);
            MatchCollection mc = objRegEx.Matches(sViewName);

            // The anchored alternatives can match at most once, so Count == 1 means a prefix
            // match.
            return mc.Count == 1;
        }

        /// <summary>
        /// True when the segment holds one view name with an optional alias and nothing else.
        /// </summary>
        private bool IsSingleView(string sSegment)
        {
            return Regex.IsMatch(sSegment, @"^\s*\w+(\s+(AS\s+)?(\w+|\[[^\]]+\]))?\s*$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// True if any view in the clause has a project-level prefix, CRVP_ or RVP_; \b allows a
        /// match anywhere in the clause.
        /// </summary>
        public bool ProjectLevelView()
        {
            Regex objRegEx = new Regex("(\\bCRVP_)|(\\bRVP_)", RegexOptions.IgnoreCase);
            MatchCollection mc = objRegEx.Matches(ValueIn);

            return mc.Count > 0;
        }

        #endregion Private Methods

        #region Private Fields

        private const string m_sMODULE_NAME = "FromExpression";
        private const string ILLEGAL_VIEW_NAME_MESSAGE = "Only viewnames with 'RVP_', 'RV_', 'CRVP_', or 'CRV_' prefixes are permitted.";

        private string m_sValueIn = String.Empty;
        private IList<IQueryExpression> m_oExprCollection;
        private string m_sDBALObjectName = String.Empty;
        private int m_lEndPosition;
        private int m_lStartPosition;
        private bool m_bExists;
        private QueryParseHelper parseHelper = new QueryParseHelper();

        #endregion Private Fields
    }
}
