/*
 * Declares the data enums: border sides with a trailing Count member equal to 4, border line
 * weights, and cell value types.
 */
using Symerix.Text;

namespace Symerix.Data
{
    public enum Eborder 
    { 
        Top, Bottom, Left, Right, 
        Count 
    }
    public enum EborderStyle
    {
        None,
        Hair,
        Thin,
        Medium,
        Thick,
    }
    public enum Etype 
    { 
        None, 
        Text, 
        Real, 
        Int
    }
}
