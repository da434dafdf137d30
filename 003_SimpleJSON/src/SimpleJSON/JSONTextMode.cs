/*
 * Declares two SimpleJSON text layouts, with Compact as 0 and Indent as 1.
 */
namespace SimpleJSON
{
    public enum JSONTextMode { Compact, Indent }
}
