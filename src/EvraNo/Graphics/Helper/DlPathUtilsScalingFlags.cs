/*
 * Bit flags that combine. ScaleUpAndDown is 1 | 2 = 3, and the axis flags use bits 4 and 8.
 */
using System;

namespace EvraNo.Graphics.Helper
{
    [Flags]
    public enum DlPathUtilsScalingFlags
    {
        None = 0,
        ScaleDown = 1,
        ScaleUp = 2,
        ScaleUpAndDown = ScaleDown | ScaleUp,
        ScaleHorizontally = 4,
        ScaleVertically = 8,
    }
}
