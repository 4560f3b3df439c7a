using System.Runtime.CompilerServices;
using Pos2Ary = Miterio.Geometry.Pos2AryD;

namespace Miterio.Chart
{
    public enum Eport
    {
        LU,//0、左上
        UU,//1、上上
        RU,//2、右上
        LL,//3、左中
        CC,//4、中中
        RR,//5、右中
        LD,//6、左下
        DD,//7、下下
        RD,//8、右下
    }


}
