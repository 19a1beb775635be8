/*
 * Holds one recovery percentage and the descriptive fields of a recovery test as a data contract.
 * Each setter raises change notification through CheckPropertyChanged from the base. As a bias
 * variable it supports only the relative bias; every other solve method throws
 * NotSupportedException.
 */
using System;
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
	[DataContract(Namespace="http://fi-torbenex/recoverytest",Name="RecoveryTest",IsReference=false)]
	public partial class RecoveryTest : SolmeRenCalculator.BaseNotifyPropertyChanged, IBiasVariable
	{
		#region ctor
		public RecoveryTest () {}
		public RecoveryTest (Double recovery) { _dblRecovery = recovery; }
		#endregion

		#region properties
		/// <summary>
		/// The Order values fix the serialized sequence as Recovery, StandardSolutionAmount,
		/// ApproximatedFinalConc, DateTimeMeasured, AdditionalInformation, whatever order the
		/// fields are declared in. Only Recovery is marked required.
		/// </summary>
		[DataMember(Name="Recovery",Order=1,IsRequired=true,EmitDefaultValue=true)]
		Double _dblRecovery;

		public Double Recovery
		{
			get { return _dblRecovery; } 
			set { CheckPropertyChanged("Recovery",ref _dblRecovery,ref value); }
		}

		[DataMember(Name="DateTimeMeasured",Order=4,IsRequired=false,EmitDefaultValue=true)]
		DateTime? _dtDateTimeMeasured;

		[DataMember(Name="AdditionalInformation",Order=5,IsRequired=false,EmitDefaultValue=true)]
		String _strAdditionalInformation;

		public String AdditionalInformation
		{
			get{ return _strAdditionalInformation; }
			set{ CheckPropertyChanged("AdditionalInformation",ref _strAdditionalInformation,ref value);}
		}

		[DataMember(Name="StandardSolutionAmount",Order=2,IsRequired=false,EmitDefaultValue=true)]
		String _strStandardSolutionAmount;

		[DataMember(Name="ApproximatedFinalConcentration",Order=3,IsRequired=false,EmitDefaultValue=true)]
		String _strApproximatedFinalConc;

		public String StandardSolutionAmount
		{
			get { return _strStandardSolutionAmount; }
			set { CheckPropertyChanged("StandardSolutionAmount",ref _strStandardSolutionAmount,ref value);}
		}

		public String ApproximatedFinalConc
		{
			get { return _strApproximatedFinalConc; }
			set { CheckPropertyChanged("ApproximatedFinalConc",ref _strApproximatedFinalConc,ref value);}
		}

		public DateTime? DateTimeMeasured
		{
			get { return _dtDateTimeMeasured; } 
			set { CheckPropertyChanged("DateTimeMeasured",ref _dtDateTimeMeasured,ref value); }
		}
		#endregion

		#region interface implementation

		/// <summary>
		/// The bias is the distance from full recovery. A recovery of 97.5 gives 2.5, and a
		/// recovery above 100 gives a negative bias.
		/// </summary>
		public double SolveBias()
		{
			return (100-Recovery);
		}

		/// <summary>
		/// This throws, so any caller that asks a recovery test for its certified reference
		/// uncertainty fails here.
		/// </summary>
		public double SolveUCref()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Recovery tests support only relative values.
		/// </summary>
		public double SolveAbsUCref()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Like SolveAbsUCref, this throws because absolute values are not supported.
		/// </summary>
		public double SolveAbsBias()
		{
			throw new NotSupportedException();
		}
		#endregion
	}
}
