using GarnoRa.Properties;
using System.Windows.Forms;
