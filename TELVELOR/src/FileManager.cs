using System.Drawing;
using System.Windows.Forms;
using SelsaRo;

namespace TELVELOR
{
    /// <summary>
    /// Holds the current animation and the file it is saved in. A project file is the XML that
    /// AnimIO writes.
    /// </summary>
    public class FileManager
    {
        private const string FileFilter = "TELVELOR animation (*.xml)|*.xml|All files (*.*)|*.*";

        private Animation movie;
        private string fileName;

        /// <summary>
        /// Gets the current animation; null until one is created or opened.
        /// </summary>
        public Animation Movie
        {
            get { return movie; }
        }

        /// <summary>
        /// Gets the file the animation was opened from or last saved to; null for a new one.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// Starts a new animation with one layer holding one frame, which the canvas edits.
        /// </summary>
        public void Create(Size resolution, int fps)
        {
            movie = new Animation();
            movie.Resolution = resolution;
            movie.FPS = fps;
            movie.Layers.Add(new Layer());
            movie.Layers[0].Frames.Add(new Frame());
            fileName = null;
        }

        /// <summary>
        /// Asks for a project file and loads it, and tells whether it did. A cancelled dialog or a
        /// file that cannot be read keeps the current animation.
        /// </summary>
        public bool Open()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = FileFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Animation loaded = AnimIO.Load(dialog.FileName);
                    if (loaded == null)
                    {
                        MessageBox.Show("The file could not be read as an animation.", "Open", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    movie = loaded;
                    fileName = dialog.FileName;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Saves to FileName, asking for a name first when there is none yet.
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(fileName))
            {
                SaveAs();
            }
            else
            {
                AnimIO.Save(fileName, movie);
            }
        }

        /// <summary>
        /// Asks for a file name, saves there, and keeps the name for later saves.
        /// </summary>
        public void SaveAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = FileFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = dialog.FileName;
                    AnimIO.Save(fileName, movie);
                }
            }
        }
    }
}
