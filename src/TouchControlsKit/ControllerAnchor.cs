/*
 * Names the nine cells of a three-by-three grid, stored as bytes and numbered row by row from
 * UpperLeft (0) to LowerRight (8).
 */
using UnityEngine;

namespace TouchControlsKit
{
    public enum ControllerAnchor : byte
    {
        UpperLeft   = 0,
        UpperCenter = 1,
        UpperRight  = 2,
        MiddleLeft  = 3,
        MiddleCenter= 4,
        MiddleRight = 5,
        LowerLeft   = 6,
        LowerCenter = 7,
        LowerRight  = 8,
    }
}
