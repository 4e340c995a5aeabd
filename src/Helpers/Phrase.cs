/*
 * Holds one search phrase and its list of suggested replacements.
 */
using System.Collections.Generic;

namespace RememberWordAddIn.Helpers
{
    public class Phrase
    {
        public string Text { get; set; }
        public List<string> Suggestions { get; set; }
    }
}
