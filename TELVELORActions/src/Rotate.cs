/*
 * Flips, mirrors and quarter-turns selected XObjects. Flips and mirrors share one reference box,
 * the union of all selected bounds from GetBounds, so the selection is treated as a whole rather
 * than each object about itself. Mirrors leave the originals alone and append clones made by
 * AnimIO.CloneObject to the object list, outside the selection. Rotations first swap each object
 * for its ConvertToPath result, when there is one, in both lists, and then rotate it.
 */
using System;
using System.Collections.Generic;
using SelsaRo;
using System.Drawing;

namespace TELVELORActions
{
    public static class Rotate
    {
        public static void FlipHoriz(List<XObject> selection)
        {
            if (selection != null)
            {
                RectangleF bounds = Rotate.GetBounds(selection);
                for (int i = 0; i < selection.Count; i++)
                {
                    // The argument is Left + Right of the combined box, which is twice its centre
                    // X: Left 10 and Width 30 give 50.
                    selection[i].FlipHoriz((bounds.Left * 2f) + bounds.Width);
                }
            }
        }
        public static void FlipVert(List<XObject> selection)
        {
            if (selection != null)
            {
                RectangleF bounds = Rotate.GetBounds(selection);
                for (int i = 0; i < selection.Count; i++)
                {
                    // This is the same on Y: the argument is Top + Bottom of the combined box.
                    selection[i].FlipVert((bounds.Top * 2f) + bounds.Height);
                }
            }
        }

        public static RectangleF GetBounds(List<XObject> objs)
        {
            // An empty list returns RectangleF.Empty. Starting from the first object's bounds
            // keeps Empty, and so the origin, out of the union. Example: [0,0,10,10] and
            // [20,5,10,10] give [0,0,30,15].
            RectangleF effectiveBounds = RectangleF.Empty;
            for (int i = 0; i < objs.Count; i++)
            {
                if (i == 0)
                {
                    effectiveBounds = objs[i].Bounds;
                }
                else
                {
                    effectiveBounds = RectangleF.Union(objs[i].Bounds, effectiveBounds);
                }
            }
            return effectiveBounds;
        }
        public static void MirrorHoriz(List<XObject> objects, List<XObject> selection, MirrorDirection dir)
        {
            if (selection != null)
            {
                List<XObject> result = new List<XObject>();
                RectangleF bounds = Rotate.GetBounds(selection);
                for (int i = 0; i < selection.Count; i++)
                {
                    XObject mirrored = (XObject)AnimIO.CloneObject(selection[i]);
                    result.Add(mirrored);
                    // Any direction but Right passes twice the left edge, and Right passes twice
                    // the right edge. With Left 10 and Width 30 that is 20 or 80.
                    float offset = bounds.Left * 2f;
                    if (dir == MirrorDirection.Right)
                    {
                        offset += bounds.Width * 2f;
                    }
                    mirrored.FlipHoriz(offset);
                }
                // Copies are added after the loop, at the end of the list, and the selection still
                // holds only the originals.
                objects.AddRange(result);
            }
        }
        public static void MirrorVert(List<XObject> objects, List<XObject> selection, MirrorDirection dir)
        {
            if (selection != null)
            {
                List<XObject> result = new List<XObject>();
                RectangleF bounds = Rotate.GetBounds(selection);
                for (int i = 0; i < selection.Count; i++)
                {
                    XObject mirrored = (XObject)AnimIO.CloneObject(selection[i]);
                    result.Add(mirrored);
                    // Only Bottom adds twice the height; any other direction uses twice the top
                    // edge.
                    float offset = bounds.Top * 2f;
                    if (dir == MirrorDirection.Bottom)
                    {
                        offset += bounds.Height * 2f;
                    }
                    mirrored.FlipVert(offset);
                }
                objects.AddRange(result);
            }
        }
        public static void Rotate90(List<XObject> objects, List<XObject> selection)
        {
            for (int i = 0; i < selection.Count; i++)
            {
                XObject newShape = selection[i].ConvertToPath();
                if (newShape != null)
                {
                    // A non-null path replaces the object at the same slot in both lists. A null
                    // result keeps the original, which is then rotated as it is.
                    int index = objects.IndexOf(selection[i]);
                    selection[i] = newShape;
                    objects[index] = newShape;
                }
                selection[i].Rotate(90f);
            }
        }
        public static void Rotate90Rev(List<XObject> objects, List<XObject> selection)
        {
            for (int i = 0; i < selection.Count; i++)
            {
                XObject newShape = selection[i].ConvertToPath();
                if (newShape != null)
                {
                    int index = objects.IndexOf(selection[i]);
                    selection[i] = newShape;
                    objects[index] = newShape;
                }
                // This is the same as Rotate90 but with the angle negated.
                selection[i].Rotate(-90f);
            }
        }
    }
}
