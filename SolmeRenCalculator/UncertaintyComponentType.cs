/*
 * Wraps a single integer so that instances can be compared, hashed and sorted by their number
 * rather than by reference, and only Value is carried through data contract serialization. Two
 * distinct objects holding the same number behave identically under ==, Equals and CompareTo.
 */
#region
using System.Runtime.Serialization;
#endregion

namespace SolmeRenCalculator
{
	/// <summary>
	/// Integer-backed type whose equality, hashing and ordering all go by Value.
	/// </summary>
	[DataContract(Namespace = "http://fi-torbenex/uncertaintycomponenttype")]
	public class UncertaintyComponentType : System.IComparable
	{
		/// <summary>
		/// Starts at 0, so a default instance equals new UncertaintyComponentType(0).
		/// </summary>
		public UncertaintyComponentType()
		{
			this.Value = 0;
		}

		public UncertaintyComponentType(int value)
		{
			this.Value = value;
		}


		#region Public Properties
		[DataMember]
		public int Value
		{
			set;
			get;
		}

		#endregion

		#region Public Methods
		#region Operators
		#region Op. Equality
		public static bool operator == (UncertaintyComponentType a, UncertaintyComponentType b)
		{
			// Also covers both being null.
			if (System.Object.ReferenceEquals(a, b))
				return true;
			// The object casts keep this check from re-entering the overloaded operator, and
			// exactly one null yields false.
			if (((object) a == null) || ((object) b == null))
				return false;
			return a.Equals(b);
		 }
		#endregion
		#region Op. InEquality
		public static bool operator != (UncertaintyComponentType a, UncertaintyComponentType b)
		{
			return !(a == b);
		}
		#endregion
		#endregion

		#region Overrides

		public override bool Equals(object obj)
		{
			// A derived instance with the same Value also counts as equal, because the is test
			// accepts subclasses.
			return obj is UncertaintyComponentType && Value == ((UncertaintyComponentType)obj).Value;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}
		#endregion
		#region Implementation of IComparable

		/// <summary>
		/// Anything that is not this type sorts after this instance, including null.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj is UncertaintyComponentType)
			{
				var otherValue = ((UncertaintyComponentType) obj).Value;
				// Comparing instead of subtracting keeps extremes such as int.MinValue against 1
				// from overflowing into the wrong sign.
				if (this.Value!=otherValue)
					return (this.Value > otherValue)?1:-1;
				return 0;
			}
			return -1;
		}

		#endregion
		#endregion
	}
}
