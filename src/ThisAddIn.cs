/*
 * Gives the add-in one task pane per Word document, kept in taskPanes and reused on later calls,
 * plus helpers that switch screen updating and show the settings dialog modally.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;

namespace RememberWordAddIn
{
    public partial class ThisAddIn
    {
        private readonly Dictionary<Document, Microsoft.Office.Tools.CustomTaskPane> taskPanes = new Dictionary<Document, Microsoft.Office.Tools.CustomTaskPane>();

        public Microsoft.Office.Tools.CustomTaskPane ShowTaskPane(Document document)
        {
            Microsoft.Office.Tools.CustomTaskPane taskPane;

            // Each document gets its own pane, created the first time it is asked for.
            if (!this.taskPanes.TryGetValue(document, out taskPane))
            {
                // The pane's control keeps the document it was made for, which is why panes are
                // looked up by document rather than shared.
                taskPane = this.CustomTaskPanes.Add(new TaskPaneControl(document), "Remember");
                this.taskPanes.Add(document, taskPane);
            }

            taskPane.Visible = true;
            return taskPane;
        }

        public void ScreenUpdate(Document document, bool enabled)
        {
            document.Application.ScreenUpdating = enabled;
        }

        public void ShowSettingsForm()
        {
            using (SettingsForm settingsForm = new SettingsForm())
            {
                // The using block disposes the dialog once ShowDialog returns, whichever button
                // closed it.
                settingsForm.ShowDialog();
            }
        }
    }
}
