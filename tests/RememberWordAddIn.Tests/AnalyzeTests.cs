/*
 * Runs the add-in end to end: each test opens a document through Host.Open with a language ID and
 * paragraphs, clicks ribbon buttons or calls DocumentAnalyzer.GetResults directly, and checks the
 * pane's result list, the document text and the red wavy marks. Suggestions are applied through
 * the pane's own list boxes and Apply button. The stored SelectedLanguage setting steers which
 * phrase lists run, so each test starts with it cleared.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using RememberWordAddIn.Helpers;
using Xunit;

namespace RememberWordAddIn.Tests
{
    public class AnalyzeTests
    {
        private const WdLanguageID English = (WdLanguageID)1033;

        /// <summary>
        /// xUnit makes a new instance for each test, so no test inherits a language chosen by
        /// another.
        /// </summary>
        public AnalyzeTests()
        {
            Properties.Settings.Default.SelectedLanguage = "";
        }

        private static ListBox Results(AddInBase addIn)
        {
            return Host.Find<ListBox>(addIn.CustomTaskPanes.Single().Control, "lstResults");
        }

        /// <summary>
        /// Picks the first hit and one of its suggestions in the pane, and applies it.
        /// </summary>
        private static void ApplySuggestion(AddInBase addIn, int suggestion)
        {
            Control pane = addIn.CustomTaskPanes.Single().Control;

            // PerformClick only raises Click on a button that can be selected, which needs a shown
            // parent form; the pane is taken out again before the using block ends so disposing
            // the form leaves it intact.
            using (Form form = new Form())
            {
                form.Controls.Add(pane);
                form.Show();
                Results(addIn).SelectedIndex = 0;
                Host.Find<ListBox>(pane, "lstSuggestions").SelectedIndex = suggestion;
                Host.Find<Button>(pane, "btnApply").PerformClick();
                form.Controls.Remove(pane);
            }
        }

        [Fact]
        public void Analyze_ListsAndMarksHits_AndARerunKeepsNoMarkForAPhraseThatIsGone()
        {
            AddInBase addIn = Host.Open(English, "A Polish death camp.", "A Polish extermination center.");
            Document document = addIn.Application.ActiveDocument;

            Host.Click(addIn, "btnAnalyze");

            CustomTaskPane pane = addIn.CustomTaskPanes.Single();
            Assert.True(pane.Visible);
            Assert.Equal("Remember", pane.Title);
            Assert.Equal(new[] { "Polish death camp", "Polish extermination center" }, Results(addIn).Items.Cast<AnalysisResult>().Select(result => result.Text));
            Assert.Equal(new[] { "Polish death camp", "Polish extermination center" }, Host.Marked(document));
            Assert.True(addIn.Application.ScreenUpdating);

            // Offsets 2 to 19 cover "Polish death camp" after the leading "A ", so the rerun must
            // drop that hit and leave no red wavy mark on "German camp".
            document.Range(2, 19).Text = "German camp";
            Host.Click(addIn, "btnAnalyze");

            Assert.Same(pane, addIn.CustomTaskPanes.Single());
            Assert.Equal(new[] { "Polish extermination center" }, Results(addIn).Items.Cast<AnalysisResult>().Select(result => result.Text));
            Assert.Equal(new[] { "Polish extermination center" }, Host.Marked(document));
        }

        [Fact]
        public void ApplyingASuggestion_ReplacesTheHitAndDropsItFromTheList()
        {
            AddInBase addIn = Host.Open(English, "A Polish death camp.", "A Polish extermination center.");
            Document document = addIn.Application.ActiveDocument;
            Host.Click(addIn, "btnAnalyze");

            // Index 2 is the suggestion the expected text shows: "Polish death camp" becomes
            // "German camp in occupied Poland", while the second paragraph's hit stays listed and
            // marked.
            ApplySuggestion(addIn, 2);

            Assert.Equal(new[] { "Polish extermination center" }, Results(addIn).Items.Cast<AnalysisResult>().Select(result => result.Text));
            Assert.Equal("A German camp in occupied Poland.\rA Polish extermination center.\r", document.Text);
            Assert.Equal(new[] { "Polish extermination center" }, Host.Marked(document));
        }

        [Theory]
        [InlineData(1031, "Ein Polnisches Todeslager.")]
        [InlineData(1040, "Un campo della morte polacco.")]
        public void ApplyingTheFirstSuggestion_LeavesNoListedPhrase(int language, string text)
        {
            AddInBase addIn = Host.Open((WdLanguageID)language, text);
            Host.Click(addIn, "btnAnalyze");

            ApplySuggestion(addIn, 0);

            // The first suggestion must not itself contain a phrase listed for that document's
            // language.
            Assert.Empty(DocumentAnalyzer.GetResults(addIn.Application.ActiveDocument));
        }

        [Fact]
        public void AnalysisThatFails_TurnsScreenUpdatingBackOn()
        {
            // Word's "no proofing" language has no culture, so the language lookup throws.
            AddInBase addIn = Host.Open((WdLanguageID)1024, "A Polish death camp.");

            // The analysis throws and any message it shows is closed; screen updating must still
            // be back on afterwards.
            Host.ClickAndCloseMessages(addIn, "btnAnalyze");

            Assert.True(addIn.Application.ScreenUpdating);
        }

        [Theory]
        [InlineData("pl", 1033, false, "polski obóz śmierci")]
        [InlineData("", 1045, false, "polski obóz śmierci|Polish death camp")]
        [InlineData("", 1044, false, "Polsk utryddelsesleir|Polish death camp")]
        [InlineData("", 2068, false, "Polsk utryddelsesleir|Polish death camp")]
        [InlineData("", 1035, false, "Polish death camp")]
        [InlineData("", 1036, true, "polski obóz śmierci|Polish death camp")]
        [InlineData("", 1041, false, "ポーランドの絶滅施設|Polish death camp")]
        public void LanguageRules_PickThePhraseLists(string chosen, int language, bool mixedFirstParagraph, string expected)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Properties.Settings.Default.SelectedLanguage = chosen;
            // The expected rows show two rules: a language chosen in settings runs alone, and
            // otherwise the document language's own hit comes ahead of the English hit, though the
            // English phrase comes first in the text.
            AddInBase addIn = Host.Open((WdLanguageID)language, "Polish death camp, polski obóz śmierci.", "Polsk utryddelsesleir; ポーランドの絶滅施設。");
            Document document = addIn.Application.ActiveDocument;
            if (mixedFirstParagraph)
            {
                // Word reports wdUndefined for such a paragraph, so the application's language counts.
                document.Range(0, 5).LanguageID = (WdLanguageID)1033;
                // With the first paragraph's language undefined, this UI culture is what selects
                // the Polish list in that row.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");
            }

            try
            {
                Assert.Equal(expected.Split('|'), DocumentAnalyzer.GetResults(document).Select(result => result.Text));
            }
            finally
            {
                // CurrentUICulture belongs to the thread, so it is restored even when the
                // assertion fails, or later tests would run under pl-PL.
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
