/*
 * Lists the phrases that DocumentAnalyzer finds in one Word document and lets the user replace a
 * chosen hit with a chosen suggestion. AnalyzeDocument fills lstResults with AnalysisResult
 * objects, selecting a hit fills lstSuggestions from its Suggestions, and the Apply button writes
 * the selected suggestion into that hit's Range. The document is fixed at construction, so each
 * control serves one document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using RememberWordAddIn.Helpers;

namespace RememberWordAddIn
{
    public partial class TaskPaneControl : UserControl
    {
        private readonly Document document;

        public TaskPaneControl(Document document)
        {
            InitializeComponent();
            this.document = document;
        }

        public void AnalyzeDocument()
        {
            List<AnalysisResult> results = DocumentAnalyzer.GetResults(this.document);

            // A new analysis replaces the hits of the last one.
            lstResults.Items.Clear();
            lstSuggestions.Items.Clear();
            foreach (AnalysisResult result in results)
            {
                lstResults.Items.Add(result);
            }
        }

        private void lstResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared before the null check so that, when no hit is selected, the list is empty
            // instead of showing the previous hit's suggestions.
            lstSuggestions.Items.Clear();

            AnalysisResult result = lstResults.SelectedItem as AnalysisResult;
            if (result != null)
            {
                lstSuggestions.Items.AddRange(result.Suggestions.ToArray());
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            AnalysisResult result = lstResults.SelectedItem as AnalysisResult;
            string suggestion = lstSuggestions.SelectedItem as string;

            if (result != null && suggestion != null)
            {
                // The suggestion takes the hit's place, so the mark on it goes too.
                result.Range.Text = suggestion;
                DocumentAnalyzer.ClearHighlight(result.Range);
                lstResults.Items.Remove(result);
                lstSuggestions.Items.Clear();
            }
        }
    }
}
