/*
 * Supplies per-character width factors and a fixed height of 1.1 for one font through IFontWidth.
 * Width indexes a 96-entry table by character code minus 32, so printable ASCII 32 to 126 maps to
 * slots 0 to 94. Any other character, including control codes and non-ASCII text, falls back to
 * slot 95. Example: 'A' (65) reads slot 33, giving 0.70.
 */
namespace Symerix.Draw
{   
    public class FontWidthYuMin16:IFontWidth // 横幅
    {   
        public double Width(char ch)
        {if(ch>=(char)32 && ch<=(char)126) return m_width[ch-32]; else return m_width[95];}
        public double Height(){return 1.1f;}
        private static double[] m_width =
        {
            0.27f,0.32f,0.39f,0.58f,0.58f,0.95f,0.76f,0.25f, // !"#$%&'
            0.45f,0.45f,0.45f,0.71f,0.26f,0.39f,0.26f,0.50f,//()*+,-./
            0.57f,0.57f,0.57f,0.57f,0.57f,0.57f,0.57f,0.57f,//01234567
            0.57f,0.57f,/*89*/0.31f,0.31f,0.71f,0.71f,0.71f,0.51f,//89:;<=>?
            0.88f,0.70f,0.69f,0.76f,0.83f,0.64f,0.64f,0.82f,//@ABCDEFG
            0.83f,0.39f,0.38f,0.71f,0.64f,0.96f,0.82f,0.88f,//HIJKLMNO
            0.70f,0.88f,0.70f,0.57f,0.76f,0.82f,0.76f,//PQRSTUV
            1.01f,0.70f,0.69f,0.65f,0.45f,0.57f,0.45f,0.57f,//WXYZ[\]^
            0.51f,0.51f,0.51f,0.57f,0.46f,0.57f,0.51f,0.32f,//_`abcdef
            0.51f,0.57f,0.31f,0.31f,0.51f,0.26f,0.88f,0.57f,//ghijklmn
            0.57f,0.57f,0.57f,0.38f,0.44f,0.37f,0.57f,0.51f,0.75f,//opqrstuvw
            0.50f,0.51f,0.45f,0.44f,0.38f,0.44f,0.70f,1.01f, //xyz{|}~
        };
    }
}
