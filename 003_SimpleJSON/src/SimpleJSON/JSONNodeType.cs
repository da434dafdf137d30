/*
 * Declares SimpleJSON node kinds with explicit values 1 to 7 and Custom as 255, so no member is 0.
 */
using System;

namespace SimpleJSON
{
    public enum JSONNodeType
    {
        Array = 1,
        Object = 2,
        String = 3,
        Number = 4,
        NullValue = 5,
        Boolean = 6,
        None = 7,
        Custom = 0xFF,
    }
}
