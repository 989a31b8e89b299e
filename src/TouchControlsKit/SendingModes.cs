/*
 * Chooses among the three Unity message dispatch calls, stored as a byte.
 */
using UnityEngine;

namespace TouchControlsKit
{
    public enum SendingModes : byte
    {
        SendMessage         = 0,
        SendMessageUpwards  = 1,
        BroadcastMessage    = 2
    }
}
