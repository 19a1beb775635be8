/*
 * Builds ODBC connection strings from keyword/value pairs. Each Attribute validates itself when it
 * is constructed, so every instance that MakeConnectionString receives has already passed the
 * keyword and DSN checks. Encoding then writes "keyword=value;" for each attribute and joins them
 * in the order given.
 */
using System;
using System.Linq;

namespace SybeRen.Odbc
{
    public static class ConnectionString
    {
        public class Attribute
        {
            public string Keyword { get; private set; }
            public string Value { get; private set; }

            /// <exception cref="System.ArgumentNullException">
            /// Throws a System.ArgumentNullException if a value for a neccessary keyword is absent.
            /// </exception>
            /// <exception cref="System.ArgumentException">
            /// Throws a System.ArgumentException if the attribute is invalid.
            /// </exception>
            public Attribute(string keyword, string value)
            {
                Keyword = keyword;
                Value = value;

                // Validation runs after both properties are set, because ValidateAttribute reads
                // them from the instance. A failing check throws out of the constructor, so no
                // Attribute that fails these checks is ever returned.
                ConnectionString.ValidateAttribute(this);
            }
        }

        public static string EncodeAttribute(Attribute attribute)
        {
            string keyword = attribute.Keyword;
            // A null value encodes as an empty value: keyword "PWD" with a null value gives
            // "PWD=;".
            string value = attribute.Value ?? "";
            return String.Format("{0}={1};", keyword, value);
        }

        public static string MakeConnectionString(params Attribute[] attributes)
        {
            // Example: attributes DSN "Lab" and UID "u" give "DSN=Lab;UID=u;". An empty argument
            // list gives an empty string.
            return String.Join("", attributes.Select(EncodeAttribute));
        }

        /// <exception cref="System.ArgumentNullException">
        /// Throws a System.ArgumentNullException if a value for a neccessary keyword is absent.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Throws a System.ArgumentException if the attribute is invalid.
        /// </exception>
        private static void ValidateAttribute(Attribute attribute)
        {
            if (attribute.Keyword == null)
                throw new ArgumentNullException("Attribute Keyword is not allowed to be null");

            if (attribute.Keyword.Length < 1)
                throw new ArgumentException("Attribute Keyword must be at least one character long");
            
            if (attribute.Keyword.Contains("\\")) 
                throw new ArgumentException(@"Attribute Keyword should not contain the backslash (\) character");


            // Any one of these characters anywhere in the keyword rejects it. That includes "="
            // and ";", the separators that EncodeAttribute writes.
            if ("[]{}(),;?*=!@".Any(c => attribute.Keyword.Contains(c)))
                throw new ArgumentException("Attribute Keyword should not contain any of the following characters: []{}(),;?*=!@");


            // The DSN keyword is matched case-insensitively, so "dsn" or "Dsn" gets the same value
            // checks.
            if (attribute.Keyword.ToUpperInvariant() == "DSN")
            {
                    if (attribute.Value == null)
                        throw new ArgumentNullException(@"Attribute Value for the DSN keyword cannot be null.");
                    if (String.IsNullOrWhiteSpace(attribute.Value))
                        throw new ArgumentException(@"Attribute Value for the DSN keyword does not consist only of blanks.");
                    // Only leading blanks are rejected here; trailing blanks pass this check.
                    if (attribute.Value.TrimStart() != attribute.Value)
                        throw new ArgumentException(@"Attribute Value for the DSN keyword should not contain leading blanks.");


                    if (attribute.Value.Contains("\\")) throw new ArgumentException(@"Attribute Value of DSN cannot contain the backslash (\) character.");
            }

            
            // This applies to every keyword. A null value passes this check, since only DSN
            // rejects null, and EncodeAttribute later writes it as empty.
            if (attribute.Value != null && attribute.Value.Contains(';'))
                throw new ArgumentException("Attribute Value should not contain the string \";\" because that string cannot be distinguished from the attribute value ending.");
        }
    }
}
