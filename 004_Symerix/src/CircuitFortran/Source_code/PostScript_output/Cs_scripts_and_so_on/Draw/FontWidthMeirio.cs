/*
 * Holds five IFontWidth implementations for a Meirio font, one per numeric suffix. They share the
 * same lookup code and differ only in their width tables. Each Width call maps printable ASCII 32
 * to 126 onto slots 0 to 94 of a 96-entry table and sends every other character to slot 95. Height
 * is 1.1 in every class.
 */
namespace Symerix.Draw
{
    /// <summary>
    /// Table for suffix 10; the digits all measure 0.62 here, so numeric text has a uniform width.
    /// </summary>
    public class FontWidthMeirio10:IFontWidth// 横幅
    {
        /// <summary>
        /// Subtracting 32 turns the character code into a slot, so ' ' (32) gives slot 0 and '~'
        /// (126) gives slot 94. The range test keeps the index inside the array, and characters
        /// outside it return slot 95, which holds 1.01.
        /// </summary>
        public double Width(char ch)
        { if(ch>=(char)32 && ch<=(char)126) return m_width[ch-32]; else return m_width[95];}
        /// <summary>
        /// Height ignores the character and returns a constant, so line height does not vary with
        /// content.
        /// </summary>
        public double Height(){return 1.1f;}
        /// <summary>
        /// Six rows of sixteen give 96 values, and the row comments name the characters in order.
        /// Slot 95, after '~', is the fallback for out-of-range characters. Because the array is
        /// static, one copy serves every instance.
        /// </summary>
        private static double[] m_width =
        {
0.35f,0.40f,0.47f,0.81f,0.62f,1.05f,0.74f,0.28f,0.43f,0.43f,0.62f,0.81f,0.37f,0.43f,0.37f,0.47f, // !"#$%&'()*+,-./
0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.42f,0.42f,0.82f,0.82f,0.82f,0.52f, //0123456789:;<=>?
1.02f,0.71f,0.71f,0.71f,0.78f,0.60f,0.59f,0.72f,0.74f,0.41f,0.44f,0.69f,0.58f,0.83f,0.74f,0.79f, //@ABCDEFGHIJKLMNO
0.60f,0.79f,0.70f,0.63f,0.63f,0.72f,0.71f,1.01f,0.70f,0.63f,0.68f,0.43f,0.61f,0.43f,0.81f,0.62f, //PQRSTUVWXYZ[\]^_
0.62f,0.60f,0.60f,0.51f,0.60f,0.60f,0.32f,0.62f,0.62f,0.28f,0.31f,0.58f,0.27f,0.99f,0.61f,0.61f, //`abcdefghijklmno
0.61f,0.61f,0.40f,0.51f,0.40f,0.62f,0.59f,0.83f,0.58f,0.59f,0.51f,0.61f,0.43f,0.61f,0.81f,1.01f, //pqrstuvwxyz{|}~
        };
    }
    /// <summary>
    /// Same lookup as the suffix 10 class; this table widens the digits to 0.64 and narrows 'A'
    /// from 0.71 to 0.68.
    /// </summary>
    public class FontWidthMeirio11:IFontWidth// 横幅
    {
        public double Width(char ch)
        { if(ch>=(char)32 && ch<=(char)126) return m_width[ch-32]; else return m_width[95];}
        public double Height(){return 1.1f;}
        private static double[] m_width =
        {
0.35f,0.38f,0.47f,0.82f,0.64f,1.05f,0.74f,0.28f,0.46f,0.46f,0.64f,0.82f,0.37f,0.46f,0.37f,0.46f, // !"#$%&'()*+,-./
0.64f,0.64f,0.64f,0.64f,0.64f,0.64f,0.64f,0.64f,0.64f,0.64f,0.45f,0.45f,0.82f,0.82f,0.82f,0.56f, //0123456789:;<=>?
1.02f,0.68f,0.68f,0.68f,0.75f,0.64f,0.56f,0.73f,0.74f,0.40f,0.46f,0.66f,0.56f,0.83f,0.74f,0.77f, //@ABCDEFGHIJKLMNO
0.62f,0.77f,0.71f,0.64f,0.64f,0.73f,0.71f,1.01f,0.67f,0.64f,0.65f,0.46f,0.64f,0.46f,0.82f,0.64f, //PQRSTUVWXYZ[\]^_
0.64f,0.58f,0.64f,0.53f,0.64f,0.57f,0.35f,0.64f,0.64f,0.28f,0.35f,0.56f,0.27f,1.00f,0.64f,0.62f, //`abcdefghijklmno
0.64f,0.64f,0.44f,0.52f,0.38f,0.64f,0.56f,0.83f,0.56f,0.56f,0.53f,0.63f,0.45f,0.63f,0.82f,1.01f, //pqrstuvwxyz{|}~
        };
    }
    /// <summary>
    /// Suffix 12 table: digits 0.62, 'A' 0.68 and 'm' 1.00; the lookup and the fallback to slot 95
    /// are unchanged.
    /// </summary>
    public class FontWidthMeirio12:IFontWidth// 横幅
    {
        public double Width(char ch)
        { if(ch>=(char)32 && ch<=(char)126) return m_width[ch-32]; else return m_width[95];}
        public double Height(){return 1.1f;}
        private static double[] m_width =
        {
0.35f,0.40f,0.44f,0.83f,0.62f,1.04f,0.75f,0.26f,0.44f,0.44f,0.62f,0.83f,0.35f,0.44f,0.35f,0.44f, // !"#$%&'()*+,-./
0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.43f,0.43f,0.84f,0.84f,0.84f,0.54f, //0123456789:;<=>?
1.02f,0.68f,0.68f,0.68f,0.75f,0.61f,0.59f,0.75f,0.75f,0.42f,0.44f,0.67f,0.58f,0.83f,0.75f,0.77f, //@ABCDEFGHIJKLMNO
0.60f,0.77f,0.71f,0.66f,0.67f,0.75f,0.68f,1.01f,0.67f,0.66f,0.67f,0.43f,0.62f,0.43f,0.83f,0.63f, //PQRSTUVWXYZ[\]^_
0.63f,0.59f,0.60f,0.50f,0.60f,0.59f,0.35f,0.61f,0.62f,0.26f,0.34f,0.58f,0.26f,1.00f,0.62f,0.60f, //`abcdefghijklmno
0.61f,0.61f,0.42f,0.51f,0.40f,0.62f,0.59f,0.84f,0.58f,0.59f,0.51f,0.60f,0.43f,0.60f,0.83f,1.01f, //pqrstuvwxyz{|}~
        };
    }
    /// <summary>
    /// Suffix 13 table: digits 0.62 and 'A' 0.70, while ':' and ';' are 0.46, wider than in any
    /// other Meirio table here.
    /// </summary>
    public class FontWidthMeirio13:IFontWidth// 横幅
    {
        public double Width(char ch)
        { if(ch>=(char)32 && ch<=(char)126) return m_width[ch-32]; else return m_width[95];}
        public double Height(){return 1.1f;}
        private static double[] m_width =
        {
0.35f,0.40f,0.47f,0.80f,0.62f,1.04f,0.73f,0.24f,0.47f,0.47f,0.62f,0.80f,0.37f,0.47f,0.37f,0.47f, // !"#$%&'()*+,-./
0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.62f,0.46f,0.46f,0.80f,0.80f,0.80f,0.54f, //0123456789:;<=>?
1.02f,0.70f,0.70f,0.70f,0.77f,0.62f,0.56f,0.76f,0.77f,0.39f,0.47f,0.69f,0.55f,0.85f,0.77f,0.77f, //@ABCDEFGHIJKLMNO
0.62f,0.77f,0.70f,0.63f,0.63f,0.77f,0.69f,1.01f,0.70f,0.62f,0.69f,0.47f,0.62f,0.47f,0.81f,0.62f, //PQRSTUVWXYZ[\]^_
0.62f,0.62f,0.62f,0.54f,0.62f,0.61f,0.32f,0.62f,0.62f,0.25f,0.32f,0.55f,0.24f,1.00f,0.62f,0.62f, //`abcdefghijklmno
0.62f,0.62f,0.40f,0.53f,0.39f,0.62f,0.56f,0.85f,0.55f,0.56f,0.53f,0.62f,0.46f,0.62f,0.81f,1.01f, //pqrstuvwxyz{|}~
        };
    }
    /// <summary>
    /// Suffix 16 table: digits 0.63, 'A' 0.69 and 'm' 0.96; Height stays 1.1 whatever the suffix.
    /// </summary>
    public class FontWidthMeirio16:IFontWidth// 横幅
    {
        public double Width(char ch)
        { if(ch>=(char)32 && ch<=(char)126) return m_width[ch-32]; else return m_width[95];}
        public double Height(){return 1.1f;}
        private static double[] m_width =
        {
0.35f,0.38f,0.44f,0.81f,0.63f,1.06f,0.76f,0.26f,0.45f,0.45f,0.64f,0.82f,0.37f,0.45f,0.37f,0.45f, // !"#$%&'()*+,-./
0.63f,0.63f,0.63f,0.63f,0.63f,0.63f,0.63f,0.63f,0.63f,0.63f,0.44f,0.44f,0.82f,0.82f,0.82f,0.56f, //0123456789:;<=>?
1.02f,0.69f,0.69f,0.70f,0.76f,0.64f,0.57f,0.76f,0.76f,0.39f,0.45f,0.69f,0.58f,0.82f,0.76f,0.76f, //@ABCDEFGHIJKLMNO
0.63f,0.76f,0.70f,0.63f,0.63f,0.76f,0.72f,1.01f,0.70f,0.65f,0.65f,0.45f,0.64f,0.45f,0.82f,0.63f, //PQRSTUVWXYZ[\]^_
0.63f,0.57f,0.64f,0.51f,0.64f,0.58f,0.32f,0.64f,0.64f,0.26f,0.32f,0.58f,0.26f,0.96f,0.64f,0.64f, //`abcdefghijklmno
0.64f,0.64f,0.44f,0.51f,0.38f,0.64f,0.58f,0.82f,0.58f,0.58f,0.51f,0.64f,0.44f,0.64f,0.82f,1.01f, //pqrstuvwxyz{|}~
        };
    }
}
