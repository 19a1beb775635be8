/*
 * The three kinds of input field: floating-point number, integer or text.
 */
using GarnoRa.Properties;
using System.Windows.Forms;

namespace GarnoRa
{
    public enum InputFieldType
    {
        Float,Integer,Text
    }
}
