using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// A label for a symbol with an index, as the dialogs' drawings name their dimensions: "L1" shows "L" with a
    /// lowered, smaller "1", "tg" a "t" with a lowered "g". The index is what follows the first character, or what
    /// follows "_" when the text holds one ("lp_1"). IndexCoeff is the index's size against the label's font.
    /// </summary>
    public class REXIndexLabel : Label
    {
        public REXIndexLabel()
        {
            IndexCoeff = 0.9;
            LeftAlign = true;
        }

        [DefaultValue(0.9)]
        public double IndexCoeff { get; set; }

        /// <summary>The text is drawn from the left edge; else against the right edge.</summary>
        [DefaultValue(true)]
        public bool LeftAlign { get; set; }

        /// <summary>The symbol and its index.</summary>
        public void Split(out string symbol, out string index)
        {
            string text = Text ?? "";
            int underscore = text.IndexOf('_');
            if (underscore >= 0)
            {
                symbol = text.Substring(0, underscore);
                index = text.Substring(underscore + 1);
            }
            else
            {
                symbol = text.Length > 0 ? text.Substring(0, 1) : "";
                index = text.Length > 1 ? text.Substring(1) : "";
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            string symbol, index;
            Split(out symbol, out index);

            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            using (Font indexFont = new Font(Font.FontFamily, (float)Math.Max(1.0, Font.Size * IndexCoeff), Font.Style))
            using (Brush brush = new SolidBrush(color))
            {
                SizeF symbolSize = e.Graphics.MeasureString(symbol, Font);
                SizeF indexSize = index.Length > 0 ? e.Graphics.MeasureString(index, indexFont) : SizeF.Empty;
                float width = symbolSize.Width + indexSize.Width;
                float x = LeftAlign ? 0 : Math.Max(0, ClientSize.Width - width);
                float y = Math.Max(0, (ClientSize.Height - symbolSize.Height) / 2);
                e.Graphics.DrawString(symbol, Font, brush, x, y);
                if (index.Length > 0)
                {
                    e.Graphics.DrawString(index, indexFont, brush, x + symbolSize.Width * 0.85f, y + symbolSize.Height * 0.35f);
                }
            }
        }
    }
}
