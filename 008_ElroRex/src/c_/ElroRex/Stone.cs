/*
 * Models one stone: its number, posture, stability grade, a form given by sizes or by entered
 * volume or weight, unit weight, elevations and road slope inputs. From these it derives volume,
 * weight, diameter, road height, slope angle and road energy. Setters pass values through the
 * matching PmStone or PmEnergy Normalize. Derived getters return NULLVALUE when VmD.IsNull holds
 * for an input they need. Road calculations read Beta, Mu, H40mLimit and the collision flag from a
 * StoneAry parent. Export/Import and Save/Load each move the same stored fields in one shared
 * order.
 */
using Symerix;
using System;
using System.IO;

namespace ElroRex
{
    /// <summary>
    /// 石 表記単位は[m](高さのみ[十丈]→[m])、[kN/m3]、[kN]
    /// </summary>
    public class Stone : ICloneable
    {
        #region 【定数】ディフォルト値
        /// <summary>
		/// csv出力項目数
		/// </summary>
		private const int CSVITEMNO = 16;
        /// <summary>
        /// 石の比重規定値
        /// </summary>
        public const double DEFγ = 26.0;
        /// <summary>
        /// 未設定値
        /// </summary>
        private const double NULLVALUE = -1.71e+308;
        /// <summary>
        /// 円周率
        /// </summary>
        private const double PI = Math.PI;
        /// <summary>
        /// PI2 is 2π and PI43 is 4π/3. The sphere-style volume uses PI43, and the
        /// equivalent-diameter formulas divide by 2·PI2, which is 4π.
        /// </summary>
        private const double PI2 = 2 * Math.PI;
        private const double PI43 = 4 * Math.PI / 3;
        #endregion
        #region メンバ変数

        /// <summary>
        /// Only the constructor, SetId and Load assign the identifier. Clear leaves it as it was.
        /// </summary>
        private int m_Id;
        /// <summary>
        /// These fields back the normalized properties below. Normalize() reads and writes
        /// m_stability directly, bypassing the Stability setter.
        /// </summary>
        private string m_stoneNo;
        private Int32 m_stability;
        private double m_sizeW;
        private double m_sizeH;
        private double m_sizeD;
        private double m_gamma;
        private double m_volume_i;
        private double m_weight_i;
        private double m_elevation;
        private double m_bottomSlope; 
        private double m_RoadElevation;
        private double m_RoadTheta_i;
        #endregion

        #region メンバ変数(非永続)
        //水平距離
        public double m_RoadHorizontalDistance;
        #endregion

        #region 【プロパティ】
        public int Id { get { return m_Id; } }
        public string StoneNo { get { return m_stoneNo; } set { m_stoneNo = PmStone.StoneNo.Normalize(value); } }
        public EStonePosture Posture { get; set; }
        public int Stability { get { return m_stability; } set { m_stability = PmStone.Stability.Normalize(value); } }
        public EStoneForm Form { get; set; }
        public double SizeW { get { return m_sizeW; } set { m_sizeW = PmStone.SizeW.Normalize(value); } }
        public double SizeH { get { return m_sizeH; } set { m_sizeH = PmStone.SizeH.Normalize(value); } }
        public double SizeD { get { return m_sizeD; } set { m_sizeD = PmStone.SizeD.Normalize(value); } }
        /// <summary>
        /// 形状としての最小寸法
        /// </summary>
        public double SizeMin
        {
            get
            {
                // For the dimensioned forms, the result is the smallest size among those for which
                // VmD.IsNull is false. The search starts from double.MaxValue, so a form with none
                // set falls through to NULLVALUE. For the volume and weight forms, the result is
                // the diameter of a sphere of equal volume.
                switch (Form)
                {
                    // Only one dimension applies to 球体, so SizeW is returned as stored.
                    case EStoneForm.球体:
                        return SizeW;
                    case EStoneForm.直方体:
                        {
                            // Example: W 2, H not set, D 0.5. dia becomes 2, is unchanged by H,
                            // then drops to 0.5.
                            double dia = double.MaxValue;
                            if (!VmD.IsNull(SizeW))
                                dia = SizeW;
                            if (!VmD.IsNull(SizeH)) dia = dia > SizeH ? SizeH : dia;
                            if (!VmD.IsNull(SizeD)) dia = dia > SizeD ? SizeD : dia;
                            return dia < double.MaxValue ? dia : NULLVALUE;
                        }
                    // 円柱 looks only at SizeW and SizeH, the same two sizes CalcVolume uses for
                    // this form.
                    case EStoneForm.円柱:
                        {
                            double dia = double.MaxValue;
                            if (!VmD.IsNull(SizeW)) dia = SizeW;
                            if (!VmD.IsNull(SizeH)) dia = dia > SizeH ? SizeH : dia;
                            return dia < double.MaxValue ? dia : NULLVALUE;
                        }
                    case EStoneForm.楕円体:
                        {
                            double dia = double.MaxValue;
                            if (!VmD.IsNull(SizeW)) dia = SizeW;
                            if (!VmD.IsNull(SizeH)) dia = dia > SizeH ? SizeH : dia;
                            if (!VmD.IsNull(SizeD)) dia = dia > SizeD ? SizeD : dia;
                            return dia < double.MaxValue ? dia : NULLVALUE;
                        }
                    case EStoneForm.体積入力:
                        {
                            var v = Volume;
                            if (VmD.IsNull(v))
                                return NULLVALUE;
                            // 3v/(2·PI2) equals 3v/(4π), the cube of the radius of a sphere of
                            // volume v. Example: v = 4π/3 ≈ 4.19 gives r = 1, so 2·r = 2 before
                            // normalization.
                            var d = Math.Pow((3 * v) / (2 * PI2), 1.0 / 3.0);
                            return PmStone.SizeW.Normalize(2 * d);
                        }
                    case EStoneForm.重量入力:
                        {
                            if (VmD.IsNull(Weight))
                                return NULLVALUE;
                            // Converts weight to volume with the fixed DEFγ of 26, not with Gamma,
                            // matching CalcVolume for this form. Example: Weight 52 gives v = 2.
                            var v = Weight / DEFγ;
                            var d = Math.Pow((3 * v) / (2 * PI2), 1.0 / 3.0);
                            return PmStone.SizeW.Normalize(2 * d);
                        }
                    case EStoneForm.未設定:
                        return NULLVALUE;
                    default:
                        return NULLVALUE;
                }
            }
        }
        public double Gamma { get { return m_gamma; } set { m_gamma = PmStone.Gamma.Normalize(value); } }
        public double Volume_i { get { return m_volume_i; } set { m_volume_i = PmStone.Volume.Normalize(value); } }
        public double Weight_i { get { return m_weight_i; } set { m_weight_i = PmStone.Weight.Normalize(value); } }
        public double Elevation { get { return m_elevation; } set { m_elevation = PmStone.Elevation.Normalize(value); } }
        public double BottomSlope { get { return m_bottomSlope; } set { m_bottomSlope = PmStone.BottomSlope.Normalize(value); } }
        /// <summary>
        /// RoadElevation uses the same normalizer as Elevation, so both elevations share one range
        /// and format.
        /// </summary>
        public double RoadElevation { get { return m_RoadElevation; } set { m_RoadElevation = PmStone.Elevation.Normalize(value); } }
        public EStoneEnergyInputMethod RoadInputMethod { get; set; }
        /// <summary>
        /// 道路法面斜度[度]
        /// </summary>
        public double RoadTheta_i { get { return m_RoadTheta_i; } set { m_RoadTheta_i = PmEnergy.Theta.Normalize(value); } }
        /// <summary>
        /// 道路水平距離[m]
        /// </summary>
        public double RoadHorizontalDistance { get { return m_RoadHorizontalDistance; } set { m_RoadHorizontalDistance = PmEnergy.HorizontalDistance.Normalize(value); } }
        /// <summary>
        /// 現在値体積算定[m3]
        /// </summary>
        public double Volume { get { return PmStone.Volume.Normalize(CalcVolume()); } }
        /// <summary>
        /// 現在値重量算定[kN]
        /// </summary>
        public double Weight { get { return PmStone.Weight.Normalize(CalcWeight()); } }
        /// <summary>
        /// 現在値直径算定[m]
        /// </summary>
        public double Diameter
        {
            get
            {
                // Same equivalent-sphere diameter as SizeMin, but applied to every form's computed
                // volume and normalized with PmStone.Diameter rather than SizeW.
                var v = CalcVolume();
                if (VmD.IsNull(v))
                    return NULLVALUE;
                var d = Math.Pow((3 * v) / (2 * PI2), 1.0 / 3.0);
                return PmStone.Diameter.Normalize(2 * d);
            }
        }
        #endregion

        #region 【コンストラクタ】
        public Stone(int id)
        {
            // Clear runs before the id is set because Clear does not touch m_Id.
            Clear();

            m_Id = id;
        }
        #endregion

        #region [関数い] public void Clear()
        public void Clear()
        {
            // Resets every stored value except Id to its Initial. Values with a normalizing setter
            // also pass through that setter's Normalize.
            StoneNo = PmStone.StoneNo.Initial;
            Posture = PmStone.Posture.Initial;
            Stability = PmStone.Stability.Initial;
            Form = PmStone.Form.Initial;
            SizeW = PmStone.SizeW.Initial;
            SizeH = PmStone.SizeH.Initial;
            SizeD = PmStone.SizeD.Initial;
            Gamma = PmStone.Gamma.Initial;
            Volume_i = PmStone.Volume.Initial;
            Weight_i = PmStone.Weight.Initial;
            Elevation = PmStone.Elevation.Initial;
            BottomSlope = PmStone.BottomSlope.Initial;
            RoadElevation = PmStone.Elevation.Initial;
            RoadInputMethod = PmStone.RoadInputMethod.Initial;
            RoadTheta_i = PmEnergy.Theta.Initial;
            RoadHorizontalDistance = PmEnergy.HorizontalDistance.Initial;
        }
        #endregion

        #region public override int GetHashCode()
        public override int GetHashCode()
        {
            // Each step hashes the running value paired with the next property through a
            // ValueTuple, so the order of the steps affects the result. Id and all sixteen stored
            // values take part; derived values such as Volume do not.
            int hash = -272294585;
            hash = (hash, Id).GetHashCode();
            hash = (hash, StoneNo).GetHashCode();
            hash = (hash, Posture).GetHashCode();
            hash = (hash, Stability).GetHashCode();
            hash = (hash, Form).GetHashCode();
            hash = (hash, SizeW).GetHashCode();
            hash = (hash, SizeH).GetHashCode();
            hash = (hash, SizeD).GetHashCode();
            hash = (hash, Gamma).GetHashCode();
            hash = (hash, Volume_i).GetHashCode();
            hash = (hash, Weight_i).GetHashCode();
            hash = (hash, Elevation).GetHashCode();
            hash = (hash, BottomSlope).GetHashCode();
            hash = (hash, RoadElevation).GetHashCode();
            hash = (hash, RoadInputMethod).GetHashCode();
            hash = (hash, RoadTheta_i).GetHashCode();
            return (hash, RoadHorizontalDistance).GetHashCode();
        }
        #endregion

        #region public object Clone()
        /// <summary>
        /// クローン
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field. All fields are value types or immutable strings,
            // so the copy and the original share nothing that can change.
            var rc = (Stone)MemberwiseClone();
            return rc;
        }
        #endregion
        #region 【関数】public void SetId(int id)
        /// <summary>
        /// Id設定
        /// </summary>
        public void SetId(int id)
        {
            // Replaces the identifier without touching any other field.
            m_Id = id;
        }
        #endregion
        #region 【関数】public void Normalize()
        /// <summary>
        /// 正規化
        /// </summary>
        public void Normalize()
        {
            // Enum values cast from a byte in Load, or assigned any other way, can lie outside the
            // named members. These switches map any such Posture to 他, and any such Form or
            // RoadInputMethod to 未設定.
            switch (Posture)
            {
                case EStonePosture.浮石:
                case EStonePosture.転石:
                case EStonePosture.他:
                    break;
                default:
                    Posture = EStonePosture.他;
                    break;
            }
            // A stability outside the PmStone.Stability Min–Max range becomes 0. It is written to
            // the field, so the setter's Normalize is not applied.
            if (m_stability < PmStone.Stability.Min || m_stability > PmStone.Stability.Max)
                m_stability = 0;    //未定
            switch (Form)
            {
                case EStoneForm.球体:
                case EStoneForm.直方体:
                case EStoneForm.円柱:
                case EStoneForm.楕円体:
                case EStoneForm.体積入力:
                case EStoneForm.重量入力:
                case EStoneForm.未設定:
                    break;
                default:
                    Form = EStoneForm.未設定;
                    break;
            }
            switch (RoadInputMethod)
            {
                case EStoneEnergyInputMethod.水平距離:
                case EStoneEnergyInputMethod.角度:
                case EStoneEnergyInputMethod.未設定:
                    break;
                default:
                    RoadInputMethod = EStoneEnergyInputMethod.未設定;
                    break;
            }
        }
        #endregion

        #region 【関数】private double CalcVolume()
        /// <summary>
        /// 体積算定
        /// </summary>
        private double CalcVolume()
        {
            // Starts at NULLVALUE, so 未設定, and any form whose required sizes fail the IsNull test,
            // returns it unchanged.
            double rc = NULLVALUE;
            switch (Form)
            {
                case EStoneForm.球体:
                    if (!VmD.IsNull(SizeW))
                    {
                        double r = SizeW / 2;
                        // Example: SizeW 2 gives r 1 and a volume of 4π/3 ≈ 4.19.
                        rc = PI43 * r * r * r;
                    }
                    break;
                case EStoneForm.直方体:
                    if (!VmD.IsNull(SizeW) && !VmD.IsNull(SizeH) && !VmD.IsNull(SizeD))
                    {
                        rc = SizeH * SizeW * SizeD;
                    }
                    break;
                case EStoneForm.円柱:
                    if (!VmD.IsNull(SizeW) && !VmD.IsNull(SizeH))
                    {
                        double r = SizeW / 2;
                        // Example: SizeW 2 and SizeH 3 give r 1 and π·1·3 ≈ 9.42.
                        rc = PI * r * r * SizeH;
                    }
                    break;
                case EStoneForm.楕円体:
                    if (!VmD.IsNull(SizeW) && !VmD.IsNull(SizeH) && !VmD.IsNull(SizeD))
                    {
                        double rh = SizeH / 2; double rw = SizeW / 2; double rd = SizeD / 2;
                        // 2·PI2/3 is 4π/3, multiplied by the three half-sizes. With W = H = D = 2,
                        // this equals the 球体 result for SizeW 2.
                        rc = 2 * PI2 * rh * rw * rd / 3;
                    }
                    break;
                case EStoneForm.体積入力:
                    // The entered volume is returned as stored. The Volume_i setter has already
                    // normalized it.
                    rc = Volume_i;
                    break;
                case EStoneForm.重量入力:
                    if (!VmD.IsNull(Weight_i))
                        rc = Weight_i / DEFγ;
                    break;
                case EStoneForm.未設定:
                    break;
            }
            return rc;
        }
        #endregion
        #region 【関数】private double CalcWeight()
        /// <summary>
        /// 重量算定
        /// </summary>
        private double CalcWeight()
        {
            // For the sized and volume forms, weight is the normalized Volume property times
            // Gamma; for example, volume 2 and Gamma 26 give 52. 重量入力 returns Weight_i directly,
            // and Volume for that form reads only Weight_i, so the two getters never call each
            // other in a loop.
            double rc = NULLVALUE;
            switch (Form)
            {
                case EStoneForm.球体:
                case EStoneForm.直方体:
                case EStoneForm.円柱:
                case EStoneForm.楕円体:
                case EStoneForm.体積入力:
                    {
                        double v = Volume;
                        double γ = Gamma;
                        if (!VmD.IsNull(v) && !VmD.IsNull(γ))
                            rc = v * γ;
                    }
                    break;
                case EStoneForm.重量入力:
                    rc = Weight_i;
                    break;
                case EStoneForm.未設定:
                    break;
            }
            return rc;
        }
        #endregion
        #region 【関数】public double RoadH
        public double RoadH
        {
            get
            {
                // The drop from the stone's Elevation to RoadElevation. Example: 120 − 100 = 20.
                // Returns NULLVALUE if VmD.IsNull holds for either elevation.
                double elv0 = Elevation;
                if (VmD.IsNull(elv0))
                    return NULLVALUE;
                double elv1 = RoadElevation;
                if (VmD.IsNull(elv1))
                    return NULLVALUE;
                return PmEnergy.H.Normalize(elv0 - elv1);
            }
        }
        #endregion
        #region 【関数】public double RoadTheta
        public double RoadTheta
        {
            get
            {
                // 水平距離 derives the angle in degrees from RoadH and RoadHorizontalDistance through
                // Atan2; for example, H 20 and distance 20 give 45. 角度 returns the entered
                // RoadTheta_i.
                switch (RoadInputMethod)
                {
                    case EStoneEnergyInputMethod.水平距離:
                        {
                            if (VmD.IsNull(RoadHorizontalDistance))
                                return NULLVALUE;
                            if (VmD.IsNull(RoadH))
                                return NULLVALUE;
                            return PmEnergy.Theta.Normalize(Math.Atan2(RoadH, RoadHorizontalDistance) * 180.0 / PI);
                        }
                    case EStoneEnergyInputMethod.角度: return RoadTheta_i;
                    case EStoneEnergyInputMethod.未設定: return NULLVALUE;
                    default: return NULLVALUE;
                }
            }
        }
        #endregion
        #region 【関数】public double RoadItem(StoneAry parent)
        /// <summary>
        /// 道路法面係数
        /// </summary>
        public double RoadItem(StoneAry parent)
        {
            // Computes (1 + β)(1 − μ / tan θ), with θ converted from degrees to radians. Example:
            // β 0.1, μ 0.35, θ 45 give 1.1 × 0.65 = 0.715. Any input failing the IsNull test
            // yields NULLVALUE.
            var beta = parent.Beta;
            if (VmD.IsNull(beta))
                return NULLVALUE;
            var mu = parent.Mu;
            if (VmD.IsNull(mu))
                return NULLVALUE;
            var ang = RoadTheta;
            if (VmD.IsNull(ang))
                return NULLVALUE;

            var c = (1 + beta) * (1 - mu / Math.Tan(ang * PI / 180.0));
            return PmEnergy.Item.Normalize(c);
        }
        #endregion

        #region 【関数】private double RoadHtrim(StoneAry parent)
        /// <summary>
        /// 斜面高h
        /// </summary>
        private double RoadHtrim(StoneAry parent)
        {
            var h = RoadH;
            if (VmD.IsNull(h))
                return NULLVALUE;
            // When the parent's H40mLimit is set, heights above 40 are capped; for example, 55
            // becomes 40. Lower heights pass through unchanged.
            if (parent.H40mLimit && h > 40.0)
                return 40.0;
            return h;
        }
        #endregion
        #region 【関数】public double RoadEnergy(StoneAry parent)
        /// <summary>
        /// 道路エネルギー
        /// </summary>
        public double RoadEnergy(StoneAry parent)
        {
            // Weight, trimmed height and slope coefficient are checked in that order. The first
            // one for which VmD.IsNull holds ends the calculation with NULLVALUE.
            var w = Weight;
            if (VmD.IsNull(w))
                return NULLVALUE;
            var h = RoadHtrim(parent);
            if (VmD.IsNull(h))
                return NULLVALUE;
            var a = RoadItem(parent);
            if (VmD.IsNull(a))
                return NULLVALUE;
            // The coefficient is capped at 1 but not raised. A negative value, which arises when μ
            // exceeds tan θ, is kept.
            if (a > 1.0)
                a = 1.0;

            // Example: a 0.715, w 52 and h 20 give 743.6. With the parent's collision flag set,
            // this becomes 743.6 × 0.45 = 334.62.
            var e = a * w * h;
            if (parent.FlgEnergyResuctionByCollidion)
                e = e * 0.45;
            return PmEnergy.Energy.Normalize(e);
        }

        #endregion

        #region 【関数】public string PostureStr
        public string PostureStr
        {
            get
            {
                switch (this.Posture)
                {
                    case EStonePosture.転石: return "転石";
                    case EStonePosture.浮石: return "浮石";
                    case EStonePosture.他: return "他";
                    default: return "???";
                }
            }
        }
        #endregion
        #region 【関数】public string RoadEnergyCsvline()
        public string RoadEnergyCsvline(StoneAry parent)
        {
            // Builds six comma-separated fields: weight, trimmed height, the coefficient before
            // the cap, the coefficient after it, energy before the 0.45 factor and energy after
            // it. The last two are equal when the flag is off. Each value is formatted by its
            // ToText as computed here.
            string rc = string.Empty;
            var w = Weight;
            var sWeight = PmStone.Weight.ToText(w);
            var h = RoadHtrim(parent);
            var sh = PmEnergy.H.ToText(h);
            var a = RoadItem(parent);
            // ra holds the coefficient before the cap applied to a on the next lines.
            var ra = PmEnergy.Item.ToText(RoadItem(parent));
            if (a > 1.0)
                a = 1.0;
            var sA = PmEnergy.Item.ToText(a);
            var e = a * w * h;
            var se = PmEnergy.Energy.ToText(e);
            if (parent.FlgEnergyResuctionByCollidion)
                e = e * 0.45;
            var pe = PmEnergy.Energy.ToText(e);
            rc = sWeight + ", " + sh + ", " + ra + ", " + sA + ", " + se + ", " + pe;

            return rc;
        }
        #endregion

        #region 【関数】public void Export(StreamWriter sw)
        /// <summary>
        /// csv書き込み
        /// </summary>
        public void Export(StreamWriter sw)
        {
            // Writes the sixteen stored fields, matching CSVITEMNO, in the same column order
            // Import reads them. Derived values such as Volume and RoadEnergy are not written.
            string line = "";
            line = line + StoneNo;

            line = line + "," + PmStone.Posture.ToText(Posture);
            line = line + "," + PmStone.Stability.ToText(Stability);
            line = line + "," + PmStone.Form.ToText(Form);
            line = line + "," + PmStone.SizeW.ToTextSpc(SizeW);
            line = line + "," + PmStone.SizeH.ToTextSpc(SizeH);
            line = line + "," + PmStone.SizeD.ToTextSpc(SizeD);
            line = line + "," + PmStone.Gamma.ToTextSpc(Gamma);
            line = line + "," + PmStone.Volume.ToTextSpc(Volume_i);
            line = line + "," + PmStone.Weight.ToTextSpc(Weight_i);
            line = line + "," + PmStone.Elevation.ToTextSpc(Elevation);
            line = line + "," + PmStone.BottomSlope.ToTextSpc(BottomSlope);
            line = line + "," + PmStone.Elevation.ToTextSpc(RoadElevation);
            line = line + "," + PmStone.RoadInputMethod.ToText(RoadInputMethod);
            line = line + "," + PmEnergy.HorizontalDistance.ToTextSpc(RoadHorizontalDistance);
            line = line + "," + PmEnergy.Theta.ToTextSpc(RoadTheta_i);

            sw.WriteLine(line);
        }
        #endregion
        #region 【関数】public bool Import(string line)

        /// <summary>
        /// csv読み込み
        /// </summary>
        public bool Import(string line)
        {
            // Only these three enums are reset before parsing. Any field whose column is missing
            // from a short line keeps its earlier value.
            Posture = EStonePosture.他;
            Form = EStoneForm.未設定;
            RoadInputMethod = EStoneEnergyInputMethod.未設定;
            string[] items = line.Split(',');
            {
                bool nowItem = false;
                // Trims up to the first sixteen columns and returns false when all of them are
                // blank. An empty or comma-only line is therefore rejected rather than read as a
                // stone.
                for (int i = 0; i < items.Length && i < CSVITEMNO; i++)
                {
                    items[i] = items[i].Trim();
                    if (items[i].Length > 0)
                        nowItem = true;
                }
                if (!nowItem)
                    return false;
            }
            int n = 0;
            if (n >= items.Length)
                return true;
            // Every read is preceded by a length check that returns true. A line with fewer
            // columns fills only the leading fields.
            StoneNo = items[n++];
            if (n >= items.Length)
                return true;
            // If FromText throws, posture falls back to 他 instead of abandoning the line. Form and
            // RoadInputMethod below follow the same pattern with 未設定.
            try
            { Posture = PmStone.Posture.FromText(items[n++]); }
            catch (Exception)
            { Posture = EStonePosture.他; }
            if (n >= items.Length)
                return true;
            Stability = PmStone.Stability.FromText(items[n++]);
            // Keeps only grades 1 to 5 and stores 0 otherwise. This fixed range is separate from
            // the PmStone.Stability Min and Max used by Normalize.
            if (Stability < 1 || Stability > 5)
                Stability = 0;
            if (n >= items.Length)
                return true;
            try
            { Form = PmStone.Form.FromText(items[n++]); }
            catch (Exception)
            { Form = EStoneForm.未設定; }
            if (n >= items.Length)
                return true;
            SizeW = PmStone.SizeW.FromText(items[n++]);
            if (n >= items.Length)
                return true;
            SizeH = PmStone.SizeH.FromText(items[n++]);
            if (n >= items.Length)
                return true;
            SizeD = PmStone.SizeD.FromText(items[n++]);
            if (n >= items.Length)
                return true;
            Gamma = PmStone.Gamma.FromText(items[n++]);
            if (n >= items.Length)
                return true;
            Volume_i = PmStone.Volume.FromText(items[n++]);
            if (n >= items.Length)
                return true;
            Weight_i = PmStone.Weight.FromText(items[n++]);

            if (n >= items.Length)
                return true;
            Elevation = PmStone.Elevation.FromText(items[n++]);
            if (n >= items.Length)
                return true;
            BottomSlope = PmStone.BottomSlope.FromText(items[n++]);

            if (n >= items.Length)
                return true;
            RoadElevation = PmStone.Elevation.FromText(items[n++]);
            if (n >= items.Length)
                return true;
            try
            { RoadInputMethod = PmStone.RoadInputMethod.FromText(items[n++]); }
            catch (Exception)
            { RoadInputMethod = EStoneEnergyInputMethod.未設定; }
            if (n >= items.Length)
                return true;
            RoadHorizontalDistance = PmEnergy.HorizontalDistance.FromText(items[n++]);
            if (n >= items.Length)
                return true;
            RoadTheta_i = PmEnergy.Theta.FromText(items[n++]);

            return true;
        }
        #endregion


        #region 【関数】public void Save(BinaryWriter bw)
        /// <summary>
        /// バイナリ書き込み
        /// </summary>
        public void Save(BinaryWriter bw)
        {
            //Ver1
            bw.Write(m_Id);
            // The field order must match Load exactly, after the leading Int32 id. Each enum is
            // narrowed to a single byte, so its value must fit in 0–255 to be read back unchanged.
            bw.Write(StoneNo);
            bw.Write((byte)this.Posture);
            bw.Write(Stability);
            bw.Write((byte)this.Form);
            bw.Write(SizeW);
            bw.Write(SizeH);
            bw.Write(SizeD);
            bw.Write(Gamma);
            bw.Write(Volume_i);
            bw.Write(Weight_i);
            bw.Write(Elevation);
            bw.Write(BottomSlope);
            bw.Write(RoadElevation);
            // These last three fields complete the record, and Load reads them unconditionally.
            bw.Write((byte)this.RoadInputMethod);     //Ver1-3
            bw.Write(RoadTheta_i);      //Ver1-3
            bw.Write(RoadHorizontalDistance);      //Ver1-3
        }
        #endregion
        #region 【関数】public void Load(BinaryReader br)
        /// <summary>
        /// バイナリ読  込み
        /// </summary>
        public void Load(BinaryReader br, int ver)
        {
            // Clear runs first, then every field is overwritten in Save order through the
            // normalizing setters. The byte values are cast straight to the enums; Normalize maps
            // any that fall outside the named members.
            Clear();

            //Ver1
            m_Id = br.ReadInt32();
            StoneNo = br.ReadString();
            Posture = (EStonePosture)br.ReadByte();
            Stability = br.ReadInt32();
            Form = (EStoneForm)br.ReadByte();
            SizeW = br.ReadDouble();
            SizeH = br.ReadDouble();
            SizeD = br.ReadDouble();
            Gamma = br.ReadDouble();
            Volume_i = br.ReadDouble();
            Weight_i = br.ReadDouble();

            Elevation = br.ReadDouble();
            BottomSlope = br.ReadDouble();
            RoadElevation = br.ReadDouble();
            RoadInputMethod = (EStoneEnergyInputMethod)br.ReadByte();      //Ver1-3
            RoadTheta_i = br.ReadDouble();      //Ver1-3
            RoadHorizontalDistance = br.ReadDouble();      //Ver1-3
        }
        #endregion
    }

}
