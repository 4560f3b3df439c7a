/*
 * Declares character set choices, with EcsNone as the zero default.
 */
namespace Symerix.Html
{
    public enum Echarset { EcsNone, EcsUtf8, EcsUtf16LE, EcsUnicode, EcsShiftJIS }
}
