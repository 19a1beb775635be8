/*
 * InputField made read-only and optional, showing values with the decimal places set in user
 * settings.
 */
using System.Windows.Forms;
using SolmeRenCalculator;

namespace GarnoRa
{
    public partial class OutputField : InputField
    {
        public OutputField()
        {
            InitializeComponent();
            DecimalPlaces = Properties.Settings.Default.DecimalPlaces;

            ValueChangeable = false;
            Compulsory = false;
        }
    }
}
