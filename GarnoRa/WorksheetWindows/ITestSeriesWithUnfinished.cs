using GarnoRa.Properties;
using System.Windows.Forms;

namespace GarnoRa.WorksheetWindows
{
    /// <summary>
    /// analyseri interfacelerken worksheettekilerde kullaniliyor
    /// </summary>
    interface ITestSeriesWithUnfinished
    {
        /// <summary>
        /// Gets or sets a test series by its index in the list; the index must be below Count.
        /// </summary>
        string this[int i] { get; set; }
        int Count { get; set;}
    }
}
