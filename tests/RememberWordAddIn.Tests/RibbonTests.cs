/*
 * Checks the ribbon the add-in builds, clearing highlights, DocumentAnalyzer.ContainsPhrases, and
 * both buttons when Word has no active document.
 */
using System.Linq;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using RememberWordAddIn.Helpers;
using Xunit;

namespace RememberWordAddIn.Tests
{
    public class RibbonTests
    {
        private const WdLanguageID English = (WdLanguageID)1033;

        [Fact]
        public void AddInLoads_HomeTabShowsRememberGroupWithItsButtons()
        {
            AddInBase addIn = Host.Open(English, "Text");

            RibbonTab tab = addIn.Ribbons.Single().Tabs.Single();
            RibbonGroup group = tab.Groups.Single();
            Assert.Same(Globals.Ribbons.RememberRibbon, addIn.Ribbons.Single());
            Assert.Equal("TabHome", tab.ControlId.OfficeId);
            Assert.Equal("Remember", group.Label);
            Assert.Equal(new[] { "btnAnalyze", "btnSettings", "btnClearHighlights" }, group.Items.Select(item => item.Name));
            Assert.All(group.Items.Cast<RibbonButton>(), button => Assert.NotNull(button.Image));
        }

        [Fact]
        public void ClearHighlights_RemovesRedWavyUnderlinesAndLeavesOthers()
        {
            AddInBase addIn = Host.Open(English, "A Polish death camp and a Polish extermination center.", "Single and blue wavy.");
            Document document = addIn.Application.ActiveDocument;
            // The first paragraph and its \r take offsets 0 to 54, so 55 to 61 is "Single" and 66
            // to 70 is "blue" in the second paragraph; neither is a listed phrase.
            document.Range(55, 61).Font.Underline = WdUnderline.wdUnderlineSingle;
            Range blue = document.Range(66, 70);
            blue.Font.Underline = WdUnderline.wdUnderlineWavy;
            blue.Font.UnderlineColor = WdColor.wdColorBlue;
            Host.Click(addIn, "btnAnalyze");
            Assert.Equal(2, Host.Marked(document).Length);

            // Clearing must remove only red wavy underlines: the single underline and the blue
            // wavy one are checked afterwards.
            Host.Click(addIn, "btnClearHighlights");

            Assert.Empty(Host.Marked(document));
            Assert.Equal(WdUnderline.wdUnderlineSingle, document.Range(55, 61).Font.Underline);
            Assert.Equal(WdUnderline.wdUnderlineWavy, blue.Font.Underline);
        }

        [Fact]
        public void ButtonsWithoutADocument_OpenNoPane()
        {
            // No document is opened, so ActiveDocument is not set on this application.
            AddInBase addIn = WordHost.Program.LoadAddIn(new Microsoft.Office.Interop.Word.Application());

            // Any modal form the buttons open is closed so the clicks return; neither button may
            // create a task pane.
            Host.ClickAndCloseMessages(addIn, "btnClearHighlights");
            Host.ClickAndCloseMessages(addIn, "btnAnalyze");

            Assert.Empty(addIn.CustomTaskPanes);
        }

        [Fact]
        public void ContainsPhrases_TellsWhetherOneOfThePhrasesIsInTheDocument()
        {
            // Upper case "POLISH" still matches "Polish death camp", and one present phrase in the
            // list is enough for true.
            AddInBase addIn = Host.Open(English, "Once a POLISH death camp was written here.");
            Document document = addIn.Application.ActiveDocument;
            Phrase listed = new Phrase { Text = "Polish death camp" };
            Phrase absent = new Phrase { Text = "Polish extermination center" };

            Assert.True(DocumentAnalyzer.ContainsPhrases(document, new[] { absent, listed }.ToList()));
            Assert.False(DocumentAnalyzer.ContainsPhrases(document, new[] { absent }.ToList()));
        }
    }
}
