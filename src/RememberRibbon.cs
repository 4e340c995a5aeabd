using System;
using System.Security;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using RememberWordAddIn.Helpers;
using Application = Microsoft.Office.Interop.Word.Application;


namespace RememberWordAddIn
{
    public partial class RememberRibbon
    {
        private void RememberRibbon_Load(object sender, RibbonUIEventArgs e)
        {

        }

        private void btnSettings_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.ShowSettingsForm();
        }

        public void btnAnalyze_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // Any protection type other than none stops the analysis, because the analysis
                // writes highlights into the document. Failures, including having no open
                // document, are shown in a message.
                if (Globals.ThisAddIn.Application.ActiveDocument.ProtectionType != WdProtectionType.wdNoProtection)
                    MessageBox.Show("This document is read only or protected. For 'Remember Word Add-In' to work the document must be writeable and unprotected.");
                else
                    Analyze();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Analyze()
        {
            Microsoft.Office.Tools.CustomTaskPane taskPane = Globals.ThisAddIn.ShowTaskPane(Globals.ThisAddIn.Application.ActiveDocument);

            // The cast assumes the pane hosts a TaskPaneControl; a failed cast lands in the
            // caller's catch.
            TaskPaneControl taskPaneControl = (TaskPaneControl)taskPane.Control;

            // Screen updating is off only while the pane analyses the document, and comes back
            // on when the analysis fails.
            Globals.ThisAddIn.ScreenUpdate(Globals.ThisAddIn.Application.ActiveDocument, false);
            try
            {
                taskPaneControl.AnalyzeDocument();
            }
            finally
            {
                Globals.ThisAddIn.ScreenUpdate(Globals.ThisAddIn.Application.ActiveDocument, true);
            }
        }

        private void btnClearHighlights_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (Globals.ThisAddIn.Application.ActiveDocument != null)
                    DocumentAnalyzer.ClearAllHighlights(Globals.ThisAddIn.Application.ActiveDocument);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
    }
}
