using System;
using System.Collections.Generic;
using SelsaRo;

namespace TELVELORActions
{
    public static class Order
    {
        public static void MoveUp(List<XObject> items, List<XObject> moveTarget)
        {
            if (items != null && moveTarget != null)
            {
                // The topmost target goes first, so a target never swaps with another target.
                List<XObject> targets = new List<XObject>(moveTarget);
                targets.Sort((a, b) => items.IndexOf(b).CompareTo(items.IndexOf(a)));
                for (int i = 0; i < targets.Count; i++)
                {
                    int index = items.IndexOf(targets[i]);
                    // The last item is already topmost and is skipped, and so is a target under
                    // one that could not move. Each target moves one step.
                    if (index < (items.Count - 1) && !moveTarget.Contains(items[index + 1]))
                    {
                        XObject targetObject = items[index];
                        items.RemoveAt(index);
                        items.Insert(index + 1, targetObject);
                    }
                }
            }
        }

        public static void MoveDown(List<XObject> items, List<XObject> moveTarget)
        {
            if (items != null && moveTarget != null)
            {
                // The bottommost target goes first, so a target never swaps with another target.
                List<XObject> targets = new List<XObject>(moveTarget);
                targets.Sort((a, b) => items.IndexOf(a).CompareTo(items.IndexOf(b)));
                for (int i = 0; i < targets.Count; i++)
                {
                    int index = items.IndexOf(targets[i]);
                    // Index 0 is already bottommost and is skipped, and so is a target over one
                    // that could not move.
                    if (index > 0 && !moveTarget.Contains(items[index - 1]))
                    {
                        XObject targetObject = items[index];
                        items.RemoveAt(index);
                        items.Insert(index - 1, targetObject);
                    }
                }
            }
        }

        public static void MoveTop(List<XObject> items, List<XObject> moveTarget)
        {
            if (items != null && moveTarget != null)
            {
                for (int i = 0; i < moveTarget.Count; i++)
                {
                    int index = items.IndexOf(moveTarget[i]);
                    XObject targetObject = items[index];
                    items.RemoveAt(index);
                    // Each target goes to the end in moveTarget order, so the last target ends up
                    // topmost.
                    items.Add(targetObject);
                }
            }
        }

        public static void MoveBottom(List<XObject> items, List<XObject> moveTarget)
        {
            if (items != null && moveTarget != null)
            {
                for (int i = 0; i < moveTarget.Count; i++)
                {
                    int index = items.IndexOf(moveTarget[i]);
                    XObject targetObject = items[index];
                    items.RemoveAt(index);
                    // Inserting at i keeps the targets in moveTarget order at the bottom of the
                    // stack. Targets must be in items, or IndexOf returns -1 and the access
                    // throws.
                    items.Insert(i, targetObject);
                }
            }
        }
    }
}
