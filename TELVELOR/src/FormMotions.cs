using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelsaRo;

namespace TELVELOR
{
    /// <summary>
    /// Represents the motion settings dialog: it lists an object's motions by name and edits the
    /// selected one's StartFrame and Duration.
    /// </summary>
    public partial class FormMotions : Form
    {
        /// <summary>
        /// Set while the fields are filled from a motion, so their handlers write nothing back.
        /// </summary>
        private bool loading;

        public FormMotions()
        {
            InitializeComponent();
        }

        private List<Motion> motions;
        /// <summary>
        /// Gets or sets the motions to edit; the list itself is edited, not a copy.
        /// </summary>
        public List<Motion> Motions
        {
            get { return motions; }
            set
            {
                motions = value;
                lstMotions.Items.Clear();
                if (motions != null)
                {
                    for (int i = 0; i < motions.Count; i++)
                    {
                        lstMotions.Items.Add(motions[i].MotionName);
                    }
                }

                if (lstMotions.Items.Count > 0)
                {
                    lstMotions.SelectedIndex = 0;
                }
                LoadMotion();
            }
        }

        private Motion SelectedMotion
        {
            get { return lstMotions.SelectedIndex >= 0 ? motions[lstMotions.SelectedIndex] : null; }
        }

        #region Handlers

        private void LoadMotion()
        {
            Motion motion = SelectedMotion;
            spinStartFrame.Enabled = spinDuration.Enabled = motion != null;
            if (motion != null)
            {
                loading = true;
                spinStartFrame.Value = motion.StartFrame;
                spinDuration.Value = motion.Duration;
                loading = false;
            }
        }

        private void lstMotions_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadMotion();
        }

        private void spinStartFrame_ValueChanged(object sender, EventArgs e)
        {
            if (!loading && SelectedMotion != null)
            {
                SelectedMotion.StartFrame = (int)spinStartFrame.Value;
            }
        }

        private void spinDuration_ValueChanged(object sender, EventArgs e)
        {
            if (!loading && SelectedMotion != null)
            {
                SelectedMotion.Duration = (int)spinDuration.Value;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        #endregion
    }
}
