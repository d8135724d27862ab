/*
 * Declares a callback type for value-change notifications that passes only the sender, with no old
 * or new value.
 */
using System;

namespace DralaDex.Controls
{
    public delegate void ChangedValueHandler(Object sender);
}
