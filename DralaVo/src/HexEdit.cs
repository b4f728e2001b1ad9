namespace DralaVo
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Text box that shows a colour as six hex digits, RRGGBB. Typing six valid digits sets the
    /// colour, keeping its alpha, and raises ColorChanged; other text raises nothing.
    /// </summary>
    public class HexEdit : TextBox
    {
        private Color color = Color.White;
        /// <summary>
        /// Set while the Color setter writes the text, so that echo raises no ColorChanged.
        /// </summary>
        private bool writing;

        public event EventHandler ColorChanged;

        public Color Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
                this.writing = true;
                this.Text = (value.ToArgb() & 0xFFFFFF).ToString("X6");
                this.writing = false;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            int rgb;
            if (!this.writing && this.Text.Length == 6 &&
                int.TryParse(this.Text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out rgb))
            {
                this.color = Color.FromArgb(this.color.A, Color.FromArgb(rgb));
                if (this.ColorChanged != null)
                {
                    this.ColorChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
