using System.IO;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
	public static class ObjectCopier
	{
		/// <summary>
		/// Perform a deep Copy of the object.
		/// </summary>
		/// <typeparam name="T">The type of object being copied.</typeparam>
		/// <param name="source">The object instance to copy.</param>
		/// <returns>The copied object.</returns>
		public static T Clone<T>(T source)
		{
			// A null source returns default(T) without serializing anything.
			if (ReferenceEquals(source, null))
			{
				return default(T);
			}

			// The serializer is built for the static type T, so a derived runtime type needs a
			// KnownType for this to work.
			var serializer = new DataContractSerializer(typeof(T));
			using (Stream stream= new MemoryStream())
			{
				serializer.WriteObject(stream, source);
				// The stream is rewound so that reading starts at the bytes just written.
				stream.Seek(0, SeekOrigin.Begin);
				return (T)serializer.ReadObject(stream);
			}
		}
	}
}
