/*
 * Declares six drawing views, numbered 0 to 5 in declaration order.
 */
using UnityEngine;
public enum ViweDrawings
{
    Front,
    Right,
    Back,
    Feft,
    Top,
    Botton,
}
