/*
 * Builds and breaks XGroup containers inside the flat object list while keeping the selection list
 * in step. Grouping moves the selected objects, in their list order, into a new group appended at
 * the end, and leaves that group as the only selection. Ungrouping puts a group's children back at
 * the group's old index, and into the selection in the group's place. UngroupAll repeats the
 * single-level ungroup until no group is selected.
 */
using System;
using System.Collections.Generic;
using SelsaRo;

namespace TELVELORActions
{
    public static class Group
    {
        public static void GroupSelected(List<XObject> xobjects, List<XObject> selection)
        {
            // A single object is never grouped; at least two must be selected.
            if (selection != null && selection.Count > 1 && xobjects != null)
            {
                XGroup newGroup = new XGroup();
                newGroup.Type = XObjectType.Group;
                List<int> groupIndices = new List<int>();
                foreach (var item in selection)
                {
                    groupIndices.Add(xobjects.IndexOf(item));
                }
                // Sorting keeps the children in the order they had in xobjects, not the order they
                // were picked in: picks at indices 5 then 2 give children from 2, then 5.
                groupIndices.Sort();
                foreach (var index in groupIndices)
                {
                    newGroup.Children.Add(xobjects[index]);
                }
                foreach (var remove in selection)
                {
                    xobjects.Remove(remove);
                }
                // The group goes to the end of the list, whatever positions its children held.
                xobjects.Add(newGroup);
                selection.Clear();
                selection.Add(newGroup);
            }
        }

        public static void UngroupSelected(List<XObject> xobjects, List<XObject> selection)
        {
            if (selection != null && selection.Count > 0 && xobjects != null)
            {
                List<XGroup> ungroup = new List<XGroup>();
                foreach (var item in selection)
                {
                    if (item.Type == XObjectType.Group)
                    {
                        ungroup.Add((XGroup)item);
                        // Children are inserted from the group's old index, so a group at index 3
                        // with children a and b leaves a at 3 and b at 4.
                        int index = xobjects.IndexOf(item);
                        XGroup group = (XGroup)item;
                        xobjects.RemoveAt(index);
                        for (int j = 0; j < group.Children.Count; j++)
                        {
                            xobjects.Insert(index + j, group.Children[j]);
                        }
                    }
                }
                // The selection is changed only in this second loop, because inserting into it
                // while the foreach above walks it would throw.
                foreach (var group in ungroup)
                {
                    var index = selection.IndexOf(group);
                    for (int j = 0; j < group.Children.Count; j++)
                    {
                        selection.Insert(index + j, group.Children[j]);
                    }
                    selection.Remove(group);
                }
            }
        }

        public static void UngroupAll(List<XObject> xobjects, List<XObject> selection)
        {
            if (selection != null && selection.Count > 0 && xobjects != null)
            {
                // Groups nested in groups come out one level per pass until none is left.
                while (selection.Exists(item => item.Type == XObjectType.Group))
                {
                    UngroupSelected(xobjects, selection);
                }
            }
        }
    }
}
