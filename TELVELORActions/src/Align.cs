/*
 * Lines up or evenly spaces a list of XObjects by giving each one a PointF offset through Move,
 * and one axis of that offset is always zero. Edge alignments scan the whole list for the
 * outermost edge before moving anything, so every object is measured against one fixed target.
 * Centre and middle alignment use the mean of the centre points. Distribution spaces neighbours in
 * list order, not by position. An empty list returns without moving anything, and distribution
 * needs at least two objects.
 */
using System;
using System.Collections.Generic;
using SelsaRo;
using System.Drawing;

namespace TELVELORActions
{
    public static class Align
    {
        public static void AlignLeft(List<XObject> selection)
        {
            // Only X is used as the target. It starts from the first object's Left rather than 0,
            // so a selection lying entirely at negative coordinates still finds its true leftmost
            // edge. Example: Lefts 10, 4 and 7 give 4, and the moves are -6, 0 and -3.
            PointF maxLeft = new PointF(0, 0);
            if (selection.Count > 0)
            {
                RectangleF bounds = selection[0].Bounds;
                maxLeft.X = bounds.Left;
            }
            else
            {
                return;
            }
            for (int i = 1; i < selection.Count; i++)
            {
                RectangleF bounds = selection[i].Bounds;
                if (bounds.Left < maxLeft.X)
                {
                    bounds = selection[i].Bounds;
                    maxLeft.X = bounds.Left;
                }
            }
            for (int j = 0; j < selection.Count; j++)
            {
                // Target minus the object's own edge is zero for the leftmost object, so that
                // object stays where it is.
                PointF mover = new PointF(maxLeft.X - selection[j].Bounds.Left, 0);
                selection[j].Move(mover);
            }
        }

        public static void AlignRight(List<XObject> selection)
        {
            // This works like AlignLeft but keeps the largest Right. Example: Rights 20, 35 and 30
            // give 35, and the moves are 15, 0 and 5.
            PointF maxRight = new PointF(0, 0);
            if (selection.Count > 0)
            {
                RectangleF bounds = selection[0].Bounds;
                maxRight.X = bounds.Right;
            }
            else
            {
                return;
            }
            for (int i = 1; i < selection.Count; i++)
            {
                RectangleF bounds = selection[i].Bounds;
                if (bounds.Right > maxRight.X)
                {
                    bounds = selection[i].Bounds;
                    maxRight.X = bounds.Right;
                }
            }
            for (int j = 0; j < selection.Count; j++)
            {
                PointF mover = new PointF(maxRight.X - selection[j].Bounds.Right, 0);
                selection[j].Move(mover);
            }
        }

        public static void AlignCenter(List<XObject> selection)
        {
            float centerX = 0;
            if (selection.Count == 0)
            {
                return;
            }
            for (int i = 0; i < selection.Count; i++)
            {
                centerX += selection[i].CenterPoint.X;
            }
            // The target is the mean of the centre X values, not the middle of the combined
            // bounds. Example: centres 10, 20 and 60 give 30, so the objects move by 20, 10 and
            // -30.
            centerX = centerX / selection.Count;
            for (int j = 0; j < selection.Count; j++)
            {
                PointF mover = new PointF(centerX - selection[j].CenterPoint.X, 0);
                selection[j].Move(mover);
            }
        }

        public static void AlignTop(List<XObject> selection)
        {
            // The target is the smallest Top value, the edge with the lowest Y, and only the
            // vertical offset is non-zero.
            PointF maxTop = new PointF(0, 0);
            if (selection.Count > 0)
            {
                RectangleF bounds = selection[0].Bounds;
                maxTop.Y = bounds.Top;
            }
            else
            {
                return;
            }
            for (int i = 1; i < selection.Count; i++)
            {
                RectangleF bounds = selection[i].Bounds;
                if (bounds.Top < maxTop.Y)
                {
                    bounds = selection[i].Bounds;
                    maxTop.Y = bounds.Top;
                }
            }
            for (int j = 0; j < selection.Count; j++)
            {
                PointF mover = new PointF(0, maxTop.Y - selection[j].Bounds.Top);
                selection[j].Move(mover);
            }
        }

        public static void AlignBottom(List<XObject> selection)
        {
            // The target is the largest Bottom value, so the object reaching furthest stays and
            // every other object gets a non-negative Y shift.
            PointF maxBottom = new PointF(0, 0);
            if (selection.Count > 0)
            {
                RectangleF bounds = selection[0].Bounds;
                maxBottom.Y = bounds.Bottom;
            }
            else
            {
                return;
            }
            for (int i = 1; i < selection.Count; i++)
            {
                RectangleF bounds = selection[i].Bounds;
                if (bounds.Bottom > maxBottom.Y)
                {
                    bounds = selection[i].Bounds;
                    maxBottom.Y = bounds.Bottom;
                }
            }
            for (int j = 0; j < selection.Count; j++)
            {
                PointF mover = new PointF(0, maxBottom.Y - selection[j].Bounds.Bottom);
                selection[j].Move(mover);
            }
        }

        public static void AlignMiddle(List<XObject> selection)
        {
            float centerY = 0;
            if (selection.Count == 0)
            {
                return;
            }
            for (int i = 0; i < selection.Count; i++)
            {
                centerY += selection[i].CenterPoint.Y;
            }
            // This is the mean of the centre Y values, so an object already at the mean gets a
            // zero shift.
            centerY = centerY / selection.Count;
            for (int j = 0; j < selection.Count; j++)
            {
                PointF mover = new PointF(0, centerY - selection[j].CenterPoint.Y);
                selection[j].Move(mover);
            }
        }

        /// <summary>
        /// Objects are spaced in list order, so a list that is not sorted left to right is spaced
        /// by that order instead.
        /// </summary>
        public static void DistributeHoriz(List<XObject> selection)
        {
            float increment = 0;
            if (selection.Count < 2)
            {
                return;
            }
            for (int i = 0; i < selection.Count - 1; i++)
            {
                // Overlapping neighbours give a negative gap, which counts toward the mean like
                // any other gap.
                increment += (selection[(i + 1)].Bounds.Left - selection[i].Bounds.Right);
            }
            // The mean gap is fixed before any object moves.
            increment = increment / (selection.Count - 1);
            // Each gap is measured after the earlier object has moved. Because of this the first
            // object never moves, and since the gaps keep their total, the last object ends where
            // it began. Example: A [0,10], B [15,25] and C [40,50] give gaps 5 and 15, with a mean
            // of 10. B moves +5 to [20,30], then C's gap is 40-30 = 10, so C moves 0.
            for (int i = 0; i < selection.Count - 1; i++)
            {
                float currentLeft = selection[(i + 1)].Bounds.Left - selection[i].Bounds.Right;
                selection[(i + 1)].Move(new PointF(increment - currentLeft, 0));
            }
        }

        public static void DistributeVert(List<XObject> selection)
        {
            float increment = 0;
            if (selection.Count < 2)
            {
                return;
            }
            for (int i = 0; i < selection.Count - 1; i++)
            {
                increment += (selection[(i + 1)].Bounds.Top - selection[i].Bounds.Bottom);
            }
            increment = increment / (selection.Count - 1);
            // This is the same pass on the vertical axis: each gap runs from one object's Bottom
            // to the next one's Top, and currentLeft holds that vertical gap.
            for (int i = 0; i < selection.Count - 1; i++)
            {
                float currentLeft = selection[(i + 1)].Bounds.Top - selection[i].Bounds.Bottom;
                selection[(i + 1)].Move(new PointF(0, increment - currentLeft));
            }
        }
    }
}
