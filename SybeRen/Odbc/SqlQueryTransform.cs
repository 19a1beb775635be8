/*
 * Converts a query that uses named placeholders such as "@MaxCount" into ODBC's positional "?"
 * form. OrderParametersByOccurence lists each parameter once per occurrence, sorted by its
 * position in the text. ReplaceParametersWithQuestionMarks swaps every name for "?". The two
 * results line up when the query holds no "?" of its own, and callers must bind the returned list
 * in exactly that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SybeRen.Odbc
{
    public static class SqlQueryTransform
    {
        public enum ParameterType { String = 1, Int = 2 };

        public interface IParameter
        {
            string Name { get; }
            ParameterType Type { get; }
            object Value { get; }
        }

        public abstract class Parameter : IParameter
        {
            public string Name { get; private set; }
            public ParameterType Type { get; private set; }

            public abstract object Value { get; }

            public Parameter(string name, ParameterType type)
            {
                if (name == null)
                    throw new ArgumentNullException("Name cannot be null.");
                // A name with leading or trailing whitespace, or one containing "?", is rejected.
                // The "?" marker is what names are later replaced with.
                if (name.Trim() != name)
                    throw new ArgumentException("Name should not begin or end with empty characters.");
                if (name.Contains('?'))
                    throw new ArgumentException("name should not contain question marks.");

                Name = name;
                Type = type;
            }
        }

        public class StringParameter : Parameter
        {
            private string value;

            public StringParameter(string name, string value) : base(name, ParameterType.String)
            {
                this.value = value;
            }

            public override object Value
            {
                get { return value; }
            }
        }

        public class IntParameter : Parameter
        {
            private int value;

            public IntParameter(string name, int value) : base(name, ParameterType.Int)
            {
                this.value = value;
            }

            public override object Value
            {
                get { return value; }
            }
        }

        /// <exception cref="System.ArgumentException">
        /// Throws an System.ArgumentException if sqlQuery contains questions marks or if parameters contain Name duplicates.
        /// </exception>
        public static IParameter[] OrderParametersByOccurence(string sqlQuery, params IParameter[] parameters)
        {
            // A literal "?" in the text would add a marker with no matching parameter, shifting
            // every bound value after it.
            if (sqlQuery.Contains("?")) throw new ArgumentException("sqlQuery should not contain question marks.");
            // Each name is counted against the whole array, so any name that appears twice rejects
            // the call.
            if (parameters.Any(param => parameters.Count(p => p.Name == param.Name) > 1)) throw new ArgumentException("parameters with same names are not allowed!");
            
            var indexAndParameter = new List<Tuple<int, IParameter>>();
            // Each parameter adds one entry per match. A name found at indexes 10 and 50 is bound
            // twice; a name that never occurs is dropped from the result.
            foreach (var param in parameters)
                indexAndParameter.AddRange(FindAllIndexes(sqlQuery, param.Name).Select(c => new Tuple<int, IParameter>(c, param)));
            
            return OrderParameters(indexAndParameter.ToArray());
        }


        public static string ReplaceParametersWithQuestionMarks(string queryText, params IParameter[] parameters)
        {
            string output = queryText;
            foreach (var param in parameters)
                output = output.Replace(param.Name, "?");

            return output;
        }

        private static int[] FindAllIndexes(string sequence, string value)
        {
            List<int> indexes = new List<int>();
            int index = -1;
            // The search restarts one character past the previous hit, so overlapping matches are
            // found: "aa" in "aaa" yields 0 and 1. For an empty value every position from 0 to
            // Length matches, and the length check ends the loop.
            while (sequence.Length > index && (index = sequence.IndexOf(value, index + 1)) > -1)
                indexes.Add(index);

            return indexes.ToArray();
        }

        private static IParameter[] OrderParameters(Tuple<int, IParameter>[] indexAndParameter)
        {
            // The entries are sorted by character position and the index is dropped. The result is
            // the order in which the "?" markers appear after replacement.
            return indexAndParameter.OrderBy(c => c.Item1).Select(c => c.Item2).ToArray();
        }
    }
}
