/*
 * Sorts XPander controls by their Top position, smallest first, for IComparer-based sorts; equal
 * Top gives 0, and non-XPander arguments make the casts throw.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace XPanderControl
{
    public class XPanderComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            var xPander = (XPander)x;
            var yPander = (XPander)y;

            int returnVal = 0;
            if (xPander.Top < yPander.Top)
            {
                returnVal = -1;
            }
            if (xPander.Top > yPander.Top)
            {
                returnVal = 1;
            }
            return returnVal;
        }
    }
}
