using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SolmeRenCalculator
{
	[DataContract(Namespace="http://fi-torbenex/crm")]
	public class Crm : SolmeRenCalculator.BaseNotifyPropertyChanged, IBiasVariable
	{
		#region members
		[DataMember]
		private Double _dblCertConc,_dblCertConcSe;
		[DataMember]
		private Double? _dblMeasuredConc, _dblMeasuredSd;
		[DataMember]
		private Int32? _iResultN;
		/// <summary>
		/// The dictionary is serialized together with the CRM. The sample calculator is not
		/// serialized and is rebuilt lazily.
		/// </summary>
		[DataMember]
		private TestSeriesReplicateDictionary _testSeriesDictionary;
		[DataMember]
		private String _strAdditionalInformation, _strUnit;
		[DataMember]
		private DateTime? _dtDateTimeFrom, _dtDateTimeTo;
		[DataMember]
		private String _strMatrix;
		#endregion

		private CrmSampleCalculator _calculator;

		#region ctor
		/// <summary>
		/// Konstruktori joka ottaa vastaan muut arvot eli ei-keskiarvot ja sd, mutta ei test
		/// series listaa. Keskiarvot ja sd -arvoilla laskettaessa tulokset käyttävät näitä
		/// </summary>
		public Crm(Double certifiedConc, Double certifiedConcSd, Double measuredConc, Double measuredSd, Int32 measuredN, Boolean isAbsolute)
		{
			_dblCertConc = certifiedConc;
			_dblCertConcSe = certifiedConcSd;
			_dblMeasuredConc = measuredConc;
			_dblMeasuredSd = measuredSd;
			_iResultN = measuredN;

			// The measured values given here take the place of any calculation from the test
			// series.
			_testSeriesDictionary = null;

			DateTimeFrom = null;
			DateTimeTo = null;

			IsAbsolute = isAbsolute;
		}

		/// <summary>
		/// Konstruktori, joka ottaa vastaan CRM testit sisältävän Testseries listan
		/// </summary>
		public Crm(Double certifiedConc, Double certifiedConcSd, TestSeriesReplicateDictionary tsd, Boolean isAbsolute)
		{
			_dblCertConc = certifiedConc;
			_dblCertConcSe = certifiedConcSd;
			_testSeriesDictionary = tsd;
			
			DateTimeFrom = null;
			DateTimeTo = null;

			IsAbsolute = isAbsolute;
		}
		#endregion

		#region properties
		/// <summary>
		/// Testiarvot tuplana, joita varten ohjelma laskee arvot, jos measuredConc:ia tai
		/// measuredSd:ta tai measuredN:ää ei ole asetettu erikseen.
		/// </summary>
		public TestSeriesReplicateDictionary TestSeriesDictionary
		{
			get { return _testSeriesDictionary; }
			set
			{
				// A new series drops the calculator and the measured values of the old one.
				_testSeriesDictionary = value;
				_calculator = null;
				if (value != null)
					_testSeriesList_PropertyChanged(this, null);
			}
		}

		/// <summary>
		/// The calculator is created once around the dictionary as it is at that moment. Replacing
		/// TestSeriesDictionary drops it, so the next read builds it around the new one.
		/// </summary>
		private CrmSampleCalculator Calculator
		{
			get
			{
				if (_calculator == null)
					_calculator = new CrmSampleCalculator(_testSeriesDictionary);

				return _calculator;
			}
		}

		/// <summary>
		/// Clearing the cached measured values forces the next read to recompute them from the
		/// series.
		/// </summary>
		void _testSeriesList_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_dblMeasuredConc = null;
			_dblMeasuredSd = null;
			_iResultN = null;
		}
			   
		/// <summary>
		/// Sertifioidun pitoisuus c ref
		/// </summary>
		public Double CertifiedConc
		{
			get
			{
				return _dblCertConc;
			}
			set
			{
				CheckPropertyChanged("CertifiedConc", ref _dblCertConc, ref value);
			}
		}
		/// <summary>
		/// Sertifioidun pitoisuuden epävarmuus, U
		/// </summary>
		public Double CertifiedConcSe
		{
			get
			{
				return _dblCertConcSe;
			}
			set
			{
				CheckPropertyChanged("CertifiedConcSe", ref _dblCertConcSe, ref value);
			}
		}
		/// <summary>
		/// Mitattu pitoisuus c_c
		/// </summary>
		public Double ResultConc
		{
			get
			{
				Double retVal = 0;
				try
				{
					// A null field means the value has not been computed yet. The first read
					// computes it, rounds it to 5 decimals and caches it.
					if (_dblMeasuredConc == null)
					{
						retVal = Math.Round(Calculator.Avg, 5);
						_dblMeasuredConc = retVal;
					}
					else
						retVal = _dblMeasuredConc.Value;
				}
				catch (Exception)
				{
					// Any failure in the calculation is rethrown as an ApplicationException, and
					// the inner exception is dropped.
					throw new ApplicationException("ResultConc can not be calculated from the given testseries. The testseries average cannot be calculated!");
				}
				return retVal;
			}
			set
			{
				Double? dblVal = value;
				CheckPropertyChanged("ResultConc", ref _dblMeasuredConc, ref dblVal);
			}
		}
		/// <summary>
		/// Mitatun pitoisuuden keskihajonta. SD
		/// HUOM. tässä on normaali keskihajonta, eikä RSD!!
		/// </summary>
		public Double ResultSd
		{
			get
			{
				// The relative and absolute Sd share one backing field, so only the variant that
				// matches IsAbsolute can be used.
				if (IsAbsolute)
					throw new ApplicationException("If set absolute, then relative result sd cannot be gotten.");

				Double retVal = 0;

				try
				{
					if (_dblMeasuredSd == null)
					{
						retVal = Math.Round(Calculator.Sd, 5);
						_dblMeasuredSd = retVal;
					}
					else
						retVal = _dblMeasuredSd.Value;
				}
				catch (Exception)
				{
					throw new ApplicationException("ResultSd can not be calculated from the given testseries. The testseries Sd cannot be calculated!");
				}
				return retVal;
			}
			set
			{
				if (IsAbsolute)
					throw new ApplicationException("If set absolute, then relative result sd cannot be set.");

				Double? dblVal = value;
				CheckPropertyChanged("ResultSd", ref _dblMeasuredSd, ref dblVal);
			}
		}

		public Double ResultAbsSd
		{
			get
			{
				if (!IsAbsolute)
					throw new ApplicationException("If set absolute = false, then absolute result sd cannot be gotten.");

				Double retVal = 0;

				try
				{
					if (_dblMeasuredSd == null)
					{
						retVal = Math.Round(Calculator.AbsSd, 5);
						_dblMeasuredSd = retVal;
					}
					else
						retVal = _dblMeasuredSd.Value;
				}
				catch (Exception)
				{
					throw new ApplicationException("ResultAbsSd can not be calculated from the given testseries. The testseries Sd cannot be calculated!");
				}
				return retVal;
			}
			set
			{
				if (!IsAbsolute)
					throw new ApplicationException("If set absolute = false, then absolute result sd cannot be set.");

				Double? dblVal = value;
				CheckPropertyChanged("ResultAbsSd", ref _dblMeasuredSd, ref dblVal);
			}
		}

		/// <summary>
		/// Mitattujen arvojen lukumäärä. N
		/// </summary>
		public Int32 ResultN
		{
			get
			{
				Int32 retVal = 0;
				try
				{
					if (_iResultN == null)
					{
						// Counts the valid rows of the series, and the result is cached like the
						// other derived values.
						retVal = Calculator.ValidRows().Count; // validissa laskee myös ainakin kaikki ne, jotka ovat numeerisia arvoja!!!
						_iResultN = retVal;
					}
					else
						retVal = _iResultN.Value;
				}
				catch (Exception)
				{
					throw new ApplicationException("ResultN can not be calculated from the given testseries. The testseries count cannot be calculated!");
				}
				return retVal;
			}
			set
			{
				Int32? iVal = value;
				CheckPropertyChanged("ResultN", ref _iResultN, ref iVal);
			}
		}

		/// <summary>
		/// Additional information to be entered manually
		/// </summary>
		public String AdditionalInformation
		{
			get
			{
				return _strAdditionalInformation;
			}
			set
			{
				CheckPropertyChanged("AdditionalInformation", ref _strAdditionalInformation, ref value);
			}
		}

		/// <summary>
		/// Unit for calculated series
		/// </summary>
		public String Unit
		{
			get { return _strUnit; }
			set { CheckPropertyChanged("Unit", ref _strUnit, ref value); }
		}

		/// <summary>
		/// Matrix to be calculated
		/// </summary>
		public String Matrix
		{
			get
			{
				return _strMatrix;
			}
			set
			{
				CheckPropertyChanged("Matrix", ref _strMatrix, ref value);
			}
		}


		/// <summary>
		/// Alimman mitatun arvon mittausaika
		/// </summary>
		public DateTime? DateTimeFrom
		{
			get { return _dtDateTimeFrom; }
			set { CheckPropertyChanged("DateTimeFrom", ref _dtDateTimeFrom, ref value); }
		}

		/// <summary>
		/// Korkeimman mitatun arvon mittausaika
		/// </summary>
		public DateTime? DateTimeTo
		{
			get { return _dtDateTimeTo; }
			set { CheckPropertyChanged("DateTimeTo", ref _dtDateTimeTo, ref value); }
		}

		/// <summary>
		/// The setter is private, so the mode can only be chosen through a constructor.
		/// </summary>
		[DataMember]
		/// <summary>
		/// Is testseries considered absolute or not.
		/// </summary>
		public Boolean IsAbsolute { get; private set; }
		#endregion

		#region interface implementation
		public double SolveUCref()
		{
			return _dblCertConcSe;
		}

		public double SolveBias()
		{
			// Gives the relative bias in percent, rounded to 5 decimals. For example, measured
			// 10.5 against certified 10 gives 5. A certified value of 0 gives an infinite or NaN
			// result.
			return Math.Round((((ResultConc - CertifiedConc) / CertifiedConc) * 100), 5);
		}

		public double SolveAbsUCref()
		{
			return _dblCertConcSe;
		}

		public double SolveAbsBias()
		{
			// Gives the absolute bias in concentration units, without rounding.
			return ResultConc - CertifiedConc;
		}
		#endregion
	}
}
