/*
 * Represents one replicate cell. Setting Text also parses a number from it, so Numeric and IsValid
 * always follow the text. Only Text is serialized, and reading it back through the setter rebuilds
 * Numeric. Non-empty text that yields no number is neither empty nor valid.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    [DataContract(Namespace = "http://fi-torbenex/testseriesdictionaryreplicate")]
    public class TestSeriesDictionaryReplicate
    {
        double? _numeric;

        string _text;

        public double? Numeric
        {
            get
            {
                return _numeric;
            }
        }

        [DataMemberAttribute]
        public string Text
        {
            get
            {
                return _text;
            }

            set
            {                
                _text = value;
                _numeric = Misc.TryParseDouble(value);
            }
        }

        public bool IsEmpty
        {
            get
            {
                return String.IsNullOrEmpty(_text);
            }
        }

        public bool IsValid
        {
            get
            {
              return _numeric.HasValue;
            }
        }
    }
}
