/*
 * Chooses Polish in the settings dialog and checks that a later analysis of an English document
 * marks only the Polish phrase; the stored setting is restored and saved afterwards so the choice
 * does not persist past the test.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using RememberWordAddIn.Helpers;
using Xunit;

namespace RememberWordAddIn.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ChoosingALanguageAndOk_AnalyzeRunsThatListAlone()
        {
            string saved = Properties.Settings.Default.SelectedLanguage;
            try
            {
                Properties.Settings.Default.SelectedLanguage = "";
                using (SettingsForm form = new SettingsForm())
                {
                    form.Show();
                    // The combo box has one entry ahead of the languages, so the index of "pl"
                    // among the Constants.Languages keys is shifted by one.
                    Host.Find<ComboBox>(form, "cmbLanguage").SelectedIndex = Constants.Languages.Keys.ToList().IndexOf("pl") + 1;
                    Host.Find<Button>(form, "btnOk").PerformClick();
                }

                AddInBase addIn = Host.Open((WdLanguageID)1033, "Polish death camp, polski obóz śmierci.");
                Host.Click(addIn, "btnAnalyze");

                Assert.Equal("pl", Properties.Settings.Default.SelectedLanguage);
                Assert.Equal(new[] { "polski obóz śmierci" }, Host.Marked(addIn.Application.ActiveDocument));
            }
            finally
            {
                Properties.Settings.Default.SelectedLanguage = saved;
                Properties.Settings.Default.Save();
            }
        }
    }
}
