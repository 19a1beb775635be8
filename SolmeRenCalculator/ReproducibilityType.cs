/*
 * A data-contract subtype of UncertaintyComponentType whose constructors only pass a value on to
 * the base.
 */
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
	[DataContract(Namespace="http://torbenex")]
	public class ReproducibilityType : UncertaintyComponentType
	{
		#region ctor
		public ReproducibilityType()
		{

		}

		public ReproducibilityType(int value)
			: base(value)
		{
			
		}
		#endregion
	}
}
