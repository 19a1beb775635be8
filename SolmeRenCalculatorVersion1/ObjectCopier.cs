using System;
using System.Runtime.Serialization;
using System.IO;

namespace SolmeRenCalculatorVersion1
{
    /// <summary>
    /// Deep copy by round trip through DataContractSerializer, so only data members survive the
    /// copy.
    /// </summary>
    public static class ObjectCopier
    {
        /// <summary>
        /// Perform a deep copy of the object.
        /// </summary>
        /// <typeparam name="T">The type of object being copied.</typeparam>
        /// <param name="source">The object instance to copy.</param>
        /// <returns>The copied object.</returns>
        public static T Clone<T>(T source)
        {
            // Don't serialize a null object, simply return the default for that object
            if (Object.ReferenceEquals(source, null))
            {
                // A null source yields null or the default value instead of serializing.
                return default(T);
            }



            // With DataContracts we don't need SerializeAble (BinaryFormatter) and we can deep clone with the DataContractSerializer too.
            DataContractSerializer dcs = new DataContractSerializer(typeof(T));
            Stream stream = new MemoryStream();
            // The stream is rewound before reading, otherwise ReadObject would start at the end
            // and fail.
            using (stream)
            {
                dcs.WriteObject(stream, source);
                stream.Seek(0, SeekOrigin.Begin);
                return (T)dcs.ReadObject(stream);
            }

        }
    }
}
