/*
 * Holds a name and an X and Y axis pair, which only code inside the assembly can read.
 */
using UnityEngine;

namespace TouchControlsKit
{
    public struct ControllerData
    {   
        internal string myName;
        internal float  axisX;
        internal float  axisY;
    }
}
