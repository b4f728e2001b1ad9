/*
 * Cut drops every selected object from the object list and then empties the selection, and it does
 * nothing when either list is null.
 */
using System;
using System.Collections.Generic;
using SelsaRo;

namespace TELVELORActions
{
    public static class Edit
    {
        public static void Cut(List<XObject> objs, List<XObject> selection)
        {
            if (objs != null && selection != null)
            {
                for (int i = 0; i < selection.Count; i++)
                {
                    // An object missing from objs gives -1 here, and RemoveAt then throws.
                    int index = objs.IndexOf(selection[i]);
                    objs.RemoveAt(index);
                }
                selection.Clear();
            }
        }
    }
}
