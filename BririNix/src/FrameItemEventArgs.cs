/*
 * Event data with a frame's list index and its start and end values.
 */
using System;

namespace BririNix
{
    public class FrameItemEventArgs : EventArgs
    {
        public int FrameIndex { get; set; }
        public int FrameStart { get; set; }
        public int FrameEnd { get; set; }
    }
}
