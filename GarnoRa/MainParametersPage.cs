/*
 * Lets the user choose a reproducibility type and a bias type from two dropdowns and enter
 * optional low and upper limits, storing each choice in both the UncertaintySolver and the Wizard.
 * The constructor fills the dropdowns from the Wizard's lists and preselects the solver's current
 * values, with _blnLoading set so the change handlers do not write those values back. The page
 * becomes valid only after the Wizard raises SelectedReprodAndBias with ready set and the limits
 * pass CheckValidity. The dropdowns are locked once Next is clicked, or at load if both types are
 * already chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SolmeRenCalculator;
using GarnoRa.Resources;

namespace GarnoRa
{
    /// <summary>
    /// Pairs a value with its display text: the ComboBox shows ToString(), and the selected item is
    /// cast back to read BindedObject. A null text is rejected with an ApplicationException.
    /// </summary>
    public class ListItem<T>
    {
        private string _strText;
        private T _objBinded;

        public ListItem(string text, T bindedObject)
        {
            if (text == null)
            {
                throw new ApplicationException("Text cannot be null.");
            }
            
            _objBinded = bindedObject;
            _strText = text;
        }

        public T BindedObject
        {
            get { return _objBinded; }
            set { _objBinded = value; }
        }

        public override string ToString()
        {
            return _strText;
        }
    }

    public partial class MainParametersPage : WizardPage
    {
        /// <summary>
        /// Set only by the Wizard's SelectedReprodAndBias callback, so the page stays invalid until
        /// the Wizard reports readiness.
        /// </summary>
        private bool _blnSelectedReprodAndBias;
        /// <summary>
        /// True for the whole constructor: setting SelectedItem and DoubleValue there fires the
        /// change handlers, which must do nothing yet.
        /// </summary>
        private bool _blnLoading;

        public MainParametersPage(
            UncertaintySolverBase uS, Wizard wizard)
            : base(uS, wizard)
        {
            IsActive = true;
            _blnLoading = true;

            InitializeComponent();

            drpReprod.Items.Clear();
            drpReprod.Items.AddRange(
                Wizard.LstReprodTypes.Select(
                    rt =>
                        new ListItem<ReproducibilityType>(
                            ReproducibilityTypeToString(rt), rt)).ToArray());

            drpMethodAndLab.Items.Clear();
            drpMethodAndLab.Items.AddRange(
                Wizard.LstBiasTypes.Select(
                    bt =>
                        new ListItem<BiasType>(
                            BiasTypeToString(bt), bt)).ToArray());

            _blnSelectedReprodAndBias = false;
            Wizard.SelectedReprodAndBias += new Wizard.SelectedEventHandler(Wizard_SelectedReprodAndBias);

            inpLow.Unit = UncertaintySolver.Unit;
            inpUpper.Unit = UncertaintySolver.Unit;


            // First() throws InvalidOperationException if the solver's current type is not in the
            // Wizard's list, so that list must contain it, NotSelected included.
            drpReprod.SelectedItem =
                drpReprod.Items.Cast<ListItem<ReproducibilityType>>().Where(
                    li => li.BindedObject == UncertaintySolver.ReproducibilityType).First();
            drpMethodAndLab.SelectedItem = 
                drpMethodAndLab.Items.Cast<ListItem<BiasType>>().Where(
                    li => li.BindedObject == UncertaintySolver.BiasType).First();

            inpLow.DoubleValue = UncertaintySolver.LimitLow;
            inpUpper.DoubleValue = UncertaintySolver.LimitHigh;
            
            _blnLoading = false;
        }

        /// <summary>
        /// Runs the base handling first, then locks both dropdowns so the chosen types cannot
        /// change after moving on.
        /// </summary>
        protected override void OnNextClick(object sender, EventArgs e)
        {
            base.OnNextClick(sender, e);

            drpReprod.Enabled = false;
            drpMethodAndLab.Enabled = false;
        }
        
        /// <summary>
        /// Any value other than the two listed, NotSelected included, gets the Resource.Select
        /// prompt text.
        /// </summary>
        internal static string ReproducibilityTypeToString(ReproducibilityType rt)
        {
            if (rt == ReproducibilityTypes.ControlSamplesAndReplicateSamples)
            {
                return Resource.ControlSampleForDifferent;
            }
            else if (rt == ReproducibilityTypes.ControlSamples)
            {
                return Resource.ControlSampleCovering;
            }
            else
            {
                return Resource.Select;
            }
        }

        internal static string BiasTypeToString(BiasType bt)
        {
            if (bt == BiasTypes.Crm)
            {
                return Resource.CertifiedReferenceMaterial;
            }
            else if (bt == BiasTypes.InterLabComparison)
            {
                return Resource.InterlaboratoryComparisons;
            }
            else if (bt == BiasTypes.RecoveryTest)
            {
                return Resource.RecoveryTest;
            }
            else
            {
                return Resource.Select;
            }
        }

        /// <summary>
        /// Flags inpUpper only when both fields have text and low &gt;= high; for example, low 5
        /// and high 3 shows the error and leaves the solver limits unchanged. Otherwise, for
        /// example with low 2 and high 8 or with one field empty, the error is cleared and both
        /// current DoubleValues are copied into the solver.
        /// </summary>
        private void CheckLowLimitSmallerThanHighLimit()
        {
            if (inpLow.TextValue != "" && inpUpper.TextValue != "" &&
                inpLow.DoubleValue >= inpUpper.DoubleValue &&
                inpLow.DoubleValue != null && inpUpper.DoubleValue != null)
            {
                errorProvider1.SetError(inpUpper, MessageResource.ErrorHighLimitMustBeHigherThanLow);
            }
            else
            {
                errorProvider1.SetError(inpUpper, "");
                UncertaintySolver.LimitLow = inpLow.DoubleValue;
                UncertaintySolver.LimitHigh = inpUpper.DoubleValue;
            }
            
            CheckValidity();
        }

        private ReproducibilityType GetSelectedReproducibilityType()
        {
            return ((ListItem<ReproducibilityType>)drpReprod.SelectedItem).BindedObject;
        }

        private BiasType GetSelectedBiasType()
        {
            return ((ListItem<BiasType>)drpMethodAndLab.SelectedItem).BindedObject;
        }

        /// <summary>
        /// Skipped in the designer. Pushes the preselected types to the Wizard, which can trigger
        /// its readiness callback, then evaluates validity once loading has finished.
        /// </summary>
        private void MainParameters_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {

                ReproducibilityType rt = GetSelectedReproducibilityType();
                BiasType bt = GetSelectedBiasType();

                if (rt != ReproducibilityTypes.NotSelected &&
                    bt != BiasTypes.NotSelected)
                {
                    drpReprod.Enabled = false;
                    drpMethodAndLab.Enabled = false;
                }

                Wizard.SelectedReproducibility = rt;
                Wizard.SelectedBias = bt;

                CheckValidity();

                inpLow.Focus();
            }

        }

        /// <summary>
        /// Called by the Wizard with its readiness; rechecks validity and then calls SetPath.
        /// </summary>
        private void Wizard_SelectedReprodAndBias(bool ready)
        {
            _blnSelectedReprodAndBias = ready;
            CheckValidity();
            SetPath();
        }

        /// <summary>
        /// Valid requires readiness plus one of these: both fields empty, both valid with low &lt;
        /// high, or one empty and the other valid. For example, low empty and upper 10 is valid,
        /// while low 5 and upper 5 is not. While loading, Valid is left untouched.
        /// </summary>
        private void CheckValidity()
        {
            if (!_blnLoading)
            {
                if (_blnSelectedReprodAndBias &&
                    ((inpLow.TextValue == "" && inpUpper.TextValue == "") ||
                    (inpLow.Valid && inpUpper.Valid && inpLow.DoubleValue < inpUpper.DoubleValue) ||
                    (inpLow.TextValue == "" && inpUpper.Valid) ||
                    (inpUpper.TextValue == "" && inpLow.Valid)))
                {
                    Valid = true;
                }
                else
                {
                    Valid = false;
                }
            }
        }

        private void drpReprod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_blnLoading)
            {
                // The chained assignment stores the same selection in the Wizard and then in the
                // solver.
                UncertaintySolver.ReproducibilityType =
                    Wizard.SelectedReproducibility = GetSelectedReproducibilityType();
            }
        }

        private void drpMethodAndLab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_blnLoading)
            {
                UncertaintySolver.BiasType =
                    Wizard.SelectedBias = GetSelectedBiasType();
            }
        }

        /// <summary>
        /// Both limit fields run the same check, because a change on either side can break the
        /// low-below-high ordering.
        /// </summary>
        private void inpLow_ValueChanged(object sender, EventArgs e)
        {
            if (!_blnLoading)
            {
                CheckLowLimitSmallerThanHighLimit();
            }
        }

        private void inpUpper_ValueChanged(object sender, EventArgs e)
        {
            if (!_blnLoading)
            {
                CheckLowLimitSmallerThanHighLimit();
            }
        }
    }
}
