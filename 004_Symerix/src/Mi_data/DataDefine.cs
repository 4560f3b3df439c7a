using Symerix.Text;

namespace Symerix.Data
{
    public enum Eborder 
    { 
        Top, Bottom, Left, Right, 
        Count,
        Upeer = Top, Lower = Bottom
    }
    public enum EborderStyle
    {
        None,
        Hair,
        Thin,
        Medium,
        Thick,
        Double,
        MediumDash,
        THIN = Thin, MEDIUM = Medium, Line_1 = Hair, Line_2 = Thin, Solid = Thin, Solid2 = Medium,
    }
    public enum Etype 
    { 
        None, 
        Text, 
        Real, 
        Int
    }
}
