/*
 * A bag of settable values describing a timeline change: layer and frame indices with their
 * earlier values, a frame start and span, the selected frame, a shift amount and onion-skin
 * settings. Nothing in this class fills or checks them.
 */
using System;

namespace BririNix
{
    public class TimelineEventArgs : EventArgs
    {
        public int LayerIndex { get; set; }
        public int OriginalLayerIndex { get; set; }

        public int FrameIndex { get; set; }
        public int OriginalFrameIndex { get; set; }

        public int FrameStart { get; set; }
        public int FrameSpan { get; set; }

        public int SelectedFrame { get; set; }

        public int ShiftAmount { get; set; }

        public int OnionSkinFrame { get; set; }
        public bool OnionSkinAll { get; set; }
        public bool OnionSkinCurrent { get; set; }
    }
}
