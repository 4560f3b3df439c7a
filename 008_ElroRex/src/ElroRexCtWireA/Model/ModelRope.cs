/*
 * Checks wire rope strength for one stone and picks a rope type and count. The sliding force S
 * comes from the stone's weight and bottom slope, optionally reduced by friction, and becomes Ps.
 * Ps is compared with kh times the weight (Pse), and the larger value, Psd, is shared across the
 * ropes to give the tension T per rope. 結果_ワイヤロープ照査 compares T with Tlimit, which is derived from
 * the catalog breaking load and the safety factor. CalcRopeNumber searches counts for one rope
 * type by setting the name and number properties this chain reads, and AutomaticSetting runs that
 * search over the project catalog.
 */
using System;
using System.IO;

namespace ElroRex.CtWireA
{
    public class ModelRope
    {
        private Project Project => Common.Project;
        public ModelWireA Common { get; private set; }
        public Stone Stone { get; private set; }

        public string WireropeName { get; set; }
        public int WireropeNumber { get; set; }

        public EJudge 結果_ワイヤロープ照査
        {
            get
            {
                double t = T;
                if (Symerix.VmD.IsNull(t)) return EJudge.Impossible;
                double tl = Tlimit;
                if (Symerix.VmD.IsNull(tl)) return EJudge.Impossible;
                // Written as !(t <= tl), so any comparison that is not true, including one
                // involving NaN, counts as NoGood.
                if (!(t <= tl)) return EJudge.NoGood;
                return EJudge.Good;
            }
        }
        public double Tb
        {
            get
            {
                // Breaking load comes from the project catalog entry with this name; an unknown
                // name returns -1.71e+308.
                ElroRex.Parts.Wirerope r = Project.Wireropes.GetAtName(WireropeName); 
                if (r == null) return -1.71e+308;
                return r.BreakingLoad;
            }
        }
        public double S
        {
            get
            {
                double w = Stone.Weight;
                if (Symerix.VmD.IsNull(w)) return -1.71e+308;
                double a = Stone.BottomSlope;
                if (Symerix.VmD.IsNull(a)) return -1.71e+308;

                // Without friction, S = W sin a, for example 100 × sin 30° = 50. With friction,
                // MuWire × cos a is subtracted, so μ 0.5 gives 100 × (0.5 − 0.433) ≈ 6.7.
                if (!Common.Flg地山岩塊摩擦考慮)
                {
                    return PmWireA.S.Normalize(w * Math.Sin(Symerix.Angle.ToRad(a)));
                }
                else
                {
                    double mw = Common.MuWire;
                    if (Symerix.VmD.IsNull(mw)) return -1.71e+308;
                    return PmWireA.S.Normalize(w * (Math.Sin(Symerix.Angle.ToRad(a)) - mw * Math.Cos(Symerix.Angle.ToRad(a))));
                }
            }
        }
        public double Ps
        {
            get
            {
                double s = S;
                if (Symerix.VmD.IsNull(s)) return -1.71e+308;
                double a = Stone.BottomSlope;
                if (Symerix.VmD.IsNull(a)) return -1.71e+308;

                // Ps = S / cos a, for example 50 / cos 30° ≈ 57.7.
                return PmWireA.Ps.Normalize(s / Math.Cos(Symerix.Angle.ToRad(a)));
            }
        }
        public double Pse
        {
            get
            {
                double kh = Common.kh;
                if (Symerix.VmD.IsNull(kh)) return -1.71e+308;
                double w = Stone.Weight;
                if (Symerix.VmD.IsNull(w)) return -1.71e+308;

                return PmWireA.Pse.Normalize(kh * w);
            }
        }
        public double Psd
        {
            get
            {
                double ps = Ps;
                if (Symerix.VmD.IsNull(ps)) return -1.71e+308;
                double pse = Pse;
                if (Symerix.VmD.IsNull(pse)) return -1.71e+308;

                // Psd is the larger of Ps and Pse. With Pse = 0.2 × 100 = 20, Psd stays at 57.7.
                return PmWireA.Psd.Normalize((ps < pse) ? pse : ps);
            }
        }
        public double T
        {
            get
            {
                double psd = Psd;
                if (Symerix.VmD.IsNull(psd)) return -1.71e+308;
                int n = WireropeNumber;
                // A zero count or a zero Common.Thita would put zero in the divisor, so both cases
                // return the missing value.
                if (Symerix.VmI.IsNull(n) || n == 0) return -1.71e+308;
                double t = Common.Thita;
                if (Symerix.VmD.IsNull(t) || t == 0.0) return -1.71e+308;

                // T = Psd / (2 n sin θ), rounded with EFrac.切り上げ at one more digit than
                // PmWireA.T.Under and then normalized. Psd 57.7, 2 ropes and θ 30° give 57.7 / 2 ≈
                // 28.9.
                double sn = Math.Sin(Symerix.Angle.ToRad(t));
                double d = 2 * n * sn;
                double v = Symerix.ValueD.Fraction(psd / d, Symerix.EFrac.切り上げ, PmWireA.T.Under + 1);
                return PmWireA.T.Normalize(v);
            }
        }
        public double Tlimit
        {
            get
            {
                double tb = Tb;
                if (Symerix.VmD.IsNull(tb)) return -1.71e+308;
                double fs = Common.WireropeFs;
                if (Symerix.VmD.IsNull(fs)) return -1.71e+308;

                // Tlimit = Tb / WireropeFs, for example 100 / 2.5 = 40, which passes a T of 28.9.
                return PmWireA.Tlimit.Normalize(tb / fs);
            }
        }

        /// <summary>
        /// Temporarily sets WireropeName and WireropeNumber because the check reads them, then
        /// tries counts 1 to 99 and takes the first that judges Good before restoring both. If no
        /// count passes, it returns 0; a pass at 1 is raised to 2, so any nonzero result is at
        /// least 2.
        /// </summary>
        public int CalcRopeNumber(string wrname)
        {
            var bnm = WireropeName;
            var bx = WireropeNumber;
            WireropeName = wrname;
            int cnt = 0;
            for (int x = 1; x < 100; x++)
            {
                WireropeNumber = x;
                EJudge j = 結果_ワイヤロープ照査;
                if (j == EJudge.Good)
                {
                    cnt = x;
                    break;
                }
            }
            WireropeName = bnm;
            WireropeNumber = bx;
            if (cnt <= 0) return 0;
            else if (cnt < 2) cnt = 2;
            return cnt;
        }

        /// <summary>
        /// Runs CalcRopeNumber for every catalog rope and keeps the smallest positive count in min,
        /// then takes the first catalog entry whose count is not above min. If no rope passes, the
        /// name and number are left unchanged.
        /// </summary>
        public void AutomaticSetting()
        {
            int[] count = new int[Project.Wireropes.Count];
            int min = int.MaxValue;
            for (int i = 0; i < count.Length; i++)
            {
                ElroRex.Parts.Wirerope w = Project.Wireropes[i];
                count[i] = CalcRopeNumber(w.Name);
                if (count[i] <= 0) continue;

                if (count[i] < min)
                {
                    min = count[i];
                }
            }

            if (min == int.MaxValue) return;

            for (int i = 0; i < count.Length; i++)
            {
                if (count[i] <= min)
                {
                    WireropeName = Project.Wireropes[i].Name;
                    WireropeNumber = count[i];
                    return;
                }
            }
        }

        public ModelRope(ModelWireA prjw, Stone stn)
        {
            Common = prjw;
            Stone = stn;
            Clear();
        }

        public void Clear()
        {
            WireropeName = PmWireA.WireropeName.Initial;
            WireropeNumber = PmWireA.WireropeNumber.Initial;
        }

        /// <summary>
        /// Hashes only the name and number; Stone and Common take no part.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash = (WireropeName.GetHashCode(), WireropeNumber).GetHashCode();
            return hash;
        }

        /// <summary>
        /// Copies the name and number onto a rope bound to another ModelWireA with the same Stone.
        /// </summary>
        public object Clone(ModelWireA wire)
        {
            ModelRope clon = new ModelRope(wire, Stone);
            clon.WireropeName = WireropeName;
            clon.WireropeNumber = WireropeNumber;
            return clon;
        }

        /// <summary>
        /// The stone id comes first and is read by ModelRockAry.Load, not by Load here.
        /// </summary>
        public void Save(BinaryWriter bw)
        {
            bw.Write(Stone.Id);
            bw.Write(WireropeName);
            bw.Write(WireropeNumber);
        }

        /// <summary>
        /// Reads only the name and number, after the caller has consumed the stone id; the version
        /// argument is not used.
        /// </summary>
        public void Load(BinaryReader br, int _1)
        {
            WireropeName = br.ReadString();
            WireropeNumber = br.ReadInt32();
        }
    }
}
