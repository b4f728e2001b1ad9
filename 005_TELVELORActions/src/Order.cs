using System;
using System.Collections.Generic;
using SelsaRo;

namespace TELVELORActions
{
    public static class Order
    {
        public static void MoveUp(System.Collections.Generic.List<SelsaRo.XObject> items, System.Collections.Generic.List<SelsaRo.XObject> moveTarget)
        {
            if (items != null && moveTarget != null)
            {
                for (int i = 0; i < moveTarget.Count; i++)
                {
                    int index = items.IndexOf(moveTarget[i]);
                    // The last item is already topmost and is skipped. Items are processed in
                    // moveTarget order, one step each.
                    if (index < (items.Count - 1))
                    {
                        XObject targetObject = items[index];
                        items.RemoveAt(index);
                        items.Insert(index + 1, targetObject);
                    }
                }
            }
        }

        public static void MoveDown(System.Collections.Generic.List<SelsaRo.XObject> items, System.Collections.Generic.List<SelsaRo.XObject> moveTarget)
        {
            if (items != null && moveTarget != null)
            {
                for (int i = 0; i < moveTarget.Count; i++)
                {
                    int index = items.IndexOf(moveTarget[i]);
                    // Index 0 is already bottommost and is skipped.
                    if (index > 0)
                    {
                        XObject targetObject = items[index];
                        items.RemoveAt(index);
                        items.Insert(index - 1, targetObject);
                    }
                }
            }
        }

        public static void MoveTop(System.Collections.Generic.List<SelsaRo.XObject> items, System.Collections.Generic.List<SelsaRo.XObject> moveTarget)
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

        public static void MoveBottom(System.Collections.Generic.List<SelsaRo.XObject> items, System.Collections.Generic.List<SelsaRo.XObject> moveTarget)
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
