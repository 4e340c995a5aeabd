// Stand-in for Word's object model (Microsoft.Office.Interop.Word). Word cannot be had here, so
// this holds a document in memory with the members that the add-in calls, and a few that the
// stand-in host (stubs/WordHost) uses to open and draw a document.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    public enum WdProtectionType
    {
        wdNoProtection = -1,
        wdAllowOnlyReading = 3
    }

    public enum WdFindWrap
    {
        wdFindStop = 0,
        wdFindContinue = 1
    }

    public enum WdUnderline
    {
        wdUnderlineNone = 0,
        wdUnderlineSingle = 1,
        wdUnderlineWavy = 11
    }

    public enum WdColor
    {
        wdColorAutomatic = -16777216,
        wdColorRed = 255,
        wdColorBlue = 16711680
    }

    public enum WdLanguageID
    {
        wdUndefined = 9999999
    }

    public class Application
    {
        private Document activeDocument;
        private bool screenUpdating = true;

        /// <summary>
        /// Raised for the host when the document changes while the screen updates, and when
        /// screen updating is turned back on.
        /// </summary>
        public event EventHandler Redraw;

        public Document ActiveDocument
        {
            get
            {
                if (this.activeDocument == null)
                    throw new COMException("This command is not available because no document is open.");
                return this.activeDocument;
            }
            set
            {
                this.activeDocument = value;
            }
        }

        public Microsoft.Office.Core.MsoLanguageID Language
        {
            get { return (Microsoft.Office.Core.MsoLanguageID)CultureInfo.CurrentUICulture.LCID; }
        }

        public bool ScreenUpdating
        {
            get
            {
                return this.screenUpdating;
            }
            set
            {
                this.screenUpdating = value;
                this.OnChanged();
            }
        }

        internal void OnChanged()
        {
            if (this.screenUpdating && this.Redraw != null)
                this.Redraw(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The formatting that the stand-in keeps for each character.
    /// </summary>
    public struct CharacterFormat
    {
        public WdUnderline Underline;
        public WdColor UnderlineColor;
        public WdLanguageID LanguageID;
    }

    public class Document
    {
        internal readonly StringBuilder text = new StringBuilder();
        internal readonly List<CharacterFormat> formats = new List<CharacterFormat>();
        private readonly List<WeakReference<Range>> ranges = new List<WeakReference<Range>>();

        /// <summary>
        /// A document of the given paragraphs, each ended by '\r' as in Word, all in one language.
        /// </summary>
        public Document(Application application, IEnumerable<string> paragraphs, WdLanguageID language)
        {
            this.Application = application;
            this.ProtectionType = WdProtectionType.wdNoProtection;
            foreach (string paragraph in paragraphs)
                this.text.Append(paragraph).Append('\r');
            if (this.text.Length == 0)
                this.text.Append('\r');
            for (int i = 0; i < this.text.Length; i++)
                this.formats.Add(new CharacterFormat { UnderlineColor = WdColor.wdColorAutomatic, LanguageID = language });
        }

        public Application Application { get; private set; }

        /// <summary>
        /// Settable here; in Word this property is read-only and changes only through Protect and
        /// Unprotect.
        /// </summary>
        public WdProtectionType ProtectionType { get; set; }

        public Range Content
        {
            get { return this.Range(0, this.text.Length); }
        }

        /// <summary>
        /// The host reads the text and the formatting of each character to draw them.
        /// </summary>
        public string Text
        {
            get { return this.text.ToString(); }
        }

        public IList<CharacterFormat> Formats
        {
            get { return this.formats.AsReadOnly(); }
        }

        public Range Range(int start, int end)
        {
            Range range = new Range(this, start, end);
            this.ranges.Add(new WeakReference<Range>(range));
            return range;
        }

        internal void SetFormat(int start, int end, Func<CharacterFormat, CharacterFormat> change)
        {
            for (int i = start; i < end; i++)
                this.formats[i] = change(this.formats[i]);
            this.Application.OnChanged();
        }

        /// <summary>
        /// Replaces the text of the range; the new characters take the format of the first one
        /// replaced, and the positions of the other ranges move with the text, as in Word.
        /// </summary>
        internal void Replace(Range edited, string value)
        {
            int start = edited.Start;
            int end = edited.End;
            CharacterFormat format = this.formats[start < this.formats.Count ? start : start - 1];
            this.text.Remove(start, end - start).Insert(start, value);
            this.formats.RemoveRange(start, end - start);
            this.formats.InsertRange(start, Enumerable.Repeat(format, value.Length));
            int delta = value.Length - (end - start);
            Func<int, int> move = position => position >= end ? position + delta : Math.Min(position, start + value.Length);
            this.ranges.RemoveAll(reference => !reference.TryGetTarget(out _));
            foreach (WeakReference<Range> reference in this.ranges)
            {
                Range range;
                if (reference.TryGetTarget(out range) && range != edited)
                {
                    range.Start = move(range.Start);
                    range.End = move(range.End);
                }
            }
            edited.End = start + value.Length;
            this.Application.OnChanged();
        }
    }

    public class Range
    {
        private readonly Document document;
        private Find find;

        internal Range(Document document, int start, int end)
        {
            this.document = document;
            this.Start = start;
            this.End = end;
        }

        public int Start { get; set; }

        public int End { get; set; }

        internal Document Document
        {
            get { return this.document; }
        }

        public string Text
        {
            get { return this.document.text.ToString(this.Start, this.End - this.Start); }
            set { this.document.Replace(this, value); }
        }

        public Find Find
        {
            get { return this.find ?? (this.find = new Find(this)); }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(this); }
        }

        /// <summary>
        /// The language of the range, or wdUndefined where its characters mix languages.
        /// </summary>
        public WdLanguageID LanguageID
        {
            get { return (WdLanguageID)this.Common(format => (int)format.LanguageID); }
            set { this.document.SetFormat(this.Start, this.End, format => { format.LanguageID = value; return format; }); }
        }

        internal int Common(Func<CharacterFormat, int> value)
        {
            int result = (int)WdLanguageID.wdUndefined;
            for (int i = this.Start; i < this.End; i++)
            {
                int current = value(this.document.formats[i]);
                if (i > this.Start && current != result)
                    return (int)WdLanguageID.wdUndefined;
                result = current;
            }
            return result;
        }
    }

    /// <summary>
    /// The underline of a range's characters, or the formatting criteria of a Find.
    /// </summary>
    public class Font
    {
        private readonly Range range;
        internal WdUnderline? underline;
        internal WdColor? underlineColor;

        internal Font(Range range)
        {
            this.range = range;
        }

        public WdUnderline Underline
        {
            get
            {
                return this.range == null ? this.underline.GetValueOrDefault() : (WdUnderline)this.range.Common(format => (int)format.Underline);
            }
            set
            {
                if (this.range == null)
                    this.underline = value;
                else
                    this.range.Document.SetFormat(this.range.Start, this.range.End, format => { format.Underline = value; return format; });
            }
        }

        public WdColor UnderlineColor
        {
            get
            {
                return this.range == null ? this.underlineColor.GetValueOrDefault() : (WdColor)this.range.Common(format => (int)format.UnderlineColor);
            }
            set
            {
                if (this.range == null)
                    this.underlineColor = value;
                else
                    this.range.Document.SetFormat(this.range.Start, this.range.End, format => { format.UnderlineColor = value; return format; });
            }
        }

        internal bool Matches(CharacterFormat format)
        {
            return (this.underline == null || this.underline == format.Underline)
                && (this.underlineColor == null || this.underlineColor == format.UnderlineColor);
        }
    }

    public class Find
    {
        private readonly Range range;
        private bool holdsHit;

        internal Find(Range range)
        {
            this.range = range;
            this.Font = new Font(null);
            this.Text = "";
        }

        public string Text { get; set; }

        public bool Forward { get; set; }

        public bool Format { get; set; }

        /// <summary>
        /// Where true, white space between the words of Text matches any white space.
        /// </summary>
        public bool MatchPhrase { get; set; }

        public WdFindWrap Wrap { get; set; }

        public Font Font { get; private set; }

        public bool Found { get; private set; }

        public void ClearFormatting()
        {
            this.Font = new Font(null);
        }

        public bool Execute()
        {
            // Forward is never read, so every search runs toward the end of the document; in Word,
            // Forward set to false searches backward.
            int from = this.holdsHit ? this.range.End : this.range.Start;
            Tuple<int, int> hit = this.Search(from) ?? (this.Wrap == WdFindWrap.wdFindContinue ? this.Search(0) : null);
            this.Found = hit != null;
            if (this.Found)
            {
                this.range.Start = hit.Item1;
                this.range.End = hit.Item2;
                this.holdsHit = true;
            }
            return this.Found;
        }

        private Tuple<int, int> Search(int from)
        {
            string text = this.range.Document.Text;
            IList<CharacterFormat> formats = this.range.Document.formats;
            Func<int, bool> matches = i => !this.Format || this.Font.Matches(formats[i]);
            if (this.Text.Length == 0)
            {
                if (!this.Format)
                    return null;
                int start = from;
                while (start < text.Length && !matches(start))
                    start++;
                int end = start;
                while (end < text.Length && matches(end))
                    end++;
                return end > start ? Tuple.Create(start, end) : null;
            }
            string pattern = Regex.Escape(this.Text);
            if (this.MatchPhrase)
                pattern = Regex.Replace(pattern, @"(\\ |\s)+", @"\s+");
            // Case is always ignored here, as Word does only while MatchCase is false, a property
            // this stub does not have.
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            for (Match match = regex.Match(text, from); match.Success; match = regex.Match(text, match.Index + 1))
            {
                bool formatted = true;
                for (int i = match.Index; i < match.Index + match.Length; i++)
                    formatted &= matches(i);
                if (formatted)
                    return Tuple.Create(match.Index, match.Index + match.Length);
            }
            return null;
        }
    }

    public class Paragraphs
    {
        private readonly List<Paragraph> paragraphs = new List<Paragraph>();

        internal Paragraphs(Range range)
        {
            string text = range.Document.Text;
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] != '\r')
                    continue;
                if (i + 1 > range.Start && start < Math.Max(range.End, range.Start + 1))
                    this.paragraphs.Add(new Paragraph(range.Document.Range(start, i + 1)));
                start = i + 1;
            }
        }

        public int Count
        {
            get { return this.paragraphs.Count; }
        }

        /// <summary>
        /// 1-based, as Word's collections are.
        /// </summary>
        public Paragraph this[int index]
        {
            get { return this.paragraphs[index - 1]; }
        }
    }

    public class Paragraph
    {
        internal Paragraph(Range range)
        {
            this.Range = range;
        }

        public Range Range { get; private set; }
    }
}
