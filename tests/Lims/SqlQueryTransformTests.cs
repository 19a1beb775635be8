/*
 * Tests SqlQueryTransform, which turns named @ parameters into positional question marks and
 * orders the values by where each name occurs in the SQL text.
 */
using System;
using System.Linq;
using SybeRen.Odbc;
using Xunit;

namespace Tests.Lims
{
    public class SqlQueryTransformTests
    {
        [Fact]
        public void NamedParametersBecomePositionalInOrderOfUse()
        {
            const string sql = "SELECT Name, Date, ReplNo, Result FROM replicates WHERE (AnalysisName=@AnalysisName OR Parent=@AnalysisName) AND Yr>=@StartYear LIMIT @MaxCount";
            var ordered = SqlQueryTransform.OrderParametersByOccurence(sql,
                new SqlQueryTransform.StringParameter("@AnalysisName", "Pb"),
                new SqlQueryTransform.IntParameter("@MaxCount", 50),
                new SqlQueryTransform.IntParameter("@StartYear", 2015));
            // The order follows the SQL, not the argument order, and @AnalysisName is used twice,
            // so its value appears twice.
            Assert.Equal(new object[] { "Pb", "Pb", 2015, 50 }, ordered.Select(p => p.Value));
            Assert.Equal("SELECT Name, Date, ReplNo, Result FROM replicates WHERE (AnalysisName=? OR Parent=?) AND Yr>=? LIMIT ?",
                SqlQueryTransform.ReplaceParametersWithQuestionMarks(sql, ordered));
        }

        [Fact]
        public void QueryWithQuestionMarksIsRefused()
        {
            // A query that already uses positional question marks is refused with
            // ArgumentException, even when no parameters are passed.
            Assert.Throws<ArgumentException>(() => SqlQueryTransform.OrderParametersByOccurence("SELECT Name FROM analyses WHERE Name=?"));
        }
    }
}
