// Stand-in for GrapeCity SPREAD for Windows Forms (FarPoint.Excel): PgCoverWeight.cs names this namespace in a
// using directive but calls none of its members, so the stand-in only makes the namespace exist.
namespace FarPoint.Excel
{
    internal static class NamespaceAnchor { }
}
