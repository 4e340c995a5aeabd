// Part of the stand-in for Word: draws the active document's text, wrapped at words, with each
// underline under its characters and red wavy underlines drawn wavy and red.
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    public class DocumentView : Control
    {
        private const float Indent = 8;
        private readonly StringFormat format = new StringFormat(StringFormat.GenericTypographic);

        public DocumentView()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.BackColor = Color.White;
            this.format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
        }

        /// <summary>
        /// The document drawn, or null where none is open.
        /// </summary>
        public Word.Document Document { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            if (this.Document == null)
            {
                graphics.DrawString("(no document is open)", this.Font, Brushes.Gray, Indent, Indent);
                return;
            }

            string text = this.Document.Text;
            IList<Word.CharacterFormat> formats = this.Document.Formats;
            float height = this.Font.GetHeight(graphics);
            float x = Indent;
            float y = Indent;
            foreach (Match word in Regex.Matches(text, @"[^ \r]+ *| +|\r"))
            {
                if (word.Value == "\r" || x + graphics.MeasureString(word.Value, this.Font, 10000, this.format).Width > this.ClientSize.Width - Indent && x > Indent)
                {
                    x = Indent;
                    y += height + 4;
                }
                for (int i = word.Index; i < word.Index + word.Length && text[i] != '\r'; i++)
                {
                    Word.CharacterFormat character = formats[i];
                    bool red = character.Underline == Word.WdUnderline.wdUnderlineWavy && character.UnderlineColor == Word.WdColor.wdColorRed;
                    float width = graphics.MeasureString(text[i].ToString(), this.Font, 10000, this.format).Width;
                    graphics.DrawString(text[i].ToString(), this.Font, Brushes.Black, x, y, this.format);
                    if (character.Underline == Word.WdUnderline.wdUnderlineWavy)
                    {
                        List<PointF> points = new List<PointF>();
                        for (float wave = 0; wave <= width; wave += 2)
                            points.Add(new PointF(x + wave, y + height + ((int)((x + wave) / 2) % 2 == 0 ? 0 : 2)));
                        if (points.Count > 1)
                            graphics.DrawLines(red ? Pens.Red : Pens.Black, points.ToArray());
                    }
                    else if (character.Underline != Word.WdUnderline.wdUnderlineNone)
                    {
                        // Any underline that is not wavy, whatever its style or color, is drawn
                        // here as one thin black line, whereas Word draws each underline style in
                        // its own way and in its underline color.
                        graphics.DrawLine(Pens.Black, x, y + height + 1, x + width, y + height + 1);
                    }
                    x += width;
                }
            }
        }
    }
}
