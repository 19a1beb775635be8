/*
 * Provides helpers for three jobs: locating the StaticResources folder, loading images embedded in
 * this assembly, and upgrading saved calculation methods between data model versions.
 * ConvertToMUkit2Method turns a SolmeRenCalculatorVersion1.Method into a Version2 one.
 * ConvertToMUkit3Method turns a Version2 method into the current SolmeRenCalculator model. The
 * output type of the first is the input type of the second, so the two can be chained to lift
 * Version1 data to the current model. Each conversion walks the method's concentration levels,
 * infers missing bias and reproducibility types from the data present, and rebuilds contributors
 * and sample data in the target model's types, with two private helpers converting test series
 * lists. Input that fits none of the supported cases stops the conversion with an exception
 * instead of returning a partial method.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using SolmeRenCalculatorVersion1;
using System.Linq;

namespace GarnoRa.Components
{
	/// <summary>
	/// Holds no state, so its methods can be called in any order and from any caller.
	/// </summary>
	public static class Misc
	{
		/// <summary>
		/// When a debugger is attached, the folder is resolved two levels above the startup folder,
		/// which is the source tree layout for a build run from the IDE. Otherwise it has to sit
		/// in the application's base folder, next to the executable. Both results end with a
		/// directory separator, so callers can append a file name directly.
		/// </summary>
		public static string GetImagePath()
		{
			string retVal;

			// IsAttached is read on every call, so the chosen folder follows whether a debugger is
			// attached at that moment.
			if ( Debugger.IsAttached )
			{
				// GetFullPath resolves the two ".." segments. A startup folder ending in bin\Debug
				// therefore yields the project folder's StaticResources, followed by a separator.
				retVal = Path.GetFullPath( Path.Combine( Application.StartupPath, "..", "..", "StaticResources" ) ) + Path.DirectorySeparatorChar;
			}
			else
			{
				// No ".." segments occur here, so Path.Combine is enough. It accepts a base
				// directory with or without a trailing separator.
				retVal = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "StaticResources" ) + Path.DirectorySeparatorChar;
			}

			return retVal;
		}

		/// <summary>
		/// Returns a new Bitmap that the caller owns and should dispose. The embedded stream and
		/// the decoded image are both released before the method returns.
		/// </summary>
		public static Image LoadImage(string name)
		{
			Type t = typeof(Misc);

			// The assembly is taken from the Misc type and not from the caller. Only images
			// compiled into the assembly that holds this class can be found.
			Assembly asm = Assembly.GetAssembly(t);

			// The resource name is the fixed prefix followed by name, so name must match the
			// embedded file exactly. For example, "x.png" looks up "GarnoRa.Images.x.png".
			// Manifest resource lookup is case-sensitive.
			using(Stream s = asm.GetManifestResourceStream ("GarnoRa.Images." + name)) 
			{
				// A missing resource gives a null stream. It is reported as
				// ArgumentOutOfRangeException for the name parameter, with the name in the
				// message.
				if( s == null ) 
				{
					throw new ArgumentOutOfRangeException("name", "Image not found: " + name);
				}

				// GDI+ can need the source stream for the lifetime of an Image, and the stream is
				// disposed on return, so a copy that does not depend on it is returned.
				using (Image image = Image.FromStream(s))
					return new Bitmap(image);
			}
		}

		#region ConvertMUkitMethods
                /// <summary>
                /// Builds a new Version2 method from a Version1 method and only reads the source.
                /// Each concentration level is converted in source order into one Version2
                /// UncertaintySolver. If any level throws, the exception leaves the method and
                /// nothing is returned.
                /// </summary>
                internal static SolmeRenCalculatorVersion2.Method ConvertToMUkit2Method(SolmeRenCalculatorVersion1.Method methodRead)
                {                                        
                    SolmeRenCalculatorVersion2.Method methodReturn = new SolmeRenCalculatorVersion2.Method();

                    // Method header fields are copied one to one. They do not depend on level
                    // data, so they are set before the levels are processed.
                    methodReturn.AdditionalInformation = methodRead.AdditionalInformation;
                    methodReturn.AnalysisMethod = methodRead.AnalysisMethod;
                    methodReturn.Analyte = methodRead.Analyte;                    
                    methodReturn.Matrix = methodRead.Matrix;
                    methodReturn.Name = methodRead.Name;
                    methodReturn.Preparation = methodRead.Preparation;
                    methodReturn.Unit = methodRead.Unit;

                    foreach (SolmeRenCalculatorVersion1.UncertaintySolver uc in methodRead.ConcentrationLevels)
                    {
                        SolmeRenCalculatorVersion2.UncertaintySolver ucs = new SolmeRenCalculatorVersion2.UncertaintySolver();

                        // When no bias type is stored, it is inferred from the runtime type of
                        // BiasContributor: CrmSeries gives Crm, RecoveryTestSeries gives
                        // RecoveryTest, and InterlaboratoryComparisonSeries gives
                        // InterLabComparison. A null contributor matches none of these. A level
                        // with neither a stored bias type nor a contributor therefore throws
                        // ApplicationException. A stored type has its Value wrapped in a new
                        // Version2 BiasType.
                        if (uc.BiasType == (SolmeRenCalculatorVersion1.UncertaintyComponentType)null)
                        {
                            if (uc.BiasContributor is SolmeRenCalculatorVersion1.CrmSeries)
                                ucs.BiasType = SolmeRenCalculatorVersion2.BiasTypes.Crm;
                            else if (uc.BiasContributor is SolmeRenCalculatorVersion1.RecoveryTestSeries)
                                ucs.BiasType = SolmeRenCalculatorVersion2.BiasTypes.RecoveryTest;
                            else if (uc.BiasContributor is SolmeRenCalculatorVersion1.InterlaboratoryComparisonSeries)
                                ucs.BiasType = SolmeRenCalculatorVersion2.BiasTypes.InterLabComparison;
                            else
                                throw (new ApplicationException("Bias type not supported! File cannot be opened or similar action done!"));
                        }
                        else
                            ucs.BiasType = new SolmeRenCalculatorVersion2.BiasType(uc.BiasType.Value);

                        ucs.LimitHigh = uc.LimitHigh;
                        ucs.LimitLow = uc.LimitLow;

                        // Reproducibility is inferred the same way from the samples present.
                        // Control and replicate samples together give
                        // ControlSamplesAndReplicateSamples, and control samples alone give
                        // ControlSamples. Replicate samples without control samples, or no samples
                        // at all, throw ApplicationException, so a level without a stored type
                        // needs control samples to convert.
                        if (uc.ReproducibilityType == (SolmeRenCalculatorVersion1.UncertaintyComponentType)null)
                        {
                            if (uc.ControlSamples != null && uc.ReplicateSamples != null)
                                ucs.ReproducibilityType = SolmeRenCalculatorVersion2.ReproducibilityTypes.ControlSamplesAndReplicateSamples;
                            else if (uc.ControlSamples != null)
                                ucs.ReproducibilityType = SolmeRenCalculatorVersion2.ReproducibilityTypes.ControlSamples;
                            else
                                throw (new ApplicationException("Repdroducibility type not supported! File cannot be opened or similar action done!"));
                        }
                        else
                            ucs.ReproducibilityType = new SolmeRenCalculatorVersion2.ReproducibilityType(uc.ReproducibilityType.Value);

                        ucs.Unit = uc.Unit;

                        #region BiasContributor
                        // The contributor is rebuilt in the Version2 class that matches its
                        // Version1 class, and a null contributor stays null. A contributor of any
                        // other class enters no branch and leaves ucs.BiasContributor unassigned.
                        // That case only gets this far when a bias type was stored, because
                        // inference throws on it.
                        if (uc.BiasContributor == null)
                        {
                            ucs.BiasContributor = null;
                        }
                        else if (uc.BiasContributor is SolmeRenCalculatorVersion1.CrmSeries)
                        {
                            SolmeRenCalculatorVersion1.CrmSeries arOld = (SolmeRenCalculatorVersion1.CrmSeries)uc.BiasContributor;
                            SolmeRenCalculatorVersion2.CrmSeries arNew = new SolmeRenCalculatorVersion2.CrmSeries();

                            // CRM entries are copied field by field in their original order. This
                            // includes the certified and measured concentrations, the result count
                            // and standard deviation, and the date range.
                            foreach (SolmeRenCalculatorVersion1.Crm crmOld in arOld)
                            {
                                SolmeRenCalculatorVersion2.Crm crmNew = new SolmeRenCalculatorVersion2.Crm(0.0, 0.0, 0.0, 0.0, 0, false);

                                crmNew.AdditionalInformation = crmOld.AdditionalInformation;
                                crmNew.CertifiedConc = crmOld.CertifiedConc;
                                crmNew.CertifiedConcSe = crmOld.CertifiedConcSe;
                                crmNew.DateTimeFrom = crmOld.DateTimeFrom;
                                crmNew.DateTimeTo = crmOld.DateTimeTo;
                                crmNew.Matrix = crmOld.Matrix;
                                crmNew.ResultConc = crmOld.ResultConc;
                                crmNew.ResultN = crmOld.ResultN;
                                crmNew.ResultSd = crmOld.ResultSd;
                                crmNew.Unit = crmOld.Unit;

                                // A CRM's own test series list is optional. When it is null, the
                                // new CRM is left with whatever TestSeriesList it starts with.
                                if (crmOld.TestSeriesList != null)
                                {
                                    SolmeRenCalculatorVersion2.TestSeriesList tsl = ConvertTestSeriesListToMUkit2(crmOld.TestSeriesList);
                                    crmNew.TestSeriesList = tsl;
                                }
                                arNew.Add(crmNew);
                            }

                            ucs.BiasContributor = arNew;
                        }
                        else if (uc.BiasContributor is SolmeRenCalculatorVersion1.InterlaboratoryComparisonSeries)
                        {
                            SolmeRenCalculatorVersion1.InterlaboratoryComparisonSeries arOld = (SolmeRenCalculatorVersion1.InterlaboratoryComparisonSeries)uc.BiasContributor;
                            SolmeRenCalculatorVersion2.InterlaboratoryComparisonSeries arNew = new SolmeRenCalculatorVersion2.InterlaboratoryComparisonSeries();

                            // Interlaboratory comparison entries copy their measured and assigned
                            // concentrations, standard deviation, participant and replicate
                            // counts, and descriptive fields unchanged.
                            foreach (SolmeRenCalculatorVersion1.InterlaboratoryComparison loOld in arOld)
                            {
                                SolmeRenCalculatorVersion2.InterlaboratoryComparison loNew = new SolmeRenCalculatorVersion2.InterlaboratoryComparison(0.0, 0.0, 0.0, 0, false);

                                loNew.MeasuredConc = loOld.MeasuredConc;
                                loNew.AssignedConc = loOld.AssignedConc;
                                loNew.Sd = loOld.Sd;
                                loNew.PartcipantCount = loOld.PartcipantCount;

                                loNew.AddInfo = loOld.AddInfo;
                                loNew.Analyte = loOld.Analyte;
                                loNew.Arranger = loOld.Arranger;
                                loNew.Date = loOld.Date;
                                loNew.IsMedianOrRobustMean = loOld.IsMedianOrRobustMean;
                                loNew.Matrix = loOld.Matrix;
                                loNew.ReplCount = loOld.ReplCount;
                                loNew.Unit = loOld.Unit;
                                
                                arNew.Add(loNew);
                            }

                            ucs.BiasContributor = arNew;
                        }
                        else if (uc.BiasContributor is SolmeRenCalculatorVersion1.RecoveryTestSeries)
                        {
                            SolmeRenCalculatorVersion1.RecoveryTestSeries arOld = (SolmeRenCalculatorVersion1.RecoveryTestSeries)uc.BiasContributor;
                            SolmeRenCalculatorVersion2.RecoveryTestSeries arNew = new SolmeRenCalculatorVersion2.RecoveryTestSeries();

                            // Series-level values of a recovery test series are copied first. The
                            // individual tests are then rebuilt one by one.
                            arNew.UVol = arOld.UVol;
                            arNew.UConc = arOld.UConc;
                            arNew.AdditionalInformation = arOld.AdditionalInformation;
                            arNew.Conc = arOld.Conc;

                            // A null RecoveryTests list adds no tests. The new series'
                            // RecoveryTests collection is filled in place, so it has to exist once
                            // the series is constructed.
                            if (arOld.RecoveryTests != null)
                            {
                                foreach (SolmeRenCalculatorVersion1.RecoveryTest oldrt in arOld.RecoveryTests)
                                {
                                    // Each test is created from its Recovery value. Its
                                    // description, approximate final concentration, measurement
                                    // time and standard solution amount are then copied.
                                    SolmeRenCalculatorVersion2.RecoveryTest rt = new SolmeRenCalculatorVersion2.RecoveryTest(oldrt.Recovery);

                                    rt.AdditionalInformation = oldrt.AdditionalInformation;
                                    rt.ApproximatedFinalConc = oldrt.ApproximatedFinalConc;
                                    rt.DateTimeMeasured = oldrt.DateTimeMeasured;
                                    rt.StandardSolutionAmount = oldrt.StandardSolutionAmount;

                                    arNew.RecoveryTests.Add(rt);
                                }
                            }

                            ucs.BiasContributor = arNew;
                        }
                        #endregion

                        #region ControlSamples
                        // Control samples come in one of two forms. A raw TestSeriesList goes
                        // through ConvertTestSeriesListToMUkit2. Anything else is cast to the
                        // summary form TestSeriesListResults, and a third type makes that cast
                        // throw InvalidCastException.
                        if (uc.ControlSamples == null)
                        {
                            ucs.ControlSamples = null;
                        }
                        else if (uc.ControlSamples is SolmeRenCalculatorVersion1.TestSeriesList)
                        {                            
                            ucs.ControlSamples = ConvertTestSeriesListToMUkit2((SolmeRenCalculatorVersion1.TestSeriesList)uc.ControlSamples);
                        }
                        else
                        {
                            SolmeRenCalculatorVersion1.TestSeriesListResults tslOld = (SolmeRenCalculatorVersion1.TestSeriesListResults)uc.ControlSamples;

                            SolmeRenCalculatorVersion2.TestSeriesListResults tslNew = new SolmeRenCalculatorVersion2.TestSeriesListResults();
                            
                            // The summary statistics are copied as stored and are not recomputed
                            // from any series data.
                            tslNew.AddInfo = tslOld.AddInfo;
                            tslNew.Avg = tslOld.Avg;
                            tslNew.Count = tslOld.Count;
                            tslNew.DateTimeFrom = tslOld.DateTimeFrom;
                            tslNew.DateTimeTo = tslOld.DateTimeTo;
                            tslNew.Matrix = tslOld.Matrix;
                            tslNew.Max = tslOld.Max;
                            tslNew.Min = tslOld.Min;
                            tslNew.ParallellCount = tslOld.ParallellCount;
                            tslNew.Sd = tslOld.Sd;
                            tslNew.SdFromAvgRange = tslOld.SdFromAvgRange;
                            tslNew.Unit = tslOld.Unit;

                            ucs.ControlSamples = tslNew;
                        }
                        #endregion

                        #region ReplicateSamples
                        // Replicate samples follow the same two-form rule as control samples, with
                        // null kept as null.
                        if (uc.ReplicateSamples == null)
                        {
                            ucs.ReplicateSamples = null;
                        }
                        else if (uc.ReplicateSamples is SolmeRenCalculatorVersion1.TestSeriesList)
                        {
                            ucs.ReplicateSamples = ConvertTestSeriesListToMUkit2((SolmeRenCalculatorVersion1.TestSeriesList)uc.ReplicateSamples);
                        }
                        else
                        {
                            SolmeRenCalculatorVersion1.TestSeriesListResults tslOld = (SolmeRenCalculatorVersion1.TestSeriesListResults)uc.ReplicateSamples;

                            SolmeRenCalculatorVersion2.TestSeriesListResults tslNew = new SolmeRenCalculatorVersion2.TestSeriesListResults();

                            tslNew.AddInfo = tslOld.AddInfo;
                            tslNew.Avg = tslOld.Avg;
                            tslNew.Count = tslOld.Count;
                            tslNew.DateTimeFrom = tslOld.DateTimeFrom;
                            tslNew.DateTimeTo = tslOld.DateTimeTo;
                            tslNew.Matrix = tslOld.Matrix;
                            tslNew.Max = tslOld.Max;
                            tslNew.Min = tslOld.Min;
                            tslNew.ParallellCount = tslOld.ParallellCount;
                            tslNew.Sd = tslOld.Sd;
                            tslNew.SdFromAvgRange = tslOld.SdFromAvgRange;
                            tslNew.Unit = tslOld.Unit;

                            ucs.ReplicateSamples = tslNew;
                        }
                        #endregion

                        // The ready flag is taken as stored and is not re-evaluated against the
                        // converted data.
                        ucs.IsReady = uc.IsReady;
                        ucs.AdditionalInformation = uc.AdditionalInformation;

                        // The level is appended only after all of its parts have converted, so a
                        // level that throws never enters the new method.
                        methodReturn.ConcentrationLevels.Add(ucs);
                    }
                    
                    return methodReturn;
                }

                /// <summary>
                /// Converts a Version1 test series list item by item, in order, into a Version2
                /// list, then copies the list-level fields. The caller must pass a non-null list.
                /// </summary>
                private static SolmeRenCalculatorVersion2.TestSeriesList ConvertTestSeriesListToMUkit2(SolmeRenCalculatorVersion1.TestSeriesList tsl)
                {
                    SolmeRenCalculatorVersion2.TestSeriesList tslOut = new SolmeRenCalculatorVersion2.TestSeriesList();

                    // Each item is either a TestSeries holding individual tests or, in every other
                    // case, is cast to TestSeriesResult. Another ITestSeries implementation would
                    // make that cast throw InvalidCastException.
                    foreach (SolmeRenCalculatorVersion1.ITestSeries os in tsl.TestSeriesArray)
                    {
                        if (os is SolmeRenCalculatorVersion1.TestSeries)
                        {
                            SolmeRenCalculatorVersion1.TestSeries old = (SolmeRenCalculatorVersion1.TestSeries)os;
                            // Name and Date go through the constructor. Each test copies only its
                            // concentration and replicate number.
                            SolmeRenCalculatorVersion2.TestSeries nev = new SolmeRenCalculatorVersion2.TestSeries(old.Name, old.Date);

                            foreach (SolmeRenCalculatorVersion1.Test oldTest in old.Tests)
                            {
                                SolmeRenCalculatorVersion2.Test newTest = new SolmeRenCalculatorVersion2.Test();
                              
                                newTest.Conc = oldTest.Conc;
                                newTest.ReplNo = oldTest.ReplNo;

                                nev.Add(newTest);
                            }

                            tslOut.Add(nev);
                        }
                        else
                        {
                            SolmeRenCalculatorVersion1.TestSeriesResult old = (SolmeRenCalculatorVersion1.TestSeriesResult)os;
                            // A summary item copies its average, count, date, extremes and name;
                            // there are no individual tests to carry.
                            SolmeRenCalculatorVersion2.TestSeriesResult nev = new SolmeRenCalculatorVersion2.TestSeriesResult();
                            
                            nev.Avg = old.Avg;
                            nev.Count = old.Count;
                            nev.Date = old.Date;
                            nev.Max = old.Max;
                            nev.Min = old.Min;
                            nev.Name = old.Name;

                            tslOut.Add(nev);
                        }
                    }

                    // List-level fields are set after the items. An empty list still yields an
                    // empty Version2 list that carries these fields.
                    tslOut.AddInfo = tsl.AddInfo;
                    tslOut.Matrix = tsl.Matrix;
                    tslOut.Unit = tsl.Unit;

                    return tslOut;
                }

                /// <summary>
                /// Converts a Version2 method into the current model. Levels may be
                /// UncertaintySolver or UncertaintySolverAbsolute, and the matching current class
                /// is created for each. Sample data are not stored as lists: they are loaded into
                /// the new level's ControlSampleManager and RoutineSampleManager, either through
                /// their calculators from raw series or directly from stored summary values.
                /// </summary>
                internal static SolmeRenCalculator.Method ConvertToMUkit3Method(SolmeRenCalculatorVersion2.Method methodRead)
                {
                    SolmeRenCalculator.Method methodReturn = new SolmeRenCalculator.Method();

                    methodReturn.AdditionalInformation = methodRead.AdditionalInformation;
                    methodReturn.AnalysisMethod = methodRead.AnalysisMethod;
                    methodReturn.Analyte = methodRead.Analyte;
                    methodReturn.Matrix = methodRead.Matrix;
                    methodReturn.Name = methodRead.Name;
                    methodReturn.Preparation = methodRead.Preparation;
                    methodReturn.Unit = methodRead.Unit;

                    foreach (SolmeRenCalculatorVersion2.UncertaintySolverBase ucOld in methodRead.ConcentrationLevels)
                    {
                        SolmeRenCalculator.UncertaintySolverBase ucNew;
                        
                        // The concrete solver class decides which class is created. Every later
                        // assignment goes through the shared base type, so it applies to both
                        // kinds alike.
                        if ((ucOld) is SolmeRenCalculatorVersion2.UncertaintySolver)
                            ucNew = new SolmeRenCalculator.UncertaintySolver();
                        else if ((ucOld) is SolmeRenCalculatorVersion2.UncertaintySolverAbsolute)
                            ucNew = new SolmeRenCalculator.UncertaintySolverAbsolute();
                        else
                            throw(new ApplicationException("Uncertainty solver type not supported! File cannot be opened or similar action done!"));

                        ucNew.AdditionalInformation = ucOld.AdditionalInformation;

                        // The same inference as in the Version1 step applies, with the same
                        // ApplicationException cases when neither a stored type nor matching data
                        // is present.
                        if (ucOld.BiasType == (SolmeRenCalculatorVersion2.UncertaintyComponentType)null)
                        {
                            if (ucOld.BiasContributor is SolmeRenCalculatorVersion2.CrmSeries)
                                ucNew.BiasType = SolmeRenCalculator.BiasTypes.Crm;
                            else if (ucOld.BiasContributor is SolmeRenCalculatorVersion2.RecoveryTestSeries)
                                ucNew.BiasType = SolmeRenCalculator.BiasTypes.RecoveryTest;
                            else if (ucOld.BiasContributor is SolmeRenCalculatorVersion2.InterlaboratoryComparisonSeries)
                                ucNew.BiasType = SolmeRenCalculator.BiasTypes.InterLabComparison;
                            else
                                throw (new ApplicationException("Bias type not supported! File cannot be opened or similar action done!"));
                        }
                        else
                            ucNew.BiasType = new SolmeRenCalculator.BiasType(ucOld.BiasType.Value);

                        ucNew.IsReady = ucOld.IsReady;
                        ucNew.LimitHigh = ucOld.LimitHigh;
                        ucNew.LimitLow = ucOld.LimitLow;
                        // Each new level refers back to the method it is being added to.
                        ucNew.Method = methodReturn;

                        if (ucOld.ReproducibilityType == (SolmeRenCalculatorVersion2.UncertaintyComponentType)null)
                        {
                            if (ucOld.ControlSamples != null && ucOld.ReplicateSamples != null)
                                ucNew.ReproducibilityType = SolmeRenCalculator.ReproducibilityTypes.ControlSamplesAndReplicateSamples;
                            else if (ucOld.ControlSamples != null)
                                ucNew.ReproducibilityType = SolmeRenCalculator.ReproducibilityTypes.ControlSamples;
                            else
                                throw (new ApplicationException("Repdroducibility type not supported! File cannot be opened or similar action done!"));
                        }
                        else
                            ucNew.ReproducibilityType = new SolmeRenCalculator.ReproducibilityType(ucOld.ReproducibilityType.Value);

                        ucNew.Unit = ucOld.Unit;
                        
                        #region BiasContributor

                        // A null contributor is skipped and leaves the new level's contributor
                        // unassigned. A contributor of an unlisted class is skipped the same way.
                        if (ucOld.BiasContributor != null)
                        {
                            if (ucOld.BiasContributor is SolmeRenCalculatorVersion2.CrmSeries)
                            {
                                SolmeRenCalculatorVersion2.CrmSeries arOld = (SolmeRenCalculatorVersion2.CrmSeries)ucOld.BiasContributor;
                                SolmeRenCalculator.CrmSeries arNew = new SolmeRenCalculator.CrmSeries();

                                foreach (SolmeRenCalculatorVersion2.Crm crmOld in arOld)
                                {
                                    // IsAbsolute is passed to the constructor and also chooses
                                    // which deviation is copied. ResultAbsSd is copied for
                                    // absolute CRMs and ResultSd for the others; the other value
                                    // is not carried over.
                                    SolmeRenCalculator.Crm crmNew = new SolmeRenCalculator.Crm(0.0, 0.0, 0.0, 0.0, 0, crmOld.IsAbsolute);

                                    crmNew.AdditionalInformation = crmOld.AdditionalInformation;
                                    crmNew.CertifiedConc = crmOld.CertifiedConc;
                                    crmNew.CertifiedConcSe = crmOld.CertifiedConcSe;
                                    crmNew.DateTimeFrom = crmOld.DateTimeFrom;
                                    crmNew.DateTimeTo = crmOld.DateTimeTo;
                                    crmNew.Matrix = crmOld.Matrix;
                                    crmNew.ResultConc = crmOld.ResultConc;
                                    crmNew.ResultN = crmOld.ResultN;

                                    if (crmOld.IsAbsolute)
                                        crmNew.ResultAbsSd = crmOld.ResultAbsSd;
                                    else
                                        crmNew.ResultSd = crmOld.ResultSd;

                                    crmNew.Unit = crmOld.Unit;

                                    // The CRM's series list becomes a replicate dictionary.
                                    // ConvertToTestSeriesDictionary throws
                                    // ArgumentOutOfRangeException for a list with no series, so an
                                    // empty but non-null list stops the whole conversion.
                                    if (crmOld.TestSeriesList != null)
                                        crmNew.TestSeriesDictionary = ConvertToTestSeriesDictionary(crmOld.TestSeriesList);

                                    arNew.Add(crmNew);
                                }

                                ucNew.BiasContributor = arNew;
                            }
                            else if (ucOld.BiasContributor is SolmeRenCalculatorVersion2.InterlaboratoryComparisonSeries)
                            {
                                SolmeRenCalculatorVersion2.InterlaboratoryComparisonSeries arOld = (SolmeRenCalculatorVersion2.InterlaboratoryComparisonSeries)ucOld.BiasContributor;
                                SolmeRenCalculator.InterlaboratoryComparisonSeries arNew = new SolmeRenCalculator.InterlaboratoryComparisonSeries();

                                foreach (SolmeRenCalculatorVersion2.InterlaboratoryComparison loOld in arOld)
                                {
                                    // IsAbsolute goes into the constructor. The Version2 fields
                                    // AssignedUC, AssignedValueEstimationMethod, ConsensusValue
                                    // and SampleName are copied alongside the older ones.
                                    SolmeRenCalculator.InterlaboratoryComparison loNew = new SolmeRenCalculator.InterlaboratoryComparison(0.0, 0.0, 0.0, 0, loOld.IsAbsolute);

                                    loNew.AddInfo = loOld.AddInfo;
                                    loNew.Analyte = loOld.Analyte;
                                    loNew.Arranger = loOld.Arranger;
                                    loNew.AssignedConc = loOld.AssignedConc;
                                    loNew.AssignedUC = loOld.AssignedUC;
                                    loNew.AssignedValueEstimationMethod = loOld.AssignedValueEstimationMethod;
                                    loNew.ConsensusValue = loOld.ConsensusValue;
                                    loNew.Date = loOld.Date;
                                    loNew.IsMedianOrRobustMean = loOld.IsMedianOrRobustMean;
                                    loNew.Matrix = loOld.Matrix;
                                    loNew.MeasuredConc = loOld.MeasuredConc;
                                    loNew.PartcipantCount = loOld.PartcipantCount;
                                    loNew.ReplCount = loOld.ReplCount;
                                    loNew.SampleName = loOld.SampleName;
                                    loNew.Sd = loOld.Sd;
                                    loNew.Unit = loOld.Unit;
                                        
                                    arNew.Add(loNew);
                                }

                                ucNew.BiasContributor = arNew;
                            }
                            else if (ucOld.BiasContributor is SolmeRenCalculatorVersion2.RecoveryTestSeries)
                            {
                                SolmeRenCalculatorVersion2.RecoveryTestSeries arOld = (SolmeRenCalculatorVersion2.RecoveryTestSeries)ucOld.BiasContributor;
                                SolmeRenCalculator.RecoveryTestSeries arNew = new SolmeRenCalculator.RecoveryTestSeries();

                                arNew.AdditionalInformation = arOld.AdditionalInformation;
                                arNew.Conc = arOld.Conc;
                                arNew.UConc = arOld.UConc;
                                arNew.UVol = arOld.UVol;

                                // A null RecoveryTests list adds no tests. Otherwise each test is
                                // rebuilt in order from its Recovery value plus its remaining
                                // fields.
                                if (arOld.RecoveryTests != null)
                                {
                                    foreach (SolmeRenCalculatorVersion2.RecoveryTest oldrt in arOld.RecoveryTests)
                                    {
                                        SolmeRenCalculator.RecoveryTest rt = new SolmeRenCalculator.RecoveryTest(oldrt.Recovery);

                                        rt.AdditionalInformation = oldrt.AdditionalInformation;
                                        rt.ApproximatedFinalConc = oldrt.ApproximatedFinalConc;
                                        rt.DateTimeMeasured = oldrt.DateTimeMeasured;
                                        rt.Recovery = oldrt.Recovery;
                                        rt.StandardSolutionAmount = oldrt.StandardSolutionAmount;

                                        arNew.RecoveryTests.Add(rt);
                                    }
                                }

                                ucNew.BiasContributor = arNew;
                            }
                        }
                        #endregion

                        #region ControlSamples

                        // Control samples are not kept as a list. They are loaded into the
                        // ControlSampleManager that the new solver exposes.
                        if (ucOld.ControlSamples != null)
                        {
                            if (ucOld.ControlSamples is SolmeRenCalculatorVersion2.TestSeriesList)
                            {                                
                                SolmeRenCalculator.SampleManager csm = ucNew.ControlSampleManager;
                                SolmeRenCalculator.SampleCalculator csc = csm.Calculator;

                                // The converted dictionary is assigned to the calculator first.
                                // The statistics copied below are read from the calculator only
                                // after that assignment.
                                csc.TestSeriesDictionary = ConvertToTestSeriesDictionary((SolmeRenCalculatorVersion2.TestSeriesList)ucOld.ControlSamples);
                                
                                // With no valid rows, none of the statistics are copied, and the
                                // manager keeps its existing values beside the new dictionary.
                                if (csc.TestSeriesDictionary.ValidRows.Count > 0)
                                {                   
                                    csm.AbsSd = csc.AbsSd;                                    
                                    csm.Avg = csc.Avg;
                                    csm.AvgMax = csc.AvgMax;
                                    csm.AvgMin = csc.AvgMin;
                                    
                                    csm.Sd = csc.Sd;

                                    if (csc.TestSeriesDictionary != null)
                                    {                                    
                                        csm.AbsSdPooled = csc.AbsSdPooled;
                                        csm.SdPooled = csc.SdPooled;

                                        // The level's IsAbsolute flag picks SdFromAbsAvgRange or
                                        // SdFromAvgRange from the calculator. Either value is
                                        // stored in the manager's SdFromAvgRange.
                                        if (ucOld.IsAbsolute)
                                            csm.SdFromAvgRange = csc.SdFromAbsAvgRange;
                                        else
                                            csm.SdFromAvgRange = csc.SdFromAvgRange;   
                                    }
                                }
                            }
                            else
                            {
                                // Summary form: stored values go straight into the manager under
                                // new names. Max becomes AvgMax, Min becomes AvgMin,
                                // ParallellCount becomes ReplicateCount and Count becomes
                                // RowCount. No calculator or dictionary is involved.
                                SolmeRenCalculatorVersion2.TestSeriesListResults tslOld = (SolmeRenCalculatorVersion2.TestSeriesListResults)ucOld.ControlSamples;

                                SolmeRenCalculator.SampleManager tslNew = ucNew.ControlSampleManager;

                                tslNew.AbsSd = tslOld.AbsSd;
                                tslNew.AddInfo = tslOld.AddInfo;
                                tslNew.Avg = tslOld.Avg;
                                tslNew.AvgMax = tslOld.Max;
                                tslNew.AvgMin = tslOld.Min;                                
                                tslNew.DateTimeFrom = tslOld.DateTimeFrom;
                                tslNew.DateTimeTo = tslOld.DateTimeTo;
                                tslNew.Matrix = tslOld.Matrix;
                                tslNew.ReplicateCount = tslOld.ParallellCount;
                                tslNew.RowCount = tslOld.Count;
                                tslNew.Sd = tslOld.Sd;
                                tslNew.SdFromAvgRange = tslOld.SdFromAvgRange;
                                tslNew.Unit = tslOld.Unit;
                            }
                        }
                        #endregion

                        #region ReplicateSamples
                        // Replicate samples are loaded into the RoutineSampleManager. They use the
                        // same two forms and the same valid-row rule as control samples.
                        if (ucOld.ReplicateSamples != null)
                        {
                            if (ucOld.ReplicateSamples is SolmeRenCalculatorVersion2.TestSeriesList)
                            {
                                SolmeRenCalculator.SampleManager rmOut = ucNew.RoutineSampleManager;
                                SolmeRenCalculator.SampleCalculator rmScl = rmOut.Calculator;

                                rmScl.TestSeriesDictionary = ConvertToTestSeriesDictionary((SolmeRenCalculatorVersion2.TestSeriesList)ucOld.ReplicateSamples);

                                if (rmScl.TestSeriesDictionary.ValidRows.Count > 0)
                                {                        
                                    rmOut.AbsSd = rmScl.AbsSd;
                                    rmOut.AbsSdPooled = rmScl.AbsSdPooled;
                                    rmOut.Avg = rmScl.Avg;
                                    rmOut.AvgMax = rmScl.AvgMax;
                                    rmOut.AvgMin = rmScl.AvgMin;
                                    rmOut.Sd = rmScl.Sd;

                                    // As for control samples, the level's IsAbsolute flag decides
                                    // which range-based deviation is stored.
                                    if (ucOld.IsAbsolute)
                                        rmOut.SdFromAvgRange = rmScl.SdFromAbsAvgRange;
                                    else
                                        rmOut.SdFromAvgRange = rmScl.SdFromAvgRange;

                                    rmOut.SdPooled = rmScl.SdPooled;
                                }
                            }
                            else
                            {
                                // For routine samples in summary form, the stored AbsSd goes into
                                // AbsSdPooled and SdFromAvgRange goes into SdPooled. The
                                // control-sample path instead places them in AbsSd and
                                // SdFromAvgRange. The other names map as for control samples.
                                SolmeRenCalculatorVersion2.TestSeriesListResults tslOld = (SolmeRenCalculatorVersion2.TestSeriesListResults)ucOld.ReplicateSamples;
                                SolmeRenCalculator.SampleManager tslNew = ucNew.RoutineSampleManager;

                                tslNew.AbsSdPooled = tslOld.AbsSd;
                                tslNew.AddInfo = tslOld.AddInfo;
                                tslNew.Avg = tslOld.Avg;
                                tslNew.AvgMax = tslOld.Max;
                                tslNew.AvgMin = tslOld.Min;
                                tslNew.DateTimeFrom = tslOld.DateTimeFrom;
                                tslNew.DateTimeTo = tslOld.DateTimeTo;
                                tslNew.Matrix = tslOld.Matrix;
                                tslNew.ReplicateCount = tslOld.ParallellCount;
                                tslNew.RowCount = tslOld.Count;
                                tslNew.Sd = tslOld.Sd;
                                tslNew.SdPooled = tslOld.SdFromAvgRange;
                                tslNew.Unit = tslOld.Unit;
                            }
                        }
                        #endregion

                        // The level is added only once every part has converted, so a throwing
                        // level never reaches the returned method.
                        methodReturn.ConcentrationLevels.Add(ucNew);
                    }

                    return methodReturn;
                }

                /// <summary>
                /// Builds the current model's replicate dictionary from a Version2 list. The first
                /// item's type decides the form for the whole list: raw tests become replicate
                /// rows, and summary items become summary rows wrapped by the replicate dictionary.
                /// In both forms one empty row is appended after the data, and the list-level
                /// fields are copied.
                /// </summary>
                private static SolmeRenCalculator.TestSeriesReplicateDictionary ConvertToTestSeriesDictionary(SolmeRenCalculatorVersion2.TestSeriesList tsl)
                {                    
                    SolmeRenCalculator.TestSeriesReplicateDictionary out2;
                    int index = 0;

                    // The empty check comes before First(), which would otherwise throw
                    // InvalidOperationException. An empty list is reported instead as
                    // ArgumentOutOfRangeException for tsl.
                    if (tsl.TestSeriesArray.Count == 0)
                        throw (new ArgumentOutOfRangeException("tsl"));

                    // Only the first item is inspected. In the raw branch every item is then cast
                    // to TestSeries, so a list that mixes raw and summary items throws
                    // InvalidCastException. The summary branch reads items through ITestSeries and
                    // accepts any implementation.
                    if (tsl.TestSeriesArray.First() is SolmeRenCalculatorVersion2.TestSeries)
                    {                        
                        out2 = new SolmeRenCalculator.TestSeriesReplicateDictionary();
                        
                        foreach (SolmeRenCalculatorVersion2.ITestSeries ts in tsl.TestSeriesArray)
                        {
                            SolmeRenCalculatorVersion2.TestSeries tsOld = (SolmeRenCalculatorVersion2.TestSeries)ts;

                            SolmeRenCalculator.TestSeriesReplicateDictionaryRow tsdrrow = new SolmeRenCalculator.TestSeriesReplicateDictionaryRow();
                            // Replicate keys restart at 0 in every row, while row keys run from 0
                            // across the series. For example, two series with 3 and 2 tests give
                            // row 0 with replicates 0, 1, 2 and row 1 with replicates 0, 1.
                            int replCount = 0;

                            foreach (SolmeRenCalculatorVersion2.Test test in tsOld.Tests)
                            {
                                SolmeRenCalculator.TestSeriesDictionaryReplicate tsdrrt = new SolmeRenCalculator.TestSeriesDictionaryReplicate();                                
                                // Each concentration is stored as text from its parameterless
                                // ToString, so the dictionary holds strings rather than numbers.
                                tsdrrt.Text = (test.Conc).ToString();                                
                                tsdrrow.Replicates.Add(replCount, tsdrrt);
                                replCount++;
                            }

                            out2.Add(index, tsdrrow);
                            index++;
                        }
                    }
                    else
                    {
                        SolmeRenCalculator.TestSeriesDictionary tsd = new SolmeRenCalculator.TestSeriesDictionary();

                        foreach (SolmeRenCalculatorVersion2.ITestSeries ts in tsl.TestSeriesArray)
                        {
                            SolmeRenCalculator.TestSeriesDictionaryRow tsdrow = new SolmeRenCalculator.TestSeriesDictionaryRow();
                            // Each summary row takes its name, count, average, minimum, maximum,
                            // range and date from the ITestSeries item.
                            tsdrow.SetValues(ts.Name, ts.Count, ts.Avg, ts.Min, ts.Max, ts.Range, ts.Date);
                            tsd.Add(index, tsdrow);
                            index++;
                        }

                        // The summary rows are handed to the replicate dictionary's constructor,
                        // so both branches return the same type.
                        out2 = new SolmeRenCalculator.TestSeriesReplicateDictionary(tsd);
                    }

                    // After either loop, index equals the number of series, so the empty row takes
                    // the next free key. In the two-series example above it becomes row 2. The
                    // list's description, date range, matrix and unit are copied afterwards.
                    out2.Add(index, new SolmeRenCalculator.TestSeriesReplicateDictionaryRow());
                    out2.AddInfo = tsl.AddInfo;
                    out2.DateTimeFrom = tsl.DateTimeFrom;
                    out2.DateTimeTo = tsl.DateTimeTo;
                    out2.Matrix = tsl.Matrix;
                    out2.Unit = tsl.Unit;

                    return out2;
                }
		#endregion
	}
}
