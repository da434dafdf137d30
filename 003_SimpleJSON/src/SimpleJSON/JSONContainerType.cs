/*
 * Declares the two SimpleJSON container kinds, with Array as 0 and Object as 1.
 */
using System;

namespace SimpleJSON
{
    public enum JSONContainerType { Array, Object }
}
