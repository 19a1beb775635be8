using System.Configuration;

namespace GarnoRa.Properties
{
    /// <summary>
    /// The user's settings, saved between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono saves a setting that was not changed as an empty value, which reads back as an
        /// empty string; setting every value again makes Save write them all as they are.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        /// <summary>
        /// UI culture name, applied at start and by the settings window.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"en")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }

        /// <summary>
        /// Shown in the report header.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string CompanyName
        {
            get { return (string)this["CompanyName"]; }
            set { this["CompanyName"] = value; }
        }

        /// <summary>
        /// Decimal places of results.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"2")]
        public int DecimalPlaces
        {
            get { return (int)this["DecimalPlaces"]; }
            set { this["DecimalPlaces"] = value; }
        }

        /// <summary>
        /// Decimal places of the expanded uncertainty.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"2")]
        public int ExpUncDecimalPlaces
        {
            get { return (int)this["ExpUncDecimalPlaces"]; }
            set { this["ExpUncDecimalPlaces"] = value; }
        }

        /// <summary>
        /// The expanded uncertainty is rounded up.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"True")]
        public bool ExpUncAlwaysUp
        {
            get { return (bool)this["ExpUncAlwaysUp"]; }
            set { this["ExpUncAlwaysUp"] = value; }
        }

        /// <summary>
        /// Most decimal places shown for a concentration.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"3")]
        public int ConcMaxDecimalPlaces
        {
            get { return (int)this["ConcMaxDecimalPlaces"]; }
            set { this["ConcMaxDecimalPlaces"] = value; }
        }

        /// <summary>
        /// Units offered on the method page.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"<?xml version=""1.0"" encoding=""utf-16""?><ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><string>mg/l</string><string>µg/l</string><string>ng/l</string><string>mg/kg</string><string>µg/kg</string><string>g/kg</string><string>%</string></ArrayOfString>")]
        public System.Collections.Specialized.StringCollection Units
        {
            get { return (System.Collections.Specialized.StringCollection)this["Units"]; }
            set { this["Units"] = value; }
        }

        /// <summary>
        /// Extension of calculation files, without the dot.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"unc")]
        public string MUkitFileExtension
        {
            get { return (string)this["MUkitFileExtension"]; }
            set { this["MUkitFileExtension"] = value; }
        }

        /// <summary>
        /// Extension of version-1 calculation files.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"unc1")]
        public string MUkit1FileExtension
        {
            get { return (string)this["MUkit1FileExtension"]; }
            set { this["MUkit1FileExtension"] = value; }
        }

        /// <summary>
        /// Extension of version-2 calculation files.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"unc2")]
        public string MUkit2FileExtension
        {
            get { return (string)this["MUkit2FileExtension"]; }
            set { this["MUkit2FileExtension"] = value; }
        }

        /// <summary>
        /// Extension of proficiency-test comparison files.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"prof")]
        public string PROFFileExtension
        {
            get { return (string)this["PROFFileExtension"]; }
            set { this["PROFFileExtension"] = value; }
        }

        /// <summary>
        /// At most five paths, newest last.
        /// </summary>
        [UserScopedSetting]
        public System.Collections.Specialized.StringCollection RecentlyOpenedFiles
        {
            get { return (System.Collections.Specialized.StringCollection)this["RecentlyOpenedFiles"]; }
            set { this["RecentlyOpenedFiles"] = value; }
        }

        /// <summary>
        /// "ODBC" reads the LIMS through ODBC; anything else through the web service.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"ODBC")]
        public string LIMSMethod
        {
            get { return (string)this["LIMSMethod"]; }
            set { this["LIMSMethod"] = value; }
        }

        /// <summary>
        /// The ODBC data source name (DSN).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string LIMSODBCDriverName
        {
            get { return (string)this["LIMSODBCDriverName"]; }
            set { this["LIMSODBCDriverName"] = value; }
        }

        /// <summary>
        /// Query of the analyses with replicate results (columns Name, AddInfo).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string LIMSODBCSQLAnalysis
        {
            get { return (string)this["LIMSODBCSQLAnalysis"]; }
            set { this["LIMSODBCSQLAnalysis"] = value; }
        }

        /// <summary>
        /// Query of the replicate results of an analysis (Name, Date, ReplNo, Result).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string LIMSODBCSQLTests
        {
            get { return (string)this["LIMSODBCSQLTests"]; }
            set { this["LIMSODBCSQLTests"] = value; }
        }

        /// <summary>
        /// Query of the analyses with control results (Name, AddInfo).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string LIMSODBCSQLAnalysisControl
        {
            get { return (string)this["LIMSODBCSQLAnalysisControl"]; }
            set { this["LIMSODBCSQLAnalysisControl"] = value; }
        }

        /// <summary>
        /// Query of the control results of an analysis (Name, Date, Result, ReplCount).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string LIMSODBCSQLTestsControl
        {
            get { return (string)this["LIMSODBCSQLTestsControl"]; }
            set { this["LIMSODBCSQLTestsControl"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string LIMSODBCUsername
        {
            get { return (string)this["LIMSODBCUsername"]; }
            set { this["LIMSODBCUsername"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string LIMSODBCPassword
        {
            get { return (string)this["LIMSODBCPassword"]; }
            set { this["LIMSODBCPassword"] = value; }
        }

        /// <summary>
        /// Most series read from the LIMS.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"100")]
        public int LIMSMaxCount
        {
            get { return (int)this["LIMSMaxCount"]; }
            set { this["LIMSMaxCount"] = value; }
        }

        /// <summary>
        /// First year read from the LIMS.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"2000")]
        public int LIMSStartYear
        {
            get { return (int)this["LIMSStartYear"]; }
            set { this["LIMSStartYear"] = value; }
        }

        /// <summary>
        /// Base URL of the LIMS web service.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string LIMSWSUrl
        {
            get { return (string)this["LIMSWSUrl"]; }
            set { this["LIMSWSUrl"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string LIMSWSUsername
        {
            get { return (string)this["LIMSWSUsername"]; }
            set { this["LIMSWSUsername"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string LIMSWSPassword
        {
            get { return (string)this["LIMSWSPassword"]; }
            set { this["LIMSWSPassword"] = value; }
        }

        /// <summary>
        /// Accept a server certificate that does not validate.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"False")]
        public bool LIMSWSAllowUncertifiedCertificate
        {
            get { return (bool)this["LIMSWSAllowUncertifiedCertificate"]; }
            set { this["LIMSWSAllowUncertifiedCertificate"] = value; }
        }
    }
}
