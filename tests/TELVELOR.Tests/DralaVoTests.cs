/*
 * Tests the colour and font controls outside the main window. They raise the controls' protected
 * mouse handlers through reflection and find child controls by name. Mouse and Find are shared
 * with JobTests, which drives the same picker inside the main window's colour dialog. The
 * assertions check colours, gradient stop positions, rendered pixels and how many times
 * ColorChanged was raised.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using DralaVo;
using Xunit;

namespace TELVELOR.Tests
{
    public class DralaVoTests
    {
        /// <summary>
        /// Sends a mouse event to a control the way Windows Forms does, through its On... method.
        /// </summary>
        internal static void Mouse(Control control, string onEvent, int x, int y, int clicks = 1)
        {
            // GetMethod looks the handler up by name on Control, so a misspelt name returns null
            // and Invoke then throws. Invoking the virtual method runs the control's own override.
            // The args carry the left button, the given click count and a zero wheel delta.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0) });
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches every descendant. Single throws if the name matches no control or more than
            // one, so a renamed child fails here rather than at a later assertion.
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void PickingOnTheWheelSetsTheColorBox()
        {
            ColorBox box = new ColorBox();
            int raised = 0;
            box.ColorChanged += (s, e) => raised++;
            ColorWheel wheel = Find<ColorWheel>(box, "colorWheel");
            // The size is set before the press, so (99, 50) maps onto a known 100 by 100 wheel.
            wheel.Size = new Size(100, 100);

            // The right edge of the wheel, level with its centre, is hue 0 at full saturation.
            Mouse(wheel, "OnMouseDown", 99, 50);

            // A single press must raise ColorChanged exactly once. ToArgb is compared because
            // Color.Red is a named colour, and Equals would tell it apart from an unnamed colour
            // with the same channels.
            Assert.Equal(1, raised);
            Assert.Equal(Color.Red.ToArgb(), box.CurrentColor.ToArgb());
        }

        [Fact]
        public void TypingAHexColorSetsTheColorBoxAndOtherTextDoesNot()
        {
            ColorBox box = new ColorBox();
            int raised = 0;
            box.ColorChanged += (s, e) => raised++;
            HexEdit hex = Find<HexEdit>(box, "hexEdit");

            // Five digits and a non-hex G are both rejected without raising ColorChanged.
            hex.Text = "00FF0";
            hex.Text = "00FFG0";
            Assert.Equal(0, raised);

            hex.Text = "00FF00";
            Assert.Equal(1, raised);
            // Six valid digits raise the event once, and 00FF00 is full green, equal by value to
            // Color.Lime.
            Assert.Equal(Color.Lime.ToArgb(), box.CurrentColor.ToArgb());
        }

        [Fact]
        public void DraggingAChannelStripChangesThatChannelOnly()
        {
            ColorBox box = new ColorBox();
            box.CurrentColor = Color.White;
            ColorStrip red = Find<ColorStrip>(box, "colorStripR");
            Control range = Find<ColorRange>(red, "colorRange");

            // Pressing at the right end and moving to x = 0 takes the red channel from 255 to 0.
            // Green, blue and alpha stay at 255.
            Mouse(range, "OnMouseDown", range.Width - 1, 5);
            Mouse(range, "OnMouseMove", 0, 5);

            Assert.Equal(Color.FromArgb(255, 0, 255, 255), box.CurrentColor);
            // The strip's own BaseColor must follow the box, so the two stay in step.
            Assert.Equal(Color.FromArgb(255, 0, 255, 255), red.BaseColor);

            // A strip whose Type is never set edits the alpha channel that its label names.
            ColorStrip plain = new ColorStrip { BaseColor = Color.White };
            range = Find<ColorRange>(plain, "colorRange");
            // The same drag on the unconfigured strip takes alpha from 255 to 0, while red, green
            // and blue stay at 255.
            Mouse(range, "OnMouseDown", range.Width - 1, 5);
            Mouse(range, "OnMouseMove", 0, 5);
            Assert.Equal(Color.FromArgb(0, 255, 255, 255), plain.BaseColor);
        }

        [Fact]
        public void FontEditorButtonsFollowTheStyleAndAnEmptyPreviewIsKept()
        {
            // The editor is built with Bold, so its bold button must start checked, and setting
            // Style afterwards must uncheck it.
            FontEditor editor = new FontEditor("Arial", 14f, FontStyle.Bold, "Ab");
            // The button is an item of a ToolStrip rather than a child control, so Find cannot
            // reach it and the query walks each strip's Items.
            ToolStripButton bold = editor.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripButton>()).Single(b => b.Name == "btnBold");
            Assert.True(bold.Checked);

            editor.Style = FontStyle.Regular;
            Assert.False(bold.Checked);

            // No assertion follows, so the test fails only if giving the preview an empty size
            // throws.
            Find<Panel>(editor, "pnlPreview").Size = Size.Empty;
        }

        [Fact]
        public void GradientMarkersKeepTheirPlaceWhenTheStripResizes()
        {
            // Showing the form creates the strip's handle before its width is changed.
            using (Form form = new Form { Width = 800 })
            {
                DralaVo.GradientStrip strip = new DralaVo.GradientStrip();
                strip.Gradient = new ColorBlend { Colors = new[] { Color.Red, Color.Blue }, Positions = new[] { 0f, 1f } };
                form.Controls.Add(strip);
                form.Show();
                // The two colours assigned must read back in the same order.
                Assert.Equal(new[] { Color.Red, Color.Blue }, strip.Gradient.Colors);

                // At 352 wide the band runs from x = 5 to 347; a new marker at x = 100 sits near 0.3.
                strip.Width = 352;
                Mouse(strip, "OnMouseDoubleClick", 100, 25, 2);
                // Widening to 694 must leave the stop's stored position unchanged, so positions
                // are kept relative to the band and not in pixels.
                strip.Width = 694;
                Assert.InRange(strip.Gradient.Positions[1], 0.28f, 0.31f);

                strip.Width = 352;
                // The press grabs the marker added near x = 100, and the move drags it 69 pixels
                // right. The range is checked only after widening, so it tests the stored
                // fraction.
                Mouse(strip, "OnMouseDown", 102, 25);
                Mouse(strip, "OnMouseMove", 171, 25);
                Mouse(strip, "OnMouseUp", 171, 25);
                strip.Width = 694;
                Assert.InRange(strip.Gradient.Positions[1], 0.48f, 0.52f);
            }
        }

        [Fact]
        public void HsvConversionRoundTripsEveryChannel()
        {
            // Steps of 15 from 0 reach 255 exactly (17 × 15), so both ends of each channel are
            // covered. Alpha is set to (r + g) % 256, so it varies and must survive the round
            // trip.
            for (int r = 0; r < 256; r += 15)
                for (int g = 0; g < 256; g += 15)
                    for (int b = 0; b < 256; b += 15)
                    {
                        Color c = Color.FromArgb((r + g) % 256, r, g, b);
                        // Both colours are unnamed FromArgb values, so Equals here compares all
                        // four channels exactly.
                        Assert.Equal(c, HsvColor.FromColor(c).ToColor());
                    }
            // Pure blue has hue 240. For 255, 128, 128 the saturation is (255 − 128) / 255 ≈
            // 0.498, which rounds to 0.50 at two places.
            Assert.Equal(240.0, HsvColor.FromColor(Color.Blue).Hue, 6);
            Assert.Equal(0.5, HsvColor.FromColor(Color.FromArgb(255, 128, 128)).Saturation, 2);
        }

        [Fact]
        public void HexEditWritesSixDigitsAndKeepsAlphaWhenTyped()
        {
            HexEdit hex = new HexEdit();
            // The alpha of 128 is not written. The text holds only red, green and blue in
            // upper-case hex, so 255, 128, 0 gives FF8000.
            hex.Color = Color.FromArgb(128, 255, 128, 0);
            Assert.Equal("FF8000", hex.Text);

            // Lower-case and mixed-case digits are accepted, giving 10, 11 and 12, and the alpha
            // of 128 set earlier is kept.
            hex.Text = "0a0B0c";
            Assert.Equal(Color.FromArgb(128, 10, 11, 12), hex.Color);
        }

        [Fact]
        public void ColorPickerDialogChangesTheFillOfAOneStopGradient()
        {
            // The dialog is shown before its colours are set and the palette is clicked.
            using (ColorPickerDialog dialog = new ColorPickerDialog())
            {
                dialog.Show();
                dialog.FillColor = new ColorBlend { Colors = new[] { Color.Red }, Positions = new[] { 0f } };
                dialog.LineColor = new ColorBlend { Colors = new[] { Color.Black }, Positions = new[] { 0f } };
                ColorBlend seen = null;
                // The handler copies FillColor when ColorChanged fires, so the test sees the fill
                // as it stands inside the event.
                dialog.ColorChanged += (s, e) => seen = dialog.FillColor;

                // The second swatch of the palette is blue.
                Mouse(Find<DralaVo.PaletteBox>(dialog, "paletteBox"), "OnMouseClick", 20, 5);

                // A one-stop fill must stay one stop, now blue, while the line colour, which was
                // not edited, keeps its black.
                Assert.NotNull(seen);
                Assert.Equal(new[] { Color.Blue.ToArgb() }, seen.Colors.Select(c => c.ToArgb()));
                Assert.Equal(Color.Black, dialog.LineColor.Colors.Single());
            }
        }

        [Fact]
        public void DraggingAMiddleGradientMarkerMovesItsColourAlongTheBand()
        {
            using (Form form = new Form())
            {
                // This is the ColorPickerLib strip rather than the DralaVo one, and no gradient is
                // assigned to it before the marker is added.
                ColorPickerLib.GradientStrip strip = new ColorPickerLib.GradientStrip();
                form.Controls.Add(strip);
                form.Show();

                // The band runs from x = 5 to 347; markers sit below it. The new marker is black.
                Mouse(strip, "OnMouseDoubleClick", 100, 20, 2);
                Mouse(strip, "OnMouseDown", 102, 20);
                Mouse(strip, "OnMouseMove", 171, 20);
                Mouse(strip, "OnMouseUp", 171, 20);

                // DrawToBitmap paints the control into a bitmap, so the pixel read does not depend
                // on what is on screen.
                Bitmap shown = new Bitmap(strip.Width, strip.Height);
                strip.DrawToBitmap(shown, new Rectangle(Point.Empty, strip.Size));
                // Centred at the middle of the band, the marker leaves a quarter of the way grey.
                Assert.InRange(shown.GetPixel(5 + 342 / 4, 5).R, 100, 160);
            }
        }

        [Fact]
        public void PaletteIsWrittenAndReadAsXml()
        {
            DralaVo.Palette palette = new DralaVo.Palette();
            palette.Colors.Add(new ColorPickerLib.PalColor(255, 10, 20, 30));
            XmlSerializer serializer = new XmlSerializer(typeof(DralaVo.Palette));
            StringWriter written = new StringWriter();
            // The palette is serialised to a string and read back without a file, so only the XML
            // mapping is tested.
            serializer.Serialize(written, palette);

            DralaVo.Palette read = (DralaVo.Palette)serializer.Deserialize(new StringReader(written.ToString()));

            // Assert.Single fails if the entry was lost or repeated on reading. ToColor is
            // compared by value with an unnamed FromArgb colour.
            Assert.Equal(Color.FromArgb(255, 10, 20, 30), Assert.Single(read.Colors).ToColor());
        }
    }
}
