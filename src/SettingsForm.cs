/*
 * Lets the user choose the phrases' language, or the automatic entry, and saves the choice in the
 * SelectedLanguage setting; the drop-down and languageKeys are filled in step, so one index names
 * an entry in both.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using RememberWordAddIn.Helpers;

namespace RememberWordAddIn
{
    public partial class SettingsForm : Form
    {
        // The key of each entry of the drop-down, in the same order; the empty key is the
        // automatic choice.
        private readonly List<string> languageKeys = new List<string>();

        public SettingsForm()
        {
            InitializeComponent();

            languageKeys.Add("");
            cmbLanguage.Items.Add("Automatic (language of the document)");
            foreach (string key in Constants.Languages.Keys)
            {
                languageKeys.Add(key);
                cmbLanguage.Items.Add(CultureInfo.GetCultureInfo(key).DisplayName);
            }

            // A saved key that is not among the keys gives IndexOf -1, which Math.Max turns into
            // 0, the automatic entry.
            cmbLanguage.SelectedIndex = Math.Max(0, languageKeys.IndexOf(Properties.Settings.Default.SelectedLanguage));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.SelectedLanguage = languageKeys[cmbLanguage.SelectedIndex];
            Properties.Settings.Default.Save();
        }
    }
}
