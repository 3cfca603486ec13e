/*
 * Loads six on/off CAN options from the application settings into check boxes when the form loads,
 * and writes them back and saves them when OK is clicked. Each value is kept as the text "True" or
 * "False", under a Network Scan section or a Configuration section. Closing the dialog is left to
 * the buttons' DialogResult values set in the designer.
 */
using System;
using System.Windows.Forms;

namespace BridgeTest
{
    public partial class frmCanConfigurationOptions : Form
    {

        public frmCanConfigurationOptions()
 	    {
            InitializeComponent();
        }

        private void ubtnOk_Click(object sender, EventArgs e)
        {
            Ellalin.Metrology.Common.Settings.ConfigurationSettings pSetting = ConfigFile.AppSettings;
            // With no settings object nothing is written, but the OK button's DialogResult still
            // closes the dialog.
            if (pSetting != null)
            {
                // Checked.ToString() gives "True" or "False", which is the form that bool.Parse in
                // the Load handler reads back.
                pSetting[@"Can Configuration Options\Network Scan", "allowDcfUpdate"]            = uchkAllowDcfUpdate.Checked.ToString();
                pSetting[@"Can Configuration Options\Network Scan", "saveDialogOnDcfUpdate"]     = uchkSaveDialogOnDcfUpdate.Checked.ToString();
                pSetting[@"Can Configuration Options\Network Scan", "includeEmptyParameterValues"] = uchkUpdateEmptyParamValues.Checked.ToString();
                pSetting[@"Can Configuration Options\Network Scan", "skipUnusedPdoMappingObjects"] = uchkSkipUnusedPdoMappingObjects.Checked.ToString();
                
                pSetting[@"Can Configuration Options\Configuration", "storeAllParameters"]       = uchkSaveOnConfig.Checked.ToString();
                pSetting[@"Can Configuration Options\Configuration", "supportVerifyConfiguration"] = uchkSupportVerifyConfig.Checked.ToString();
                pSetting.Save();
            }
        }

        /// <summary>
        /// The handler is empty: the button's DialogResult of Cancel closes the form without
        /// touching the stored settings.
        /// </summary>
        private void ubtnCancel_Click(object sender, EventArgs e)
        {
        }

        private void frmCanConfigurationOptions_Load(object sender, EventArgs e)
        {
            Ellalin.Metrology.Common.Settings.ConfigurationSettings pSetting = ConfigFile.AppSettings;            
            if (pSetting != null)
            {
                // GetValue's second argument is used when the key is absent, so a fresh install
                // starts with allowDcfUpdate off. bool.Parse ignores case but throws
                // FormatException for any other stored text.
                string sAllowDCF = pSetting[@"Can Configuration Options\Network Scan"].GetValue("allowDcfUpdate", "False");
                uchkAllowDcfUpdate.Checked = bool.Parse(sAllowDCF);

                string sSaveDialogDCF = pSetting[@"Can Configuration Options\Network Scan"].GetValue("saveDialogOnDcfUpdate", "True");
                uchkSaveDialogOnDcfUpdate.Checked = bool.Parse(sSaveDialogDCF);

                string sUpdateEmptyParamValues = pSetting[@"Can Configuration Options\Network Scan"].GetValue("includeEmptyParameterValues", "False");
                uchkUpdateEmptyParamValues.Checked = bool.Parse(sUpdateEmptyParamValues);

                string sSkipUnusedPDOMappingObjects = pSetting[@"Can Configuration Options\Network Scan"].GetValue("skipUnusedPdoMappingObjects", "False");
                uchkSkipUnusedPdoMappingObjects.Checked = bool.Parse(sSkipUnusedPDOMappingObjects);
                
                // Both Configuration options default to "True" when no value has been saved yet.
                string sSaveAllOnConfig = pSetting[@"Can Configuration Options\Configuration"].GetValue("storeAllParameters", "True");
                uchkSaveOnConfig.Checked = bool.Parse(sSaveAllOnConfig);

                string sVerifyConfigDateTime = pSetting[@"Can Configuration Options\Configuration"].GetValue("supportVerifyConfiguration", "True");
                uchkSupportVerifyConfig.Checked = bool.Parse(sVerifyConfigDateTime);       
            }
        }
    }
}
