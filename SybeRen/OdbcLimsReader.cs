/*
 * Reads analyses and test series from a LIMS through ODBC, using SQL text supplied at
 * construction. The constructor validates the four queries, builds the DSN connection string and
 * flattens line breaks. Each public read opens a fresh connection, fills a DataSet, closes the
 * connection and then maps the first table by column name into domain objects. Test-series queries
 * may reference @AnalysisName, @MaxCount and @StartYear, which become positional ODBC parameters
 * on each call; analysis queries run without parameters. Database and mapping failures surface as
 * ApplicationException.
 */
using System;
using System.Collections.Generic;
using System.Collections. ObjectModel;
using System.Data;
using System.Data.Odbc;
using System.Linq;

using SolmeRenCalculator;
using SybeRen.Odbc;

namespace SybeRen
{
    public class OdbcLimsReader : LimsReader
    {
        /// <summary>
        /// Built once in the constructor from the DSN and optional UID/PWD, and reused by every
        /// OpenConnection call.
        /// </summary>
        private string _strConnectionString;
        private string _strGetAnalysisQuery;
        /// <summary>
        /// Query fields hold the text with CR and LF replaced by spaces. Named placeholders stay in
        /// place and are resolved only when a command is created.
        /// </summary>
        private string _strGetReplicateTestsQuery;
        private string _strGetControlAnalysisQuery;
        private string _strGetControlTestsQuery;   

        /// <exception cref="System.ArgumentNullException">
        /// Throws System.ArgumentNullException if any argument is null!
        /// </exception>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Throws System.ArgumentOutOfRangeException if maxCount is < 0 or if startYear is < 0.
        /// </exception>
        public OdbcLimsReader(string odbcDriver, string getAnalysisQuery, string getReplicateTestsQuery, string strGetControlAnalysisQuery, string strGetControlTestsQuery, int maxCount, int startYear, Auth auth = null)
            : base()
        {
            // The null check comes before ValidateSQLQuery because that method calls Contains on
            // each query.
            if ((new string[] { odbcDriver, getAnalysisQuery, getReplicateTestsQuery, strGetControlAnalysisQuery, strGetControlTestsQuery }).Any(str => str == null))
                throw new ArgumentNullException("None of odbcDriver, getAnalysisQuery, getTestsQuery, strGetControlAnalysisQuery, strGetControlTestsQuery are allowed to be null");
            // A "?" is rejected up front, because positional markers are generated later from the
            // named placeholders.
            ValidateSQLQuery(getAnalysisQuery);
            ValidateSQLQuery(getReplicateTestsQuery);
            ValidateSQLQuery(strGetControlAnalysisQuery);
            ValidateSQLQuery(strGetControlTestsQuery);
            // Zero is accepted for both limits; only negative values throw.
            if (maxCount < 0)
                throw new ArgumentOutOfRangeException("maxCount must be >= 0");
            if (startYear < 0)
                throw new ArgumentOutOfRangeException("startYear must be >= 0");

            // These overwrite the defaults set by the base constructor.
            this._iMaxCount = maxCount;
            this._iStartYear = startYear;

            
            // Without auth, only the DSN is set; otherwise UID and PWD from auth are appended.
            // Attribute construction throws if the DSN is null, blank, has leading blanks or a
            // backslash, or if any value contains ";".
            if (auth == null)
                this._strConnectionString = ConnectionString.MakeConnectionString(new ConnectionString.Attribute("DSN", odbcDriver));
            else
                this._strConnectionString = ConnectionString.MakeConnectionString(new ConnectionString.Attribute("DSN", odbcDriver), new ConnectionString.Attribute("UID", auth.Username), new ConnectionString.Attribute("PWD", auth.Password) );
            
            // CR and LF each become one space, so "\r\n" turns into two spaces. This keeps
            // keywords on adjacent lines separated.
            this._strGetAnalysisQuery = ReplaceCrAndLfWithSpace(getAnalysisQuery);
            this._strGetReplicateTestsQuery = ReplaceCrAndLfWithSpace(getReplicateTestsQuery);

            this._strGetControlAnalysisQuery = ReplaceCrAndLfWithSpace(strGetControlAnalysisQuery);
            this._strGetControlTestsQuery = ReplaceCrAndLfWithSpace(strGetControlTestsQuery);
        }


        /// <exception cref="System.ApplicationException">
        /// Throws System.ApplicationException in case the SQL command fails or the result set has an invalid structure.
        /// </exception>
        public override TestSeries[] GetTestSeries(Analysis analysis)
        {
            
            DataSet dsResult = new DataSet();            
            try
            {
                // The using block disposes the connection even if Fill throws. The explicit Close
                // handles the normal path before disposal.
                using (var dbConnection = OpenConnection())
                {
                    OdbcCommand dbCommand = CreateOdbcCommandForAnalysis(dbConnection, _strGetReplicateTestsQuery, analysis);
                    OdbcDataAdapter myadapter = new OdbcDataAdapter(dbCommand);
                    // Fill puts the result set into dsResult.Tables[0], which is the only table
                    // the mapper reads.
                    myadapter.Fill(dsResult);
                    dbConnection.Close();
                }
            }
            catch (Exception e)
            {
                // Every failure is wrapped here, including the ApplicationException from
                // OpenConnection, and the caught exception is kept as the inner exception.
                throw new ApplicationException("The get test series ODBC-SQL failed! Check settings! Exception: " + e.Message, e);
            }

            // Mapping runs after the connection is closed. A result with no rows maps to an empty
            // array.
            return MapReplicateTestSeries(dsResult);
        }

        /// <exception cref="System.ApplicationException">
        /// Throws System.ApplicationException in case the SQL command fails or the result set has an invalid structure.
        /// </exception>
        public override ITestSeries[] GetControlTestSeries(Analysis analysis)
        {
            DataSet dsResult = new DataSet();
            try
            {
                using (var dbConnection = OpenConnection())
                {
                    // This follows the same flow as GetTestSeries with the control query. Its rows
                    // map one-to-one to TestSeriesResult objects instead of being grouped.
                    OdbcCommand dbCommand = CreateOdbcCommandForAnalysis(dbConnection, _strGetControlTestsQuery, analysis);
                    OdbcDataAdapter myadapter = new OdbcDataAdapter(dbCommand);
                    myadapter.Fill(dsResult);
                    dbConnection.Close();
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException("The get test series ODBC-SQL failed! Check settings! Exception: " + e.Message, e);
            }

            return MapControlTestSeries(dsResult);
        }


        /// <exception cref="System.ApplicationException">
        /// Throws System.ApplicationException in case the SQL command fails or the result set has an invalid structure.
        /// </exception>
        public override Analysis[] GetAnalysis()
        {
            // Replicate and control analysis lists share one path; they differ only in the query
            // text.
            return GetAnalysisMethodsWithQuery(_strGetAnalysisQuery);
        }

        /// <exception cref="System.ApplicationException">
        /// Throws System.ApplicationException in case the SQL command fails or the result set has an invalid structure.
        /// </exception>
        public override Analysis[] GetControlAnalysis()
        {
            return GetAnalysisMethodsWithQuery(_strGetControlAnalysisQuery);
        }


        /// <exception cref="System.ApplicationException">
        /// Throws a System.ApplicationException if the connection failed.
        /// </exception>
        private OdbcConnection OpenConnection()
        {
            // Only an OdbcException from Open is translated. The new exception carries its message
            // but not the exception itself.
            OdbcConnection dbConnection = new OdbcConnection(_strConnectionString);
            try
            {
                dbConnection.Open();
            }
            catch (OdbcException e)
            {
                throw new ApplicationException("The connection to ODBC failed, check settings! Odbc error message: " + e.Message);
            }
            return dbConnection;
        }

        private OdbcCommand CreateOdbcCommandForAnalysis(OdbcConnection dbConnection, string rawSqlQuery, Analysis analysis)
        {
            // Example: "WHERE Name=@AnalysisName AND Year>=@StartYear" yields [@AnalysisName,
            // @StartYear], and the command text becomes "WHERE Name=? AND Year>=?". @MaxCount is
            // dropped because it never occurs in that text.
            SqlQueryTransform.IParameter[] parametersInOrder = SqlQueryTransform.OrderParametersByOccurence(rawSqlQuery, new SqlQueryTransform.StringParameter("@AnalysisName", analysis.Name), new SqlQueryTransform.IntParameter("@MaxCount", this._iMaxCount), new SqlQueryTransform.IntParameter("@StartYear", this._iStartYear) );
            OdbcCommand dbCommand = new OdbcCommand(SqlQueryTransform.ReplaceParametersWithQuestionMarks(rawSqlQuery, parametersInOrder), dbConnection);
            foreach (var param in parametersInOrder)
                dbCommand.Parameters.Add(param.Name, ToOdbcType(param.Type)).Value = param.Value;
            return dbCommand;
        }

        private static string ReplaceCrAndLfWithSpace(string query)
        {
            // The replacement is applied to the raw text, including any string literals inside the
            // SQL.
            return query.Replace("\n", " ").Replace("\r", " ");
        }

        /// <exception cref="System.ArgumentException">
        /// Throws a System.ArgumentException if the query is invalid.
        /// </exception>
        private static void ValidateSQLQuery(string query)
        {
            // Only the "?" character is checked; any other SQL content is accepted as written.
            if (query.Contains("?"))
                throw new ArgumentException("Invalid SQL-query. Should not contain ? characters.");
        }

        /// <exception cref="System.ApplicationException">
        /// Throws System.ApplicationException in case the mapping fails.
        /// </exception>
        private static OdbcType ToOdbcType(SqlQueryTransform.ParameterType type)
        {
            // String maps to VarChar and Int maps to Int. Any other value, such as
            // (ParameterType)3, throws.
            switch (type)
            {
                case SqlQueryTransform.ParameterType.String: return OdbcType.VarChar;
                case SqlQueryTransform.ParameterType.Int: return OdbcType.Int; 
                default: throw new ApplicationException(String.Format("Mapping from OdbcQueryParameters.ParameterType {0} to OdbcType is not defined.", type));
            }
        }

        /// <exception cref="System.ApplicationException">
        /// Throws a System.Applicaiton exception if query result mappings are invalid.
        /// </exception>
        private static TestSeries[] MapReplicateTestSeries(DataSet ds)
        {
            // Rows are grouped into one TestSeries per distinct Name, keyed by the column's string
            // form.
            var testSeries = new Dictionary<string, TestSeries>();
            try
            {
                DataTable table = ds.Tables[0];

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    string name = row["Name"].ToString();
                    // The first row of a name sets the series date. Date values in later rows with
                    // the same name are ignored.
                    if (!testSeries.ContainsKey(name))
                        testSeries.Add(name, new TestSeries(name, Misc.ConvertToDateTime(row["Date"].ToString()))); 

                    // Every row adds one Test built from ReplNo and Result, and int.Parse throws
                    // on a non-integer ReplNo. Example: rows for A, A and B give series A with two
                    // tests and series B with one.
                    testSeries[name].Add( new Test(int.Parse(row["ReplNo"].ToString()), Misc.Parse(row["Result"].ToString()) ) );
                }
            }
            catch (Exception e)
            {
                // Any error, including a missing table or column, becomes an ApplicationException
                // that carries only the message.
                throw new ApplicationException("Error reading results! Check settings! Exception: " + e.Message);
            }

            // Series come from the dictionary's Values, with no explicit sort applied.
            return testSeries.Values.ToArray();
        }

        /// <exception cref="System.ApplicationException">
        /// Throws a System.Applicaiton exception if query result mappings are invalid.
        /// </exception>
        private static TestSeriesResult[] MapControlTestSeries(DataSet ds)
        {
            List<TestSeriesResult> testSeries = null;
            try
            {
                DataTable table = ds.Tables[0];
                testSeries = new List<TestSeriesResult>(table.Rows.Count);

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    try
                    {
                        // ReplCount is unboxed directly, so the column must hold an int. A long,
                        // decimal or DBNull value throws InvalidCastException.
                        var testSeriesResult = new TestSeriesResult(Misc.Parse(row["Result"].ToString()), (int)row["ReplCount"]);
                        testSeriesResult.Name = row["Name"].ToString();
                        testSeriesResult.Date = Misc.ConvertToDateTime(row["Date"].ToString());

                        testSeries.Add(testSeriesResult);
                    }
                    catch (Exception ex)
                    {
                        // The row index is added here, and the outer catch wraps this exception
                        // again, so callers see two nested ApplicationExceptions.
                        throw new ApplicationException("Unable to parse row "+i+" in control samples' test series!", ex);
                    }
                }

                return testSeries.ToArray();
            }
            catch (Exception e)
            {
                throw new ApplicationException("Error reading results! Check settings! Exception: " + e.Message, e);
            }
        }

        /// <exception cref="System.ApplicationException">
        /// Throws a System.Applicaiton exception if query result mappings are invalid.
        /// </exception>
        private Analysis[] GetAnalysisMethodsWithQuery(string query)
        {
            DataSet dsResult = new DataSet();
            try
            {
                using (var dbConnection = OpenConnection())
                {
                    // The query runs as plain text with no parameter binding, so placeholders in
                    // analysis queries are not replaced.
                    OdbcCommand dbCommand = new OdbcCommand(query, dbConnection);
                    OdbcDataAdapter myadapter = new OdbcDataAdapter(dbCommand);
                    myadapter.Fill(dsResult);
                    dbConnection.Close();
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException("The get analysis ODBC-SQL failed! Check settings! Exception: " + e.Message, e);
            }

            return MapAnalysisMethods(dsResult);
        }

        /// <exception cref="System.ApplicationException">
        /// Throws System.ApplicationException in case query results have an unexpected structure.
        /// </exception>
        private static Analysis[] MapAnalysisMethods(DataSet ds)
        {
            try
            {
                // Only the Name and AddInfo columns of the first table are read. A DBNull AddInfo
                // becomes an empty string through ToString.
                DataTable table = ds.Tables[0];
                // The array matches the row count, and row order is kept.
                Analysis[] analysisMethods = new Analysis[table.Rows.Count];

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    analysisMethods[i] = new Analysis(row["Name"].ToString(), row["AddInfo"].ToString());
                }

                return analysisMethods;
            }
            catch (Exception e)
            {
                throw new ApplicationException("The get test series ODBC-SQL failed! Check settings! Exception: " + e.Message, e);
            }
        }
    }
}
