/*
 * Holds three percentage shares (岩部, 土被部, 土砂部), which SetAnchorRatio adjusts so they total 100,
 * and splits an anchor count across them in CostAnchorNumber. The constructor and Clear start the
 * shares at 100/0/0. Save and Load store the three doubles in declaration order.
 */
using System;
using System.IO;

namespace ElroRex.Model
{
    public class AnchorRatio : ICloneable
    {
        public double Ratio岩部割合 { get; private set; }
        public double Ratio土被部割合 { get; private set; }
        public double Ratio土砂部割合 { get; private set; }
        public AnchorRatio()
        {
            Clear();
        }
        public override int GetHashCode()
        {
            return (((-272294585, Ratio岩部割合).GetHashCode(), Ratio土被部割合).GetHashCode(), Ratio土砂部割合).GetHashCode();
        }
        public object Clone()
        {
            return MemberwiseClone();
        }
        public void Clear()
        {
            SetAnchorRatio(100, 0, 0);
        }
        public void SetAnchorRatio(double ratio岩, double ratio土, double ratio砂)
        {
            //値が無ければゼロとみなす。
            if (Symerix.VmD.IsNull(ratio岩)) ratio岩 = 0;
            if (Symerix.VmD.IsNull(ratio土)) ratio土 = 0;
            if (Symerix.VmD.IsNull(ratio砂)) ratio砂 = 0;

            //数値調整
            if (ratio土 > 100) ratio土 = 100;
            if (ratio砂 > 100) ratio砂 = 100;
            if (ratio土 + ratio砂 > 100) ratio土 = 100 - ratio砂;
            if ((ratio岩 + ratio土 + ratio砂) != 100) ratio岩 = 100 - ratio土 - ratio砂;
            Ratio岩部割合 = ratio岩;
            Ratio土被部割合 = ratio土;
            Ratio土砂部割合 = ratio砂;
        }
        
        public (int 岩, int 土砂, int 砂) CostAnchorNumber(int countAnchor)
        {
            
            double c = countAnchor;
            if (Symerix.VmD.IsNull(c)) return (0, 0, 0);
            double p = Ratio岩部割合;
            if (Symerix.VmD.IsNull(p)) return (0, 0, 0);
            double q = Ratio土被部割合;
            if (Symerix.VmD.IsNull(q)) return (0, 0, 0);
            double r = Ratio土砂部割合;
            if (Symerix.VmD.IsNull(r)) return (0, 0, 0);

            // Each share is c × ratio / 100 passed through PmAnchorBolt.AnchorCount.Normalize;
            // after that normalization the three results can sum to more than c.
            double 乗予岩_ = PmAnchorBolt.AnchorCount.Normalize((c * p) / 100);
            double 乗予土_ = PmAnchorBolt.AnchorCount.Normalize((c * q) / 100);
            double 乗予砂_ = PmAnchorBolt.AnchorCount.Normalize((c * r) / 100);
            // Any excess over c comes entirely off the largest share, with ties going first to 岩
            // and then to 土被部. E.g. shares 4, 4, 3 for c = 10 lose 1 from 岩, giving 3, 4, 3.
            if (乗予岩_ + 乗予土_ + 乗予砂_ > c)
            {
                double dif = 乗予岩_ + 乗予土_ + 乗予砂_ - c;
                if (乗予岩_ >= 乗予土_ && 乗予岩_ >= 乗予砂_)
                {
                    乗予岩_ -= dif;
                }
                else if (乗予土_ >= 乗予岩_ && 乗予土_ >= 乗予砂_)
                {
                    乗予土_ -= dif;
                }
                else if (乗予砂_ >= 乗予岩_ && 乗予砂_ >= 乗予土_)
                {
                    乗予砂_ -= dif;
                }
            }
            // The int casts truncate toward zero, so fractional parts are dropped.
            return ((int)乗予岩_, (int)乗予土_, (int)乗予砂_);
        }
        public void Save(BinaryWriter bw)
        {
            bw.Write(Ratio岩部割合);
            bw.Write(Ratio土被部割合);
            bw.Write(Ratio土砂部割合);
        }
        public void Load(BinaryReader br, int ver)
        {
            Clear();
            // Assigns the stored shares directly, so SetAnchorRatio's adjustment is not applied
            // again to what is read.
            Ratio岩部割合 = br.ReadDouble();
            Ratio土被部割合 = br.ReadDouble();
            Ratio土砂部割合 = br.ReadDouble();
        }
    }
}
