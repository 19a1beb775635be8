/*
 * A WinForms user control that pairs a title label with a text box and checks the box as text, an
 * integer or a floating-point number against optional Min and Max limits. Every text change runs
 * ValidateControl, stores the result in Valid, shows any messages through the error provider and
 * then raises ValueChanged. Callers read and write the box through TextValue, DoubleValue or
 * IntegerValue, chosen to match FieldType. Bind ties the control to an INotifyPropertyChanged
 * object, so each property change pulls a fresh value from the supplied delegate and writes it
 * through those typed setters, which in turn trigger validation.
 */
using SolmeRenCalculator;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarnoRa
{
    public partial class InputField : UserControlStyled
    {
        private string _strUnit;
        private string _strTitle;
        /// <summary>
        /// When true, ValidateControl still works out validity but leaves the error provider
        /// untouched; Empty sets it only while it clears the box.
        /// </summary>
        private Boolean _blnChangeTextWithoutErrorNote;
        private Boolean _blnCompulsory;
        /// <summary>
        /// Set together by Bind and cleared together by UnBind; obj_PropertyChanged does nothing
        /// while this delegate is null.
        /// </summary>
        private UpdateInputFieldWithNewValue _getNewValue;
        private INotifyPropertyChanged _boundObject;

        /// <summary>
        /// Must return a boxed value that matches FieldType: int or null for Integer, double or
        /// null for Float, a string for Text.
        /// </summary>
        public delegate object UpdateInputFieldWithNewValue();

        public delegate void ValueChangedEventHandler(String valueString, double? parsedValue);

        public event System.EventHandler ValueChanged;

        public InputField()
        {
            // The setters below change the visibility of the designer-created stars, so they must
            // run after InitializeComponent.
            InitializeComponent();
            Compulsory = true;
            _blnChangeTextWithoutErrorNote = false;
            _strUnit = "";
            DecimalPlaces = null;
            NeededForNordtestReport = false;
            _getNewValue = null;
        }

        private Boolean ValidateControl()
        {
            // Messages are added up, so one call can show several problems as a single error text.
            String strError = "";
            Boolean blnValid = true;

            if (txtValue.Text != "" && FieldType == InputFieldType.Float)
            {
                double temp;
                try
                {
                    temp = Misc.Parse(txtValue.Text);

                    if (Max != null && temp > Max)
                    {
                        strError += (Resources.MessageResource.ErrorNumberMustBeUnder) + (DecimalPlaces != null ? TorbenexMath.RoundToString((double)Max, (int)DecimalPlaces) + "\n" : Max.ToString());
                        blnValid = false;
                    }
                    if (Min != null && temp < Min)
                    {
                        strError += (Resources.MessageResource.ErrorNumberMustBeOver) + (DecimalPlaces != null ? TorbenexMath.RoundToString((double)Min, (int)DecimalPlaces) + "\n" : Min.ToString());
                        blnValid = false;
                    }
                }
                catch
                {
                    strError += Resources.MessageResource.ErrorFieldMustBeANumber + "\n";
                    blnValid = false;
                }
            }

            if (txtValue.Text != "" && FieldType == InputFieldType.Integer)
            {
                int temp;
                try
                {
                    // int.Parse rejects fractions, so "3.5" lands in the catch and reports that an
                    // integer is needed.
                    temp = int.Parse(txtValue.Text);

                    // The limits are cast to int, which truncates toward zero: with Max 9.7 the
                    // bound becomes 9, so 9 passes and 10 fails.
                    if (Max != null && temp > (int)Max)
                    {
                        strError += (Resources.MessageResource.ErrorNumberMustBeUnder) + (int)Max + "\n";
                        blnValid = false;
                    }
                    if (Min != null && temp < (int)Min)
                    {
                        strError += (Resources.MessageResource.ErrorNumberMustBeOver) + (int)Min + "\n";
                        blnValid = false;
                    }
                }
                catch
                {
                    strError += Resources.MessageResource.ErrorFieldMustBeAnInteger + "\n";
                    blnValid = false;
                }
            }

            // Empty text skips both number checks, so for an empty box only this required-field
            // rule can fail.
            if (txtValue.Text == "" && Compulsory)
            {
                strError += Resources.MessageResource.ErrorRequiredField + "\n";
                blnValid = false;
            }

            // The result is returned either way; only the visible message is held back.
            if (!_blnChangeTextWithoutErrorNote)
            {
                errorProvider.SetError(txtValue, strError);
            }
            return blnValid;
        }

        private void tableLayoutPanelMain_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// The subscription is only made when both arguments are non-null. A new Bind first undoes
        /// the previous one, and UnBind detaches the handler from the bound object.
        /// </summary>
        public void Bind(System.ComponentModel.INotifyPropertyChanged obj, UpdateInputFieldWithNewValue getNewValue)
        {
            if (obj != null && getNewValue != null)
            {
                UnBind();
                _getNewValue = getNewValue;
                _boundObject = obj;
                obj.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(obj_PropertyChanged);
            }
        }

        public void FakeBind(){}

        public override Size MinimumSize
        {
            get
            {
                // Fixed at 121 by 66, and the setter drops its value, so the 121 by 30 assigned in
                // InitializeComponent does not change what this returns.
                return new Size(121, 66);
            }
            set
            {
                
            }
        }

        /// <summary>
        /// The property name in e is ignored, so any change on the bound object refreshes the box.
        /// </summary>
        private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            
                if (_getNewValue == null) return;
                Object newValue;
                // The casts below unbox, so a boxed long for an Integer field throws
                // InvalidCastException. Writing the property changes the text, which runs
                // validation and raises ValueChanged.
                newValue = _getNewValue();
                switch (FieldType)
                {
                    case InputFieldType.Integer:
                        IntegerValue = (int?)newValue;
                        break;
                    case InputFieldType.Float:
                        DoubleValue = (double?)newValue;
                        break;
                    case InputFieldType.Text:
                        TextValue = (String)newValue;
                        break;
                }
        }

        public void UnBind()
        {
            // A new delegate instance still removes the handler, because delegates with the same
            // target and method compare equal.
            if (_boundObject != null)
                _boundObject.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(obj_PropertyChanged);
            _boundObject = null;
            _getNewValue = null;
        }

        public void Empty()
        {
            // This keeps a compulsory field from showing a required-field error when it is
            // cleared; Valid still becomes false through the TextChanged handler.
            _blnChangeTextWithoutErrorNote = true;
            txtValue.Text = "";
            _blnChangeTextWithoutErrorNote = false;
        }

        private void SetText()
        {
            // Title "Length" with unit "mm" gives "Length (mm)"; a null or blank unit leaves only
            // the title.
            lblTitle.Text = _strTitle + ((_strUnit == null || _strUnit.Trim() == "") ? "" : " ("+_strUnit+")");
        }

        public String TextValue
        {
            get
            {
                return txtValue.Text;
            }
            set
            {
                txtValue.Text = value;
            }
        }

        public double? DoubleValue
        {
            get
            {
                // Any exception from Misc.Parse gives null rather than propagating.
                try
                {
                    return Misc.Parse(txtValue.Text);
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                // Null becomes an empty box. With DecimalPlaces, 3.14159 and 2 places shows the
                // text TorbenexMath.RoundToString returns for those values; without it,
                // double.ToString uses the current culture.
                txtValue.Text = (value== null?"":(DecimalPlaces==null?((double)value).ToString():TorbenexMath.RoundToString(((double)value),(int)DecimalPlaces)));
            }
        }

        public int? IntegerValue
        {
            get
            {
                try
                {
                    // Empty or non-integer text makes int.Parse throw, so both cases return null.
                    return int.Parse(txtValue.Text);
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                txtValue.Text = (value == null ? "" : ((int)value).ToString());
            }
        }
        [Localizable(true)]
        public String Title
        {
            get { return _strTitle; }
            set { _strTitle = value; SetText(); }
        }

        /// <summary>
        /// Written only by the TextChanged handler, so it stays false until the text first changes.
        /// </summary>
        public Boolean Valid
        {
            get;
            set;
        }

        public Boolean Compulsory
        {
            get { return _blnCompulsory; }
            set
            {
                _blnCompulsory = value;
                compulsoryStar1.Visible = _blnCompulsory;
            }
        }

        public Boolean NeededForNordtestReport
        {
            // WinForms reports Visible as false while the control or a parent is hidden, so this
            // can differ from the last value set.
            get { return compulsoryStar2.Visible; }
            set
            {
                compulsoryStar2.Visible = value;
            }
        }

        public String Unit
        {
            get { return _strUnit; }
            set
            {
                _strUnit = value;
                SetText();
            }
        }

        /// <summary>
        /// Null means no rounding; it is used when formatting DoubleValue and when printing Min and
        /// Max in error messages.
        /// </summary>
        public Int32? DecimalPlaces
        {
            get;
            set;
        }

        public InputFieldType FieldType
        {
            get;
            set;
        }

        [Localizable(false)]
        public Double? Min
        {
            get;
            set;
        }

        [Localizable(false)]
        public Double? Max
        {
            get;
            set;
        }

        public Boolean ValueChangeable
        {
            get
            {
                // Disabling blocks user edits, but the value setters still change the text and
                // trigger validation.
                return txtValue.Enabled;
            }
            set
            {
                txtValue.Enabled = value;
            }
        }

        protected override Size DefaultMinimumSize
        {
            get
            {
                return new Size(120, 20);
            }
        }

        private void txtValue_TextChanged_1(object sender, EventArgs e)
        {
            // Validation runs first, so ValueChanged handlers already see the updated Valid.
            Valid = ValidateControl();

            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }
    }
}
