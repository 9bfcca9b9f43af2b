/*
 * Checks the keyword guard through Allowed, and the clause classes, which turn ValueIn into SQL
 * through ValueOut. Select and where clauses are initialised for SQLServer before their metric
 * tokens expand into MetricSubQuery.
 */
using System;

using Brametix.Global.Utilities.Exceptions;
using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Welvator.Models.Domain.Helpers;
using Xunit;

namespace Domain.Tests
{
    /// <summary>
    /// The keyword guard of user queries and the SQL each query clause produces.
    /// </summary>
    public class QueryTests
    {
        /// <summary>
        /// This is the expected expansion of a metric token for alias p and metric Net Cost: the
        /// project's metric value, matched on sysprojectid.
        /// </summary>
        private const string MetricSubQuery = "(Select metricvalue from rvp_projectmetrics m_sub where m_sub.metricname='Net Cost' and [p].sysprojectid = m_sub.sysprojectid)";

        private static bool Allowed(string query)
        {
            // The query is passed by ref, so any rewrite the helper makes stays in the local copy.
            return new QueryParseHelper().CheckProhibitedKeywords(ref query);
        }

        [Fact]
        public void PlainMetricQueryIsAccepted()
        {
            // The keywords sit inside a quoted literal and do not count.
            Assert.True(Allowed("select p.name from RVP_Projects p where p.name = 'drop -- update'"));
        }

        /// <summary>
        /// Each row carries one forbidden element: a line comment, drop, create, delete, insert,
        /// update, go, or a drop after a semicolon.
        /// </summary>
        [Theory]
        [InlineData("select name from RV_A where a = 1 -- and b = 2")]
        [InlineData("drop table RV_A where a = 1")]
        [InlineData("select name from RV_A where a = 1; create table x (a int)")]
        [InlineData("select name from RV_A where a = 1; delete RV_A")]
        [InlineData("select name from RV_A where a = 1; insert into RV_A values (1)")]
        [InlineData("select name from RV_A where a = 1; update RV_A set a = 2")]
        [InlineData("select name from RV_A where a = 1 go")]
        [InlineData("select name from RV_A; drop table RV_A")]
        public void EachForbiddenKeywordIsRejected(string query)
        {
            Assert.False(Allowed(query));
        }

        [Fact]
        public void ClausesProduceTheirSql()
        {
            var select = new SelectExpression { ValueIn = "p.name, {*Metric:p:Net Cost*}, $LINKABLENAME$" };
            select.Init(null, "SQLServer");
            // The metric token expands to the subquery, and $LINKABLENAME$ loses its dollar signs.
            Assert.Equal("p.name, " + MetricSubQuery + ", LINKABLENAME", select.ValueOut());

            var where = new WhereExpression { ValueIn = "$Metric:p:Net Cost$ > 10" };
            where.Init(null, "SQLServer");
            Assert.Equal(MetricSubQuery + " > 10", where.ValueOut());

            var from = new FromExpression { ValueIn = "RVP_Projects p, RV_Users" };
            // The comma between tables becomes CROSS JOIN, with the doubled space kept as
            // produced.
            Assert.Equal("RVP_Projects p CROSS JOIN  RV_Users", from.ValueOut());
            Assert.True(from.ProjectLevelView());

            var join = new FromExpression { ValueIn = "RVP_Projects p LEFT OUTER JOIN RV_Users u on u.id = p.owner" };
            // An explicit join comes back unchanged.
            Assert.Equal(join.ValueIn, join.ValueOut());

            Assert.Equal("name desc", new OrderByExpression { ValueIn = "name desc" }.ValueOut());
            Assert.Equal("name", new GroupByExpression { ValueIn = "name" }.ValueOut());
        }

        /// <summary>
        /// Each clause names a source without the RV_ or RVP_ prefix: Projects, sysobjects or
        /// Users.
        /// </summary>
        [Theory]
        [InlineData("Projects p")]
        [InlineData("RVP_Projects p JOIN sysobjects o on o.id = p.id")]
        [InlineData("RV_Projects p CROSS APPLY Users u")]
        [InlineData("RVP_Projects p JOIN RV_Users u on u.id = p.owner, Users")]
        [InlineData("RVP_Projects p JOIN RV_Users u on u.id in (select id from Users)")]
        public void FromRejectsViewsWithoutReportingPrefix(string clause)
        {
            Assert.Throws<LocalizableException>(() => new FromExpression { ValueIn = clause }.ValueOut());
        }

        [Fact]
        public void MetricTokenMustNameAMetric()
        {
            var helper = new QueryParseHelper();
            // For Oracle with the alias flag set, the quote in It's is doubled, the literal gets
            // an n prefix, and the alias is the upper-cased name in brackets.
            Assert.EndsWith("metricname=n'It''s' and [p].sysprojectid = m_sub.sysprojectid) as [IT'S]", helper.GenerateMetricSubstitutionSubQuery("{*Metric:p:It's*}", "Oracle", true));
            // Only a Metric token inside {* *} is accepted; a Field token and a bare token both
            // throw.
            Assert.Throws<LocalizableException>(() => helper.GenerateMetricSubstitutionSubQuery("{*Field:p:Cost*}", "SQL", false));
            Assert.Throws<LocalizableException>(() => helper.GenerateMetricSubstitutionSubQuery("Metric:p:Cost", "SQL", false));
        }
    }
}
