/*
 * Converts lengths between a reference of 96 units per inch and a given DPI, with a separate
 * factor for each axis. SetDpi works out both directions ahead of time, so each conversion is a
 * single multiply, and both constructors go through it.
 */
using Symerix.Draw;

namespace Symerix.Draw
{
    public class DpiConverter
    {
        public float DpiX { get { return (m_dpiX); } }
        public float DpiY { get { return (m_dpiY); } }
        /// <summary>
        /// Gives the horizontal DPI as a percentage of 96: 96 gives 100 and 120 gives 125.
        /// </summary>
        public float CharPercent { get { return (this.m_dpiX / 0.96f); } }



        private float m_dpiX = 96f;
        private float m_dpiY = 96f;
        private float m_factorInX = 1f;
        private float m_factorInY = 1f;
        private float m_factorNiX = 1f;
        private float m_factorNiY = 1f;


        public DpiConverter()
        {
            this.SetDpi(96f, 96f);
        }
        public DpiConverter(float dpiX, float dpiY)
        {
            this.SetDpi(dpiX, dpiY);
        }
        /// <summary>
        /// At 144 DPI the In factors become 1.5 and the Ni factors 2/3, so Xin(10) = 15 and Xni(15)
        /// = 10.
        /// </summary>
        public void SetDpi(float dpiX, float dpiY)
        {
            this.m_dpiX = dpiX;
            this.m_dpiY = dpiY;

            this.m_factorInX = this.m_dpiX / 96f;
            this.m_factorInY = this.m_dpiY / 96f;

            this.m_factorNiX = 96f / this.m_dpiX;
            this.m_factorNiY = 96f / this.m_dpiY;
        }

        public float Xin(float xi)
        {
            return (this.m_factorInX * xi);
        }
        public float Yin(float yi)
        {
            return (this.m_factorInY * yi);
        }
        public float Xni(float xn)
        {
            return (this.m_factorNiX * xn);
        }
        public float Yni(float yn)
        {
            return (this.m_factorNiY * yn);
        }

    }
}
