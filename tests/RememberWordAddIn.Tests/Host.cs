/*
 * Shared helpers that build a Word application with one document, load the add-in through
 * WordHost.Program.LoadAddIn, press ribbon buttons by name and read back which text is marked.
 * Parallel test runs are disabled, as the tests change the shared Properties.Settings.Default and
 * the thread's UI culture.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RememberWordAddIn.Tests
{
    /// <summary>
    /// Opens a document and loads the add-in the way the stand-in host (WordHost) does.
    /// </summary>
    internal static class Host
    {
        public static AddInBase Open(WdLanguageID language, params string[] paragraphs)
        {
            Microsoft.Office.Interop.Word.Application application = new Microsoft.Office.Interop.Word.Application();
            application.ActiveDocument = new Document(application, paragraphs, language);
            return WordHost.Program.LoadAddIn(application);
        }

        public static void Click(AddInBase addIn, string buttonName)
        {
            // Single throws unless exactly one button across all ribbons, tabs and groups has that
            // name.
            addIn.Ribbons.SelectMany(ribbon => ribbon.Tabs).SelectMany(tab => tab.Groups).SelectMany(group => group.Items)
                .OfType<RibbonButton>().Single(button => button.Name == buttonName).PerformClick();
        }

        /// <summary>
        /// Clicks the button and closes each message box that it shows.
        /// </summary>
        public static void ClickAndCloseMessages(AddInBase addIn, string buttonName)
        {
            System.EventHandler close = (sender, e) =>
            {
                // Idle is raised by a running message loop, such as a modal dialog's, so this can
                // close modal forms while the click is still in progress; ToArray copies the list
                // first because closing a form changes OpenForms.
                foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToArray())
                    form.Close();
            };
            System.Windows.Forms.Application.Idle += close;
            try
            {
                Click(addIn, buttonName);
            }
            finally
            {
                // Unhooked in finally so the closer does not fire during later tests.
                System.Windows.Forms.Application.Idle -= close;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The text of each run of red wavy underlined characters.
        /// </summary>
        public static string[] Marked(Document document)
        {
            // Unmarked characters become '\0' and the string is split on runs of them; with only
            // "Polish death camp" marked in "A Polish death camp." the split gives "", that phrase
            // and "", and the empty pieces are dropped.
            return System.Text.RegularExpressions.Regex.Split(
                new string(document.Text.Select((c, i) => IsMarked(document.Formats[i]) ? c : '\0').ToArray()), "\0+")
                .Where(run => run.Length > 0).ToArray();
        }

        private static bool IsMarked(CharacterFormat format)
        {
            return format.Underline == WdUnderline.wdUnderlineWavy && format.UnderlineColor == WdColor.wdColorRed;
        }
    }
}
