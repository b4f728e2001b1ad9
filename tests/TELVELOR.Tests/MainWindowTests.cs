/*
 * Tests that drive the main window as a user would. The window is shown, and its private fields
 * are read by reflection. Menu items are clicked, and modal dialogs are answered by a handler
 * hooked to Application.Idle. That handler must be registered before the click that opens the
 * dialog, so it is already waiting when the dialog appears. xUnit builds a new test-class instance
 * for each fact, so every test gets its own window, which is disposed afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BririNix;
using SelsaRo;
using TELVELORCanvas;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELVELOR.Tests
{
    /// <summary>
    /// Opens the main window and drives it through its own items and dialogs.
    /// </summary>
    public abstract class WindowTestBase : IDisposable
    {
        /// <summary>
        /// One window per test instance. The constructor shows it and Dispose releases it, so no
        /// state carries over between facts.
        /// </summary>
        internal readonly TELVELORMain main = new TELVELORMain();

        protected WindowTestBase()
        {
            main.Show();
            // Handles the messages queued by Show before any test reads the window's state.
            Application.DoEvents();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        internal T Field<T>(string name)
        {
            // Reads a non-public instance field by name. If the name is wrong, GetField returns
            // null and GetValue throws. If the field holds another type, the cast throws.
            return (T)typeof(TELVELORMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        internal Canvas Canvas
        {
            get { return Field<Canvas>("canvas1"); }
        }

        internal Timeline Timeline
        {
            get { return Field<Timeline>("timeline"); }
        }

        internal Animation Movie
        {
            // The animation is not kept on the window itself; it is read through the file manager
            // held in the private fileMan field.
            get { return Field<FileManager>("fileMan").Movie; }
        }

        internal void Click(string item)
        {
            Field<ToolStripItem>(item).PerformClick();
        }

        /// <summary>
        /// Runs an action on the next modal dialog of type T once it is shown.
        /// </summary>
        internal static void OnDialog<T>(Action<T> action, Func<T, bool> match = null) where T : Form
        {
            // The handler starts as null so that the lambda can refer to itself and unsubscribe.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Picks the first visible open form of type T that passes the optional match.
                // Until one exists, each idle pass does nothing and the handler stays registered.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (dialog != null)
                {
                    // Unsubscribes before running the action so that it runs only once, even if
                    // the action causes more idle passes.
                    Application.Idle -= idle;
                    action(dialog);
                }
            };
            Application.Idle += idle;
        }

        /// <summary>
        /// Controls.Find searches nested controls as well. Single throws unless exactly one control
        /// has that name, and the cast throws if that control is not a Button.
        /// </summary>
        internal static void Press(Form dialog, string button)
        {
            ((Button)dialog.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>
        /// File > New with the list item whose Tag is given; Custom takes the width, height and rate.
        /// </summary>
        internal void NewProject(string preset, int width = 0, int height = 0, int fps = 0)
        {
            // The answer is queued before mnuNew is clicked below.
            OnDialog<FormNew>(dialog =>
            {
                ListView list = (ListView)dialog.Controls.Find("lstDocuments", true).Single();
                // Single throws unless exactly one list item carries this Tag.
                list.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == preset).Selected = true;
                // Size and rate are set only for the Custom preset; for other presets the list
                // item decides them.
                if (preset == "Custom")
                {
                    dialog.ResolutionWidth = width;
                    dialog.ResolutionHeight = height;
                    dialog.FPS = fps;
                }
                Press(dialog, "btnCreate");
            });
            Click("mnuNew");
        }
    }

    public class MainWindowTests : WindowTestBase
    {
        [Fact]
        public void MainWindowStartsDisabledAndANewProjectEnablesEditing()
        {
            Assert.False(Field<ToolStrip>("toolDrawing").Enabled);
            Assert.False(Field<ToolStripItem>("btnSave").Enabled);

            NewProject("HDDVD_16:9");

            Assert.True(Field<ToolStrip>("toolDrawing").Enabled);
            Assert.True(Field<ToolStripItem>("btnSave").Enabled);
        }

        [Fact]
        public void NewProjectShowsAPageOfThePresetOrCustomSizeWithOneLayerAndFrame()
        {
            NewProject("SDDVD_4:3");
            // The SDDVD_4:3 preset gives a 720x480 page at 24 frames per second.
            Assert.Equal(new Size(720, 480), Canvas.Document);
            Assert.Equal(new Size(720, 480), Movie.Resolution);
            Assert.Equal(24, Movie.FPS);
            Assert.Single(Timeline.Items);
            Assert.Same(Movie.Layers[0].Frames[0], Canvas.WorkingFrame);

            // A second New replaces the first project; the custom 300x200 page at 12 fps must
            // again hold just one frame.
            NewProject("Custom", 300, 200, 12);
            Assert.Equal(new Size(300, 200), Canvas.Document);
            Assert.Equal(12, Movie.FPS);
            Assert.Single(Movie.Layers[0].Frames);
        }
    }
}
