/*
 * Declares seven path operations, each taking the selection list. Every body holds no statements,
 * so any call returns without changing the list or its objects.
 */
using System.Collections.Generic;
using SelsaRo;

namespace TELVELORActions
{
    public static class PathFX
    {
        public static void Simplify(List<XObject> selection)
        {
            
        }

        public static void Outline(List<XObject> selection)
        {

        }

        public static void Union(List<XObject> selection)
        {

        }

        public static void Difference(List<XObject> selection)
        {

        }

        public static void Intersection(List<XObject> selection)
        {

        }

        public static void Exclusion(List<XObject> selection)
        {

        }

        public static void Division(List<XObject> selection)
        {

        }
    }
}
