using System.Collections.Generic;

namespace RememberWordAddIn.Helpers
{
    /// <summary>
    /// One hit of a phrase in the document, with its replacement suggestions.
    /// </summary>
    public class AnalysisResult
    {
        public Microsoft.Office.Interop.Word.Range Range { get; set; }
        public string Text { get; set; }
        public List<string> Suggestions { get; set; }
    }
}
