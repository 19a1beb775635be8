/*
 * Builds a six-step report of how a measurement uncertainty is calculated, reading every number
 * from an uncertainty solver and an optional method description. Render binds a renderer, tells
 * the solver reproducibility changed, then writes the header, steps 1 to 6 and the closing in
 * fixed order, returning whatever the renderer produces. Each step opens with StartStep and closes
 * with EndStep, and the private Add and RenderStep methods in between only add rows. Step 2 and
 * step 3 branch on the solver's reproducibility and bias types. Lists of comparisons, reference
 * materials or recovery tests go through CreateTables, which pages and transposes them so that
 * each item becomes a column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolmeRenReports.Resources;
using SolmeRenReports.NordtestReport.RendererModel;
using SolmeRenCalculator;
using System.Globalization;

namespace SolmeRenReports.NordtestReport
{
    /// <summary>
    /// Report settings such as culture, decimal places, expanded-uncertainty rounding, image path
    /// and company name go to the base class, whose ToString, ConcToString and PathToResourceFile
    /// helpers format every value and image below.
    /// </summary>
    public class NordtestReport : TorbenexReport
    {
        /// <summary>
        /// Source of every computed value in the report; it must be non-null, because the
        /// constructor reads its IsAbsolute and Unit.
        /// </summary>
        private UncertaintySolverBase _us;
        /// <summary>
        /// May be null: the header then falls back to the measurand label, and step 1 shows only
        /// the concentration range.
        /// </summary>
        private Method _method;
        
        // Renderer
        private INordtestReportRenderer reportControlRenderer = null;
        /// <summary>
        /// Unit label appended to most computed values: the solver's own unit in absolute mode,
        /// otherwise "%". It is fixed at construction, so later changes to the solver's IsAbsolute
        /// or Unit do not change this label.
        /// </summary>
        private string _strOverAllUnit;

        /// <summary>
        /// Both display flags start false; set them through their properties before calling Render.
        /// </summary>
        public NordtestReport(Method method, UncertaintySolverBase us, 
            CultureInfo culture, int decimalPlaces,
            int expandedUncertaintyDecimalPlaces, bool expandedUncertaintyAlwaysUp,
            int concDecimalPlaces,
            string imagePath, string companyName
            ) : base(culture, decimalPlaces, expandedUncertaintyDecimalPlaces, expandedUncertaintyAlwaysUp, concDecimalPlaces, imagePath, companyName)
        {
            _us = us;
            _method = method;
            IsShortVersion = false;
            IsReferingToAppendices = false; 
            _strOverAllUnit = us.IsAbsolute ? us.Unit : "%";
        }

	    /// <summary>
	    /// When true, the header leaves the company name and report title empty but keeps the other
	    /// header cells.
	    /// </summary>
	    public bool IsShortVersion {get; set;}
        public bool IsReferingToAppendices {get; set;}

        /// <summary>
        /// The cast assumes the HTML renderer's Render returns a string; other renderers passed to
        /// Render may return other types.
        /// </summary>
        public override string RenderHtml()
        {
            return (string)Render(new HtmlNordtestReportRenderer());
        }
        
        /// <summary>
        /// The renderer is kept in a field so that every private Add and RenderStep method writes
        /// to the same one. Each call replaces it, and the output is whatever that renderer's
        /// Render returns once all steps have been added.
        /// </summary>
        public object Render(INordtestReportRenderer renderer)
        {
            reportControlRenderer = renderer;

            // Called before any value is read, so that anything the solver updates on this call is
            // in place for every step that follows.
            _us.ReproducibilityChanged();

            AddHeader();
            AddStep1();
            AddStep2();
            AddStep3();
            AddStep4();
            AddStep5();
            AddStep6();
            AddEnd();						
					
            return reportControlRenderer.Render();
        }
        
        /// <summary>
        /// The method name is used only when a method exists and its name is non-null and
        /// non-empty. The date cell is the current time at rendering, not any time stored in the
        /// data.
        /// </summary>
        private void AddHeader()
        {
            reportControlRenderer.Header(
                new Text(IsShortVersion ? "" : CompanyName),
                new Text(IsShortVersion ? "" : Resource.NordtestTitle),
                new Text(Resource.Step), 
                new Text(Resource.Action),
                new Text(_method != null && _method.Name != null && _method.Name != "" ? _method.Name : Resource.Measurand),
                new Text(ToString(DateTime.Now))
                );
        }

        /// <summary>
        /// With a method, each descriptive field is shown only when it has visible text. The
        /// concentration range is added in both branches, so even without a method step 1 may
        /// contain that row.
        /// </summary>
        private void AddStep1() {
            reportControlRenderer.StartStep(new Text("1"),
                new Text(Resource.SpecifyMeasurand));
                        
            if (_method != null)
            {
                AddStepRowField(Resource.Measurand, _method.Analyte);
                AddConcentrationRange();
                AddStepRowField(Resource.Matrix, _method.Matrix);
                AddStepRowField(Resource.AnalysisPrinciple, _method.AnalysisMethod);
                AddStepRowField(Resource.Preparation, _method.Preparation);
                AddStepRowField(Resource.Other, _method.AdditionalInformation);
            }
            else
            {
                AddConcentrationRange();                
            }
                                    
            reportControlRenderer.EndStep();
        }
        
        /// <summary>
        /// Null, empty or whitespace-only values produce no row, so absent fields leave no blank
        /// "name:" lines.
        /// </summary>
        private void AddStepRowField(string fieldName, string fieldValue)
        {
            if (!String.IsNullOrWhiteSpace(fieldValue))
            {
                reportControlRenderer.AddStepRow(new Text(fieldName), new Colon(), new Text(fieldValue));
            }
        }
        
        /// <summary>
        /// The step heading names both sample kinds only for the control-plus-replicate type. In
        /// that case the "A: " prefix on the control-sample section pairs with the "B" section
        /// added later by RenderStep2ControlAndReplicateSamples.
        /// </summary>
        private void AddStep2()
        {
            reportControlRenderer.StartStep(new Text("2"),
				new Text(Resource.QuantifyReproducibility), new Comma(), new Image(PathToResourceFile("eqn36_1.png")),new NewLine(),
                new Text(_us.ReproducibilityType == ReproducibilityTypes.ControlSamplesAndReplicateSamples ? Resource.AControlSample + "\n" + Resource.BNotControlSample : Resource.OnlyControlSample)
				);

            SampleManager controlSampleManager = _us.ControlSampleManager;
            reportControlRenderer.AddStepRow(new Text((_us.ReproducibilityType == ReproducibilityTypes.ControlSamplesAndReplicateSamples ? 
				"A: " : "") + Resource.SdControlSamples, Style.Bold));
            
            if (!String.IsNullOrEmpty(controlSampleManager.AddInfo))
                reportControlRenderer.AddStepRow(new Text(controlSampleManager.AddInfo));

            if (!String.IsNullOrEmpty(controlSampleManager.Matrix))
                reportControlRenderer.AddStepRow(new Text(Resource.Matrix), new Colon(), new Text(controlSampleManager.Matrix));
            
            // A row is added when either end of the period is set; the missing end is still passed
            // through ToString.
            if (controlSampleManager.DateTimeFrom != null || controlSampleManager.DateTimeTo != null)
                reportControlRenderer.AddStepRow(new Text(Resource.MeasurementPeriod), new Colon(), new Text(ToString(controlSampleManager.DateTimeFrom)), new Line(), new Text(ToString(controlSampleManager.DateTimeTo)));

            // RowCount is nullable; the count and average rows appear only when it holds a value
            // above zero.
            if (controlSampleManager.RowCount != null && controlSampleManager.RowCount > 0) {
                reportControlRenderer.AddStepRow(new Text(Resource.NumberOfControlSamples), new Colon(), new Text(controlSampleManager.RowCount.ToString()));
				reportControlRenderer.AddStepRow(new Text(Resource.AvgConcentration), new Colon(), new Text(ConcToString(controlSampleManager.Avg)), new Space(), new Text(controlSampleManager.Unit));
			}
			// The S1 row is always added. In absolute mode it shows AbsSd through ConcToString;
			// otherwise it shows the relative Sd through ToString. Either way it is labelled with
			// the report-wide unit.
			reportControlRenderer.AddStepRow(new Text(Resource.SdS1), new Comma(), new Image(PathToResourceFile("eqn27_1.png")), new Colon(),
                    new Text(_us.IsAbsolute ? ConcToString(controlSampleManager.AbsSd) : ToString(controlSampleManager.Sd)), new Space(), new Text(_strOverAllUnit)
                );

            // Reproducibility types are compared by their Value rather than by reference.
            if (_us.ReproducibilityType.Value == ReproducibilityTypes.ControlSamplesAndReplicateSamples.Value)
            {
                RenderStep2ControlAndReplicateSamples();
            }
            else
            {
                RenderStep2JustControlSamples();
            }
            
            reportControlRenderer.EndStep();
        }
        
        /// <summary>
        /// Exactly one bias section is rendered, chosen by the bias type's Value; a type matching
        /// none of the three leaves step 3 with only its heading.
        /// </summary>
        private void AddStep3()
        {
            reportControlRenderer.StartStep(new Text("3"),
				new Text(Resource.QuantifyMethodAndLabBias), new Comma(), new Image(PathToResourceFile("eqn31_1.png"))
				);
                
			if (_us.BiasType.Value == BiasTypes.Crm.Value)
            {
                RenderStep3Crm();
            }
            else if (_us.BiasType.Value == BiasTypes.InterLabComparison.Value)
            {
                RenderStep3InterLab();
            }
            else if (_us.BiasType.Value == BiasTypes.RecoveryTest.Value)
            {
                RenderStep3RecoveryTests();
            }
            
            reportControlRenderer.EndStep();
        }
        
        /// <summary>
        /// Shows the solver's standard reproducibility and standard bias, which are the values
        /// steps 5 and 6 report combined and expanded.
        /// </summary>
        private void AddStep4()
        {
            reportControlRenderer.StartStep(new Text("4"),
				new Text(Resource.ConvertComponents)
				);
                        
            reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn36_1.png")), new Equals(),
				new Text(ToString(_us.StdReproducibility)), new Space(), new Text(_strOverAllUnit)
				);            
            reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn31_1.png")), new Equals(),
				new Text(ToString(_us.StdBias)), new Space(), new Text(_strOverAllUnit)
				);
			reportControlRenderer.EndStep();
        }
        
        /// <summary>
        /// The combined uncertainty is read directly from the solver; this method does no
        /// arithmetic.
        /// </summary>
        private void AddStep5()
        {
			reportControlRenderer.StartStep(new Text("5"),
				new Text(Resource.CalculateCombinedSU), new Comma(), new Image(PathToResourceFile("eqn32_1.png")));
            reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn33_1.png")), new Equals(),
				new Text(ToString(_us.CombinedUncertainty)), new Space(), new Text(_strOverAllUnit)
				);
            reportControlRenderer.EndStep();
        }
        
        /// <summary>
        /// The expanded uncertainty uses its own decimal-place setting rather than the general one
        /// used by ToString elsewhere.
        /// </summary>
        private void AddStep6()
        {
			reportControlRenderer.StartStep(new Text("6"),
				new Text(Resource.CalculateExpandedU), new Comma(), new Image(PathToResourceFile("eqn35_1.png")));            
            // RoundToStringUp is used when ExpandedUncertaintyAlwaysUp is set, RoundToString
            // otherwise; both take ExpandedUncertaintyDecimalPlaces.
            var expandedUncertainty = ExpandedUncertaintyAlwaysUp ? TorbenexMath.RoundToStringUp(_us.ExpandedUncertainty, ExpandedUncertaintyDecimalPlaces) :  TorbenexMath.RoundToString(_us.ExpandedUncertainty, ExpandedUncertaintyDecimalPlaces);
			reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn34_1.png")), new Equals(), new Text(expandedUncertainty), new Space(), new Text(_strOverAllUnit)
				);
            // The row is added even when the solver's additional information is empty.
            reportControlRenderer.AddStepRow(new Text(_us.AdditionalInformation));
			reportControlRenderer.EndStep();
        }
        
        /// <summary>
        /// The signature block needs both name and place to be non-null; empty strings still count
        /// as present. The date shown is the current time.
        /// </summary>
        private void AddEnd()
        {
            if (SignaturePlace != null && SignatureName != null)
                reportControlRenderer.EndWithSignature(
                new Text(SignatureName), new Text(SignaturePlace), new Text(ToString(DateTime.Now)), new Text(Resource.TimeAndPlace));
            else
                reportControlRenderer.End();
        }
        
        /// <summary>
        /// Selects the bias-formula image for the table heading cell, which differs between
        /// absolute and relative mode.
        /// </summary>
        private string GetBiasFormulaImagePath()
        {
            return PathToResourceFile(this._us.IsAbsolute ? "bias_abs.png" : "eqn7s.png");
        }
        
        /// <summary>
        /// The bias contributor is cast to a recovery-test series; if the bias type and the
        /// contributor disagree, the cast throws InvalidCastException. All rows here use "%"
        /// regardless of absolute mode.
        /// </summary>
        private void RenderStep3RecoveryTests()
        {																	
			reportControlRenderer.AddStepRow(new Text(Resource.BiasFromRecoveryTests, Style.Bold)
				);

            var recoveryTests = (RecoveryTestSeries)_us.BiasContributor;
            reportControlRenderer.AddStepRow(new Text(recoveryTests.AdditionalInformation));
            reportControlRenderer.AddStepRow(new Text(Resource.StandardSolutionConcentration), new Colon(), new Text(recoveryTests.Conc));
            reportControlRenderer.AddStepRow(new Text(Resource.StandardSolutionConcUncertainty), new Comma(), new Image(PathToResourceFile("eqn45_1.png")), new Colon(), 
                new Text(ToString(recoveryTests.UConc)), new Space(), new Text("%")
            );
            reportControlRenderer.AddStepRow(new Text(Resource.StandardSolutionVolumeUncertainty), new Comma(), new Image(PathToResourceFile("eqn46_1.png")), new Colon(), 
				new Text(ToString(recoveryTests.UVol)), new Space(), new Text("%")
			);
			reportControlRenderer.AddStepRow(new Text(Resource.RecoveryTestCount), new Comma(), new Image(PathToResourceFile("eqn44_1.png")), new Colon(),
				new Text(recoveryTests.RecoveryTests.Count.ToString())
				);

            // These six header cells must line up, in the same order, with the six cells built by
            // CreateRecoveryTestRow, because CreateTable reads cell i of every row for header i.
            Cell[] columns = {
                new Cell(new Text("i")),
                new Cell(new Text(Resource.RecoveryOfAddedAnalyte), new Comma(), new Image(PathToResourceFile("eqn43s.png"))),
                new Cell(new Text(Resource.ApproximatedFinalConc)),
                new Cell(new Text(Resource.StandardSolutionAmount)),
                new Cell(new Text(Resource.Date)),
                new Cell(new Text(Resource.Other)),
            };

            // At most eight tests per table; more tests produce further tables continuing the
            // numbering.
            CreateTables(recoveryTests.RecoveryTests, columns, 8, (recoveryTest, i) => CreateRecoveryTestRow(recoveryTest, i));
            
			reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn11_1.png")), new Colon(),
				new Text(ToString(recoveryTests.SolveUCref())), new Space(), new Text("%")
				);
			reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn18_1.png")), new Colon(),
				new Text(ToString(recoveryTests.SolveRMSBias())), new Space(), new Text("%")
				);
			reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn17_1.png")), new Colon(),
				new Text(ToString(recoveryTests.SolveUBias())), new Space(), new Text("%")
				);
        }
        
        /// <summary>
        /// The bias section for interlaboratory comparisons: a table of the comparisons, then
        /// UCref, RMS bias and u(bias) rows in absolute or relative form, plus optional notes.
        /// </summary>
        private void RenderStep3InterLab()
        {
            var biasFormulaImagePath = GetBiasFormulaImagePath();
			reportControlRenderer.AddStepRow(new Text(Resource.BiasFromInterlabComp, Style.Bold));
			
            // Same cast rule as the other bias sections: the contributor must be an
            // interlaboratory comparison series.
            var interlabComps = (InterlaboratoryComparisonSeries)_us.BiasContributor;
            // Comparisons without an assigned uncertainty get a "*" in their UCref cell (see
            // CreateInterlabCompRow); this flag adds the matching footnote after the tables.
            bool anyCaseWithoutUcRef = interlabComps.Any(il => il.AssignedUC == null);

            // With fewer than six comparisons a small recommendation note is added at the end of
            // the section.
            bool less6ILCs = interlabComps.Count < 6;
            
			reportControlRenderer.AddStepRow(new Text(Resource.InterlabCount), new Comma(), new Image(PathToResourceFile("eqn44_1.png")), new Colon(),
				new Text(interlabComps.Count.ToString())
				);

            // Fifteen header cells matching, in order, the fifteen cells returned by
            // CreateInterlabCompRow.
            Cell[] columns = {
                new Cell(new Text("i")),
                new Cell(new Text(Resource.AssignedConcentration), new Comma(), new Image(PathToResourceFile("eqn19s.png"))),
                new Cell(new Text(Resource.MeasuredConcentration), new Comma(), new Image(PathToResourceFile("eqn20s.png"))),
                new Cell(new Image(biasFormulaImagePath)),
                new Cell(new Text(Resource.StandardDeviationLabResults), new Comma(), new Image(PathToResourceFile("eqn21s.png"))),
                new Cell(new Text(Resource.ConsensusValueRobustOrMedian), new Comma(), new Image(PathToResourceFile("eqn22s.png"))),
                new Cell( new Text(Resource.FixedStandardDeviation), new Comma(), new Image(PathToResourceFile("eqn24s.png"))),
                new Cell( new Text(Resource.NumberOfLabs), new Comma(), new Image(PathToResourceFile("eqn26s.png"))),
                new Cell( new Image(PathToResourceFile("eqn49s.png"))),
                new Cell(new Text(Resource.AssignedValueEstimationMethod)),
                new Cell(new Text(Resource.Analyte)),
                new Cell(new Text(Resource.Matrix)),
                new Cell(new Text(Resource.Date)),
                new Cell(new Text(Resource.PTprovider)),
                new Cell(new Text(Resource.Other))
            };

            CreateTables(interlabComps, columns, 8, (ilc, i) => CreateInterlabCompRow(ilc, i));
            
            if (anyCaseWithoutUcRef)
            {
				reportControlRenderer.AddStepRow(new Text("* " + Resource.NotUsingProficiencyProvidersValueForUCref, Style.Small), new Colon(Style.Small), new Image(PathToResourceFile("eqn25s.png"))
					);
            }
            // Absolute mode calls the Abs solver methods and labels them with the solver's unit;
            // relative mode uses the plain methods with "%".
            if (_us.IsAbsolute)
            {
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn9_1.png")), new Colon(),
					new Text(ToString(interlabComps.SolveAbsUCref())), new Space(), new Text(_us.Unit)
					);
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn4_1.png")), new Colon(),
					new Text(ToString(interlabComps.SolveAbsRMSBias())), new Space(), new Text(_us.Unit)
					);
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn3_1.png")), new Colon(),
					new Text(ToString(interlabComps.SolveAbsUBias())), new Space(), new Text(_us.Unit)
					);
            }
            else
            {
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn9_1.png")), new Colon(),
					new Text(ToString(interlabComps.SolveUCref())), new Space(), new Text("%")
					);
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn4_1.png")), new Colon(),
					new Text(ToString(interlabComps.SolveRMSBias())), new Space(), new Text("%")
					);
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn3_1.png")), new Colon(),
					new Text(ToString(interlabComps.SolveUBias())), new Space(), new Text("%")
					);
            }

            if (less6ILCs)
            {
                reportControlRenderer.AddStepRow(new Text(Resource.NordtestRecommendsSixComparisons, Style.Small));
            }
        }
        
        /// <summary>
        /// The bias section for certified reference materials: the table, then either a single
        /// u(bias) row or the UCref, RMS bias and u(bias) rows.
        /// </summary>
        private void RenderStep3Crm()
        {
            var biasFormulaImagePath = GetBiasFormulaImagePath();
			reportControlRenderer.AddStepRow(new Text(Resource.BiasFromCrm, Style.Bold)
				);

            CrmSeries crms = (CrmSeries)_us.BiasContributor;
			reportControlRenderer.AddStepRow(new Text(Resource.CertifiedCount), new Comma(), new Image(PathToResourceFile("eqn44_1.png")), new Colon(),
				new Text(crms.Count.ToString())
				);

            // Ten header cells matching the ten slots filled by CreateCrmRow.
            Cell[] columns = { 
                new Cell(new Text("i")),
                new Cell(new Text(Resource.CertifiedConcetration), new Comma(), new Image(PathToResourceFile("eqn19s.png"))),
                new Cell(new Text(Resource.CertifiedConcSE), new Comma(), new Image(PathToResourceFile("eqn40s.png"))),
                new Cell(new Text(Resource.MeasuredConcentration), new Comma(), new Image(PathToResourceFile("eqn20s.png"))),
                new Cell(new Text(Resource.MeasuredConcentrationSd), new Comma(), new Image(PathToResourceFile("eqn41s.png"))),
                new Cell(new Text(Resource.NumberOfMeasurement), new Comma(), new Image(PathToResourceFile("eqn26s.png"))),
                new Cell(new Image(biasFormulaImagePath)),
                new Cell(new Text(Resource.MeasurementPeriod)),
                new Cell(new Text(Resource.Matrix)),
                new Cell(new Text(Resource.Other))
            };

            CreateTables(crms, columns, 8, (crm, i) => CreateCrmRow(crm, i));

            if (_us.IsAbsolute)
            {
                // With exactly one reference material only the single u(bias) row is shown, and
                // the return skips the three-row summary. AddStep3 still closes the step
                // afterwards.
                if (crms.Count == 1)
                {
					reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn42_1.png")), new Colon(),
						new Text(ToString(crms.SolveAbsUBias())), new Space(), new Text(_us.Unit)
						);
                    return;
                }
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn9_1.png")), new Colon(),
					new Text(ToString(crms.SolveAbsUCref())), new Space(), new Text(_us.Unit)
					);
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn4_1.png")), new Colon(),
					new Text(ToString(crms.SolveAbsRMSBias())), new Space(), new Text(_us.Unit)
					);
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn3_1.png")), new Colon(),
					new Text(ToString(crms.SolveAbsUBias())), new Space(), new Text(_us.Unit)
					);
            }
            else
            {
                // Same single-material shortcut in relative mode, using SolveUBias and "%".
                if (crms.Count == 1)
                {
					reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn42_1.png")), new Colon(),
						new Text(ToString(crms.SolveUBias())), new Space(), new Text("%")
						);
                    return;
                }
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn9_1.png")), new Colon(),
					new Text(ToString(crms.SolveUCref())), new Space(), new Text("%")
					);
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn4_1.png")), new Colon(),
					new Text(ToString(crms.SolveRMSBias())), new Space(), new Text("%")
					);
				reportControlRenderer.AddStepRow(new Image(PathToResourceFile("eqn3_1.png")), new Colon(),
					new Text(ToString(crms.SolveUBias())), new Space(), new Text("%")
					);
            }
        }
        
        /// <summary>
        /// With control samples only, the standard reproducibility row follows S1 directly.
        /// </summary>
        private void RenderStep2JustControlSamples()
        {
			reportControlRenderer.AddStepRow(new NewLine(), new Image(PathToResourceFile("eqn28_1.png")), new Colon(), 
				new Text(ToString(_us.StdReproducibility)), new Space(), new Text(_strOverAllUnit)
			);
        }
        
        /// <summary>
        /// Adds the "B" section for routine replicate samples: info, period, counts, concentration
        /// range and pooled deviation, then the reproducibility row when it is positive.
        /// </summary>
        private void RenderStep2ControlAndReplicateSamples()
        {
            SampleManager routineSampleManager = _us.RoutineSampleManager;						
			reportControlRenderer.AddStepRow(new NewLine(),
				new Text("B", Style.Bold), new Colon(Style.Bold), new Text(Resource.BSdRoutineSamples, Style.Bold));

			// Unlike the control-sample section, this info row is added even when AddInfo is
			// empty.
			reportControlRenderer.AddStepRow(new Text(routineSampleManager.AddInfo));

            if (routineSampleManager.DateTimeFrom != null || routineSampleManager.DateTimeTo != null)
                reportControlRenderer.AddStepRow(new Text(Resource.MeasurementPeriod), new Colon(), new Text(ToString(routineSampleManager.DateTimeFrom)), new Line(), new Text(ToString(routineSampleManager.DateTimeTo)));

            // The count row appears only when RowCount has a value above zero.
            if (routineSampleManager.RowCount != null && routineSampleManager.RowCount.Value > 0)
                reportControlRenderer.AddStepRow(new Text(Resource.NumberOfReplicateSamples), new Colon(), new Text(routineSampleManager.RowCount.ToString()));

			TestSeriesReplicateDictionary testSeriesDictionary = routineSampleManager.Calculator.TestSeriesDictionary;
			
			// Replicate count display: with no valid rows the manager's ReplicateCount is shown.
			// When every series has the same count, one number is shown; otherwise the range is
			// shown, e.g. min 2 and max 3 give "2", a line, and "3".
			if (routineSampleManager.ReplicateCount != null && routineSampleManager.ReplicateCount > 0)
            {
				if (testSeriesDictionary.ValidRows.Count == 0)
				{
					reportControlRenderer.AddStepRow(new Text(Resource.ParallellMeasurementsCount), new Colon(),
						new Text(routineSampleManager.ReplicateCount.ToString()));
				}
				else if (testSeriesDictionary.ReplicatesMin == testSeriesDictionary.ReplicatesMax)
				{
					reportControlRenderer.AddStepRow(new Text(Resource.ParallellMeasurementsCount), new Colon(),
						new Text(testSeriesDictionary.ReplicatesMin.ToString()));
				}
				else
				{
					reportControlRenderer.AddStepRow(new Text(Resource.ParallellMeasurementsCount), new Colon(),
						new Text(testSeriesDictionary.ReplicatesMin.ToString()), new Line(), new Text(testSeriesDictionary.ReplicatesMax.ToString()));
				}
            }

            // A range row appears when either bound is set, with the missing bound still passed
            // through ConcToString.
            if (routineSampleManager.AvgMin != null || routineSampleManager.AvgMax != null)
            {
                reportControlRenderer.AddStepRow(new Text(Resource.ConcentrationRange), new Colon(),
                    new Text(ConcToString(routineSampleManager.AvgMin)),new Line(), new Text(ConcToString(routineSampleManager.AvgMax)),
                    new Space(), new Text(routineSampleManager.Unit));
            }
            // The pooled deviation is shown in absolute or relative form to match the report-wide
            // unit.
            reportControlRenderer.AddStepRow(new Text(Resource.SdPooled), new Comma(), new Image(PathToResourceFile("eqn38_1.png")), new Colon(),
                new Text(_us.IsAbsolute ? ConcToString(routineSampleManager.AbsSdPooled) : ToString(routineSampleManager.SdPooled)),
                new Space(), new Text(_strOverAllUnit)
            );
            // Read once and shown only when above zero, so a zero or negative value adds no row.
            var stdReproducibility = _us.StdReproducibility;
            if(stdReproducibility > 0)
				reportControlRenderer.AddStepRow(new NewLine(), new Image(PathToResourceFile("eqn39_1.png")), new Colon(), new Text(ToString(stdReproducibility)), new Space(), new Text(_strOverAllUnit)
				);
		}
        
        /// <summary>
        /// Shared by both branches of step 1; either limit alone is enough to add the row.
        /// </summary>
        private void AddConcentrationRange()
        {
            if ((_us.LimitLow != null || _us.LimitHigh != null))
            {
                reportControlRenderer.AddStepRow(new Text(Resource.ConcentrationRange), new Colon(),
					new Text(ConcToString(_us.LimitLow)),new Line(), new Text(ConcToString(_us.LimitHigh)),
					new Space(), new Text(_us.Unit));
            }
        }
        
        /// <summary>
        /// Builds one item's cells; num is the item's 1-based position across all pages, not just
        /// within its page.
        /// </summary>
        private delegate Cell[] CreateTRow<T>(T tObj, int num);
        /// <summary>
        /// Pages items into tables of at most iMaxColumnCount items each, passing each page's
        /// starting offset so that numbering continues across tables.
        /// </summary>
        private void CreateTables<T>(IList<T> items, Cell[] columns, int iMaxColumnCount, CreateTRow<T> createRowFunction)
        {
            IEnumerable<T> page = null;
            int iCurPage = 0;
            // Tables are split into pages of at most iMaxColumnCount items, because each item
            // becomes a column after transposing. Example: 19 items with a page size of 8 give
            // pages holding items 1–8, 9–16 and 17–19. An empty list produces no table at all. The
            // loop stops at the first empty page, so items must not change while they are paged.
            while ((page = items.Skip(iCurPage * iMaxColumnCount).Take(iMaxColumnCount).ToArray()).Count() > 0)
            {
                CreateTable(page, createRowFunction, iCurPage * iMaxColumnCount, columns);
                iCurPage++;
            }
        }

        /// <summary>
        /// Builds a grid with the header cells as its first row and one row per item, then
        /// transposes it. Each header becomes a renderer row and each item a column. For example, 3
        /// items and 6 headers give a 4-by-6 grid and 6 rows of 4 cells.
        /// </summary>
        private void CreateTable<T>(IEnumerable<T> ts, CreateTRow<T> createRowFunction,
            int startIndex, Cell[] columns)
        {
            var columCount = columns.Length;
            // The page is an array from CreateTables, so counting and then enumerating it again
            // reads the same items.
            int rowCount = ts.Count();
            Cell[][] tableContent = new Cell[rowCount + 1][];
            tableContent[0] = columns;

            int j = 1;
            foreach (T tObj in ts)
            {
                // Item numbering: on the second page startIndex is 8, so its first item gets 9.
                tableContent[j] = createRowFunction(tObj, j + startIndex);
                j++;
            }
            
			// Every row returned by the row builder must have at least as many cells as there are
			// headers, or indexing in the transpose throws.
			var transposedTable = new Cell[columCount][];
			for (int i = 0; i < columCount; i++)
			{
				transposedTable[i] = new Cell[rowCount + 1];
				for (int j2 = 0; j2 < rowCount + 1; j2++)
				{
					transposedTable[i][j2] = tableContent[j2][i];
				}
			}
			
			// The first transposed row, the "i" header followed by the item numbers, opens the
			// table; the rest are added as rows.
			for (int i = 0; i < columns.Length; i++)
            {
				if(i == 0)
					reportControlRenderer.StartTable(transposedTable[i]);
				else
				    reportControlRenderer.AddTableRow(transposedTable[i]);
            }

            reportControlRenderer.EndTable();
        }

        /// <summary>
        /// Slot order must match the CRM header cells. Bias and standard deviation switch between
        /// absolute and relative values with the report mode.
        /// </summary>
        private Cell[] CreateCrmRow(Crm crm, int i)
        {
            var r = new Cell[10];
            r[0] = new Cell(new Text(i.ToString()));
            r[1] = new Cell(new Text(ConcToString(crm.CertifiedConc)), new Space(), new Text(crm.Unit));
            r[2] = new Cell(new Text(ToString(crm.CertifiedConcSe)), new Space(), new Text(_strOverAllUnit));
            r[3] = new Cell(new Text(ConcToString(crm.ResultConc)), new Space(), new Text(crm.Unit));
            r[4] = new Cell(new Text(ToString(_us.IsAbsolute ? crm.ResultAbsSd : crm.ResultSd)), new Space(), new Text(_strOverAllUnit));
            r[5] = new Cell(new Text(crm.ResultN.ToString()));

            r[6] = new Cell(new Text(ToString(_us.IsAbsolute ? crm.SolveAbsBias() : crm.SolveBias())), new Space(), new Text(_strOverAllUnit));
            // The separator between the two dates is a line when either date is set and a space
            // when both are null.
            r[7] = new Cell(new Text(ToString(crm.DateTimeFrom)), (crm.DateTimeFrom == null && crm.DateTimeTo == null) ? (Element)new Space() : new Line(), new Text(ToString(crm.DateTimeTo)));
            r[8] = new Cell(new Text(crm.Matrix));
            r[9] = new Cell(new Text(crm.AdditionalInformation));
            return r;
        }

        /// <summary>
        /// Slot order must match the interlaboratory header cells. The UCref cell appends "*" when
        /// AssignedUC is null, tying the row to the footnote under the table.
        /// </summary>
        private Cell[] CreateInterlabCompRow(InterlaboratoryComparison interlabComp, int i)
        {
            return new Cell[] {
				new Cell(new Text(i.ToString())),
				new Cell(new Text(ConcToString(interlabComp.AssignedConc)), new Space(), new Text(interlabComp.Unit)),
                new Cell(new Text(ConcToString(interlabComp.MeasuredConc)), new Space(), new Text(interlabComp.Unit)),
				new Cell(new Text(ToString(_us.IsAbsolute ? interlabComp.SolveAbsBias() : interlabComp.SolveBias())), new Space(), new Text(_strOverAllUnit)),
				new Cell(new Text(ToString(interlabComp.Sd)), new Space(), new Text(_strOverAllUnit)),
                new Cell(new Text(interlabComp.IsMedianOrRobustMean ? Resource.Yes : Resource.NoNo)),
                new Cell(new Text(ToString(interlabComp.SolveFixedStandardDeviation())), new Space(), new Text(_strOverAllUnit)),
                new Cell(new Text(interlabComp.PartcipantCount.ToString())),
                new Cell(new Text(ToString(_us.IsAbsolute ? interlabComp.SolveAbsUCref() : interlabComp.SolveUCref())), new Space(), new Text(_strOverAllUnit), new Text(interlabComp.AssignedUC == null ? "*" : "")),
                new Cell(new Text(interlabComp.AssignedValueEstimationMethod)),
                new Cell(new Text(interlabComp.Analyte)),
                new Cell(new Text(interlabComp.Matrix)),
                new Cell(new Text(ToString(interlabComp.Date))),
                new Cell(new Text(interlabComp.Arranger)),
                new Cell(new Text(interlabComp.AddInfo))
            };
        }

        /// <summary>
        /// Recovery is always labelled "%", while the final concentration and standard amount are
        /// shown as stored text.
        /// </summary>
        private Cell[] CreateRecoveryTestRow(RecoveryTest recoveryTest, int i)
        {
            return new Cell[]{
                new Cell(new Text(i.ToString())),
                new Cell(new Text(ToString(recoveryTest.Recovery)), new Space(), new Text("%")),
                new Cell(new Text(recoveryTest.ApproximatedFinalConc)),
                new Cell(new Text(recoveryTest.StandardSolutionAmount)),
                new Cell(new Text(ToString(recoveryTest.DateTimeMeasured))),
                new Cell(new Text(recoveryTest.AdditionalInformation))
            };
        }
    }
}
