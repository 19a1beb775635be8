using System;
using System.Collections.Generic;
using System.Linq;
using SolmeRenCalculator;

namespace GarnoRa
{
    /// <summary>
    /// Keeps the steps of one concentration level: which pages the chosen reproducibility and bias
    /// types need, which page is shown, and whether the level may be finished. Pages are created
    /// only when Start or a change of the chosen types asks for them, so constructing a Wizard
    /// costs nothing; the window that hosts the pages listens to PageChanged and Exited.
    /// </summary>
    public class Wizard
    {
        public delegate void SelectedEventHandler(bool ready);
        public delegate void PageChangedEventHandler(WizardPage page);
        public delegate void ExitedEventHandler(UncertaintySolverBase uncertaintySolver);

        /// <summary>
        /// Raised on every set of SelectedReproducibility or SelectedBias, also when the value is
        /// unchanged; ready is true once both types are chosen.
        /// </summary>
        public event SelectedEventHandler SelectedReprodAndBias;
        public event PageChangedEventHandler PageChanged;
        /// <summary>
        /// The level to keep, or null when the wizard was cancelled.
        /// </summary>
        public event ExitedEventHandler Exited;

        private UncertaintySolverBase _uSolver;
        private List<WizardPage> _lstPages;
        /// <summary>
        /// Pages already made, by page type, so that changing the chosen types back and forth does
        /// not lose what was typed on a page. Only the bias page of the chosen bias type is kept,
        /// since each bias page puts its own series into the solver when it is created.
        /// </summary>
        private Dictionary<Type, WizardPage> _dicPages;
        private WizardPage _wpCurrent;
        private ReproducibilityType _selectedReproducibility;
        private BiasType _selectedBias;
        private bool _blnLastPageActive;

        public Wizard(UncertaintySolverBase uS)
            : this(uS, false)
        { }

        public Wizard(UncertaintySolverBase uS, bool editMode)
        {
            _uSolver = uS;
            EditMode = editMode;
            _lstPages = new List<WizardPage>();
            _dicPages = new Dictionary<Type, WizardPage>();
            _selectedReproducibility = uS.ReproducibilityType ?? ReproducibilityTypes.NotSelected;
            _selectedBias = uS.BiasType ?? BiasTypes.NotSelected;
        }

        /// <summary>
        /// True when the level being edited is already one of the method's levels.
        /// </summary>
        public bool EditMode
        {
            get;
            private set;
        }

        public UncertaintySolverBase UncertaintySolver
        {
            get { return _uSolver; }
        }

        /// <summary>
        /// Every value a solver can hold, the "not selected" entries included.
        /// </summary>
        public IEnumerable<ReproducibilityType> LstReprodTypes
        {
            get
            {
                return new ReproducibilityType[] {
                    ReproducibilityTypes.NotSelected,
                    ReproducibilityTypes.ControlSamples,
                    ReproducibilityTypes.ControlSamplesAndReplicateSamples };
            }
        }

        public IEnumerable<BiasType> LstBiasTypes
        {
            get
            {
                return new BiasType[] {
                    BiasTypes.NotSelected,
                    BiasTypes.Crm,
                    BiasTypes.InterLabComparison,
                    BiasTypes.RecoveryTest };
            }
        }

        /// <summary>
        /// The steps in order; empty until Start.
        /// </summary>
        public IList<WizardPage> Pages
        {
            get { return _lstPages.AsReadOnly(); }
        }

        public ReproducibilityType SelectedReproducibility
        {
            get { return _selectedReproducibility; }
            set
            {
                bool blnChanged = value != _selectedReproducibility;
                _selectedReproducibility = value;
                SelectionSet(blnChanged);
            }
        }

        public BiasType SelectedBias
        {
            get { return _selectedBias; }
            set
            {
                bool blnChanged = value != _selectedBias;
                _selectedBias = value;
                SelectionSet(blnChanged);
            }
        }

        /// <summary>
        /// True when every step is valid.
        /// </summary>
        public bool Valid
        {
            get { return _lstPages.All(wp => wp.Valid); }
        }

        /// <summary>
        /// Makes the last step (the summary) reachable from the path of steps.
        /// </summary>
        public bool LastPageActive
        {
            get { return _blnLastPageActive; }
            set
            {
                _blnLastPageActive = value;
                if (_lstPages.Count > 0)
                    _lstPages[_lstPages.Count - 1].IsActive = value;
            }
        }

        /// <summary>
        /// Makes the steps for the solver's current types and shows the first one.
        /// </summary>
        public void Start()
        {
            BuildPages();
            ChangePage(_lstPages[0]);
        }

        public WizardPage GetCurrentPage()
        {
            return _wpCurrent;
        }

        public bool IsOnLastPage()
        {
            return _wpCurrent != null && _lstPages.IndexOf(_wpCurrent) == _lstPages.Count - 1;
        }

        /// <summary>
        /// True on the step before the last one, where Next computes the uncertainty.
        /// </summary>
        public bool GoesNextToLastPage()
        {
            return _wpCurrent != null && _lstPages.IndexOf(_wpCurrent) == _lstPages.Count - 2;
        }

        public bool CannotGoBack()
        {
            return _lstPages.IndexOf(_wpCurrent) <= 0;
        }

        /// <summary>
        /// Shows a step; a page that is shown once stays reachable from the path of steps. The page
        /// is made current before the window shows it, since a page asks the wizard where it is
        /// when it loads.
        /// </summary>
        public void ChangePage(WizardPage page)
        {
            if (!_lstPages.Contains(page))
                return;

            page.IsActive = true;
            _wpCurrent = page;
            if (PageChanged != null)
                PageChanged(page);
            page.ComesToThisPage();
        }

        public void TurnNextPage()
        {
            int i = _lstPages.IndexOf(_wpCurrent);
            if (i + 1 < _lstPages.Count)
                ChangePage(_lstPages[i + 1]);
        }

        /// <summary>
        /// Turns back to the previous step.
        /// </summary>
        public void TurnPreviousPage()
        {
            int i = _lstPages.IndexOf(_wpCurrent);
            if (i > 0)
                ChangePage(_lstPages[i - 1]);
        }

        /// <summary>
        /// Ends the wizard: cancel hands back null, otherwise the level with its changes.
        /// </summary>
        public void Exit(bool cancel)
        {
            if (Exited != null)
                Exited(cancel ? null : _uSolver);
        }

        /// <summary>
        /// Ends the wizard handing back a new level to be added to the method.
        /// </summary>
        public void ExitAndAdd()
        {
            Exit(false);
        }

        private void SelectionSet(bool changed)
        {
            // The steps follow the chosen types only once the wizard has started; before that
            // Start makes them.
            if (changed && _lstPages.Count > 0)
            {
                BuildPages();
                // The shown page recomputes the level's readiness for the new steps.
                if (_wpCurrent != null)
                    _wpCurrent.ComesToThisPage();
            }

            if (SelectedReprodAndBias != null)
                SelectedReprodAndBias(
                    _selectedReproducibility != null && _selectedReproducibility != ReproducibilityTypes.NotSelected &&
                    _selectedBias != null && _selectedBias != BiasTypes.NotSelected);
        }

        /// <summary>
        /// Main parameters, control samples, replicate samples only for control and replicate
        /// samples, the bias page of the chosen bias type, and the summary last.
        /// </summary>
        private void BuildPages()
        {
            var pages = new List<WizardPage>();
            bool abs = _uSolver.IsAbsolute;

            pages.Add(GetPage(() => new MainParametersPage(_uSolver, this)));
            pages.Add(GetPage(() => new ControlSamplePage(_uSolver, this, abs)));
            if (_selectedReproducibility == ReproducibilityTypes.ControlSamplesAndReplicateSamples)
                pages.Add(GetPage(() => new RoutineSamplePage(_uSolver, this, abs)));

            Type biasPageType = null;
            if (_selectedBias == BiasTypes.Crm)
                biasPageType = typeof(CrmPage);
            else if (_selectedBias == BiasTypes.InterLabComparison)
                biasPageType = typeof(InterlabCompPage);
            else if (_selectedBias == BiasTypes.RecoveryTest)
                biasPageType = typeof(RecoveryPage);

            // A bias page of another type is dropped, so that choosing its type again makes a page
            // that puts its series back into the solver.
            foreach (Type t in new Type[] { typeof(CrmPage), typeof(InterlabCompPage), typeof(RecoveryPage) })
            {
                if (t != biasPageType && _dicPages.ContainsKey(t))
                {
                    _dicPages[t].Dispose();
                    _dicPages.Remove(t);
                }
            }

            if (biasPageType == typeof(CrmPage))
                pages.Add(GetPage(() => new CrmPage(_uSolver, this)));
            else if (biasPageType == typeof(InterlabCompPage))
                pages.Add(GetPage(() => new InterlabCompPage(_uSolver, this)));
            else if (biasPageType == typeof(RecoveryPage))
                pages.Add(GetPage(() => new RecoveryPage(_uSolver, this)));

            pages.Add(GetPage(() => new SummaryPage(_uSolver, this)));

            // An edited level has been through its steps before, so all of them can be reached.
            if (EditMode)
            {
                foreach (WizardPage wp in pages)
                    wp.IsActive = true;
            }

            _lstPages = pages;
            LastPageActive = _blnLastPageActive;
        }

        private WizardPage GetPage<T>(Func<T> create) where T : WizardPage
        {
            WizardPage wp;
            if (!_dicPages.TryGetValue(typeof(T), out wp))
            {
                wp = create();
                _dicPages[typeof(T)] = wp;
            }
            return wp;
        }
    }
}
