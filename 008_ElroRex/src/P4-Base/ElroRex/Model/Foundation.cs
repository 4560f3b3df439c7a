/*
 * Base-shape and action-position enums, plus the Ifence contract exposing fence and foundation
 * values as getters; only B1 and σck can also be set.
 */
using Symerix;
using Miterio;

namespace ElroRex.Model
{
    public enum EbaseForm
    {
        円柱,
        連続基礎,
        直接基礎,
    }
    public enum E底版内作用位置
    {
        /// <summary>
        /// 計算不可 is 0, so an unassigned position reads as not computable.
        /// </summary>
        計算不可,
        底版外,
        つま先3分の１まで,
        かかとまで
    }

    public interface Ifence
    {
        double GetB1();
        void SetB1(double val);
        double Getσck();
        void Setσck(double val);
        /// <summary>
        /// Also present on I柵かぶり, linking either contract back to its Counter.
        /// </summary>
        Counter ParentCounter { get; }
        double Geta();
        double Geth1_d();
        double GetPHS();
        double GetPVS();
        double GetAs();
        double GetZ();
        double GetHs_d();
        double Geth2_d();
        double Geth2_dd();
        double Getγs();
        double GetT0();
        double GetTb();
        EbaseForm Get基礎形状();
    }
}
