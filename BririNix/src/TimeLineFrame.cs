/*
 * One block on a timeline row: its starting cell and how many cells it covers, one by default.
 */
using System;

namespace BririNix
{
    public class TimeLineFrame
    {
        int startCell;

        public int StartCell
        {
            get { return startCell; }
            set { startCell = value; }
        }        

        int span = 1;

        public int Span
        {
            get { return span; }
            set { span = value; }
        }              
    }
}
