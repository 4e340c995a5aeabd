/*
 * Finds configured phrases in a Word document, marks each match with a red wavy underline and
 * returns the matches with their suggestions. The parameterless GetResults is the entry point. It
 * removes old underlines and picks a language from the saved setting or from the document. It then
 * looks up that language's phrase dictionary in Constants.Languages and searches for each phrase
 * through the dictionary and single-phrase overloads. ContainsPhrase and ContainsPhrases only test
 * whether a phrase is present and change no formatting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace RememberWordAddIn.Helpers
{
    public class DocumentAnalyzer
    {
        /// <summary>
        /// Sentinel meaning no language ID was read. DetectLanguageId starts from it and replaces
        /// it with the application language if it is still set at the end.
        /// </summary>
        private const int UNDEFINED_LANGUAGE_ID = 9999999;

        /// <summary>
        /// Searches the whole content for phrase as a whole phrase and underlines each hit.
        /// suggestions is split on ';' into a new list for each result, so "a;b" gives ["a","b"].
        /// Any exception ends the search, and the results found so far are returned.
        /// </summary>
        public static List<AnalysisResult> GetResults(Microsoft.Office.Interop.Word.Document document, string phrase, string suggestions)
        {
            List<AnalysisResult> results = new List<AnalysisResult>();
            
            try
            {
                var searchRange = document.Content;

                searchRange.Find.ClearFormatting();
                searchRange.Find.Forward = true;
                searchRange.Find.Text = phrase;
                searchRange.Find.MatchPhrase = true;
                searchRange.Find.Execute();

                while (searchRange.Find.Found)
                {
                    // Find redefines searchRange to each match, so a separate Range is taken to
                    // keep this match fixed while the search moves on.
                    Microsoft.Office.Interop.Word.Range resultRange = document.Range(searchRange.Start, searchRange.End);
                    SetHighlight(resultRange);

                    string resultText = resultRange.Text;
                    results.Add(new AnalysisResult() { Range = resultRange, Text = resultText, Suggestions = suggestions.Split(';').ToList() });

                    // searchRange now covers the last match, so the next forward Execute starts
                    // after it, and Found turns false past the end.
                    searchRange.Find.Execute();
                }
            }
            catch (Exception)
            {
            }

            return results;
        }

        /// <summary>
        /// Each key is a phrase and each value its ';'-separated suggestions. Results are
        /// concatenated in dictionary order.
        /// </summary>
        public static List<AnalysisResult> GetResults(Microsoft.Office.Interop.Word.Document document, Dictionary<string, string> languageDict)
        {
            List<AnalysisResult> results = new List<AnalysisResult>();

            foreach (var item in languageDict)
            {
                results.AddRange(GetResults(document, item.Key, item.Value));
            }

            return results;
        }
        
        public static List<AnalysisResult> GetResults(Microsoft.Office.Interop.Word.Document document)
        {
            bool languageDetected = false;
            // Removing earlier underlines first means only this run's matches stay marked.
            ClearAllHighlights(document);

            Dictionary<string, string> selectedLanguage = null;
            string selectedLanguageName = Properties.Settings.Default.SelectedLanguage;
            List<AnalysisResult> results = new List<AnalysisResult>();

            // An empty setting means the language is detected. The ID comes from the first
            // paragraph of ActiveDocument, not from the document argument, and the current UI
            // culture is used when the ID is still the sentinel.
            if (string.IsNullOrWhiteSpace(selectedLanguageName))
            {
                languageDetected = true;
                int id = DetectLanguageId(Globals.ThisAddIn.Application.ActiveDocument);

                CultureInfo language = id == UNDEFINED_LANGUAGE_ID ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(id);
                // Norwegian "nb" and "nn" both map to the "no" key.
                selectedLanguageName = (language.TwoLetterISOLanguageName == "nb" || language.TwoLetterISOLanguageName == "nn") ? "no":language.TwoLetterISOLanguageName;
            }
            
            if (Constants.Languages.TryGetValue(selectedLanguageName, out selectedLanguage))
            {      
                results.AddRange(GetResults(document, selectedLanguage));
            }

            // English is searched as well when the name had no dictionary, or when the language
            // was detected and is not English. For example, an empty setting with "de" detected
            // gives German then English results, a setting of "de" gives German only, and a
            // detected "en" searches English once.
            if (selectedLanguage == null || (selectedLanguageName != "en" && languageDetected))
            {
                selectedLanguage = Constants.Languages["en"];
                results.AddRange(GetResults(document, selectedLanguage));
            }

            return results;
        }
        
        /// <summary>
        /// Unlike GetResults, this does not set MatchPhrase and underlines nothing. Only whether
        /// there is a first match matters.
        /// </summary>
        public static bool ContainsPhrase(Microsoft.Office.Interop.Word.Document document, Phrase phrase)
        {
            var searchRange = document.Content;

            searchRange.Find.ClearFormatting();
            searchRange.Find.Forward = true;
            searchRange.Find.Text = phrase.Text;
            searchRange.Find.Execute();

            return searchRange.Find.Found;
        }

        public static bool ContainsPhrases(Microsoft.Office.Interop.Word.Document document, List<Phrase> phrases)
        {
            // Stops at the first phrase found. An empty list gives false.
            return phrases.Any(phrase => ContainsPhrase(document, phrase));
        }

        /// <summary>
        /// Searches by format only (empty text) for red wavy underlines across the document and
        /// sets each one to none. A cleared match no longer fits the criteria, so wrapping around
        /// does not revisit it and the loop ends once none remain.
        /// </summary>
        public static void ClearAllHighlights(Microsoft.Office.Interop.Word.Document document)
        {
            var searchRange = document.Content;

            searchRange.Find.ClearFormatting();
            searchRange.Find.Format = true;
            searchRange.Find.Forward = true;
            searchRange.Find.Text = "";
            searchRange.Find.Wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
            searchRange.Find.Font.Underline = Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWavy;
            searchRange.Find.Font.UnderlineColor = Microsoft.Office.Interop.Word.WdColor.wdColorRed;
            searchRange.Find.Execute();

            while (searchRange.Find.Found)
            {
                Microsoft.Office.Interop.Word.Range resultRange = document.Range(searchRange.Start, searchRange.End);
                ClearHighlight(resultRange);
                
                searchRange.Find.Execute();
            }
            
            searchRange.Find.ClearFormatting();
        }

        /// <summary>
        /// Uses the same color and style that ClearAllHighlights searches for, so every mark set
        /// here can be cleared there.
        /// </summary>
        public static void SetHighlight(Microsoft.Office.Interop.Word.Range range)
        {
            range.Font.UnderlineColor = Microsoft.Office.Interop.Word.WdColor.wdColorRed;
            range.Font.Underline = Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWavy;
        }

        public static void ClearHighlight(Microsoft.Office.Interop.Word.Range range)
        {
            range.Font.Underline = Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineNone;
        }

        /// <summary>
        /// Reads the language of the first paragraph, since Word collections start at 1. An empty
        /// document or any exception keeps the sentinel, and the application's language ID is then
        /// returned.
        /// </summary>
        public static int DetectLanguageId(Microsoft.Office.Interop.Word.Document document)
        {
            int selectedId = UNDEFINED_LANGUAGE_ID;

            try
            {
                int paragraphsCount = document.Content.Paragraphs.Count;

                if (paragraphsCount > 0)
                {
                    selectedId = (int)document.Content.Paragraphs[1].Range.LanguageID;
                }
            }
            catch
            {
            }
           
            if (selectedId == UNDEFINED_LANGUAGE_ID)
            {
                selectedId = (int)Globals.ThisAddIn.Application.Language;
            }

            return selectedId;
        }
    }
}
