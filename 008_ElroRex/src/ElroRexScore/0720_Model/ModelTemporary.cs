/*
 * Prices six temporary-work items for a parent Counter that must also be an Itemporary, with each
 * item indexed by its EtempItem value cast to int. Number takes a stored override from Number_i
 * when one is set; otherwise it derives a quantity from the parent's GetNumber or GetVolume.
 * UnitPrice looks the item up in the project's unit table by fixed class, type and item names, and
 * Price multiplies the quantity by that unit price. TotalPrice sums whichever item prices are
 * known. Only the six overrides are saved, cloned and hashed.
 */
using Symerix;
using System;
using ElroRex.Estimate;
using System.IO;

namespace ElroRex.Model
{
    public class ModelTemporary
    {
        public const double GAMMA = 2.6;
        public Counter Parent { get; private set; }
        /// <summary>
        /// Casts on every access and throws InvalidCastException if Parent does not implement
        /// Itemporary.
        /// </summary>
        public Itemporary m_parent { get { return (Itemporary)Parent; } }
        public const string CLASSNAME = "仮設工";
        public const string TYPENAME = "仮設費";
        /// <summary>
        /// One slot per item; VmD.UVALUE in a slot means no override, and Clear fills all six slots
        /// that way.
        /// </summary>
        public double[] Number_i;
        public static string ItemName(EtempItem item)
        {
            switch (item)
            {
                case EtempItem.モノレール仮設:
                    return "モノレール架設・撤去";
                case EtempItem.ロープ金網設置:
                    return "ロープ・金網設置";
                case EtempItem.現場内小運搬:
                    return "現場内小運搬費";
                case EtempItem.モノレール運搬:
                    return "モノレール運搬";
                case EtempItem.土砂等運搬:
                    return "土砂等運搬";
                case EtempItem.処分費:
                    return "処分費";
                default:
                    // Any value outside the six listed items throws; UnitName and Number_calc do
                    // the same.
                    throw new Exception("ModelTemporary.Item");
            }
        }
        public static string UnitName(EtempItem item)
        {
            switch (item)
            {
                case EtempItem.モノレール仮設:
                    return "ｍ";
                case EtempItem.ロープ金網設置:
                    return "個";
                case EtempItem.現場内小運搬:
                    return "m3";
                case EtempItem.モノレール運搬:
                    return "ｔ";
                case EtempItem.土砂等運搬:
                    return "m3";
                case EtempItem.処分費:
                    return "m3";
                default:
                    throw new Exception("ModelTemporary.Item");
            }
        }
        public ModelTemporary(Counter parent)
        {
            Parent = parent;
            Clear();
        }
        public override int GetHashCode()
        {
            int hash = 99999959;
            // Folds the six overrides in index order through tuple hashing; Parent is not part of
            // the hash.
            for (int i = 0; i < 6; i++) hash = (hash, Number_i[i]).GetHashCode();
            return hash;
        }
        public ModelTemporary Clone(Counter parent)
        {
            var clo = new ModelTemporary(parent);
            // The clone takes the parent passed in, so it derives its quantities from that parent.
            for (int i = 0; i < 6; i++) clo.Number_i[i] = Number_i[i];
            return clo;
        }
        public double Number_calc(EtempItem item)
        {
            switch (item)
            {
                case EtempItem.モノレール仮設:
                    // There is no derived quantity for this item, so its price stays unknown
                    // unless Number_i holds an override.
                    return VmD.UVALUE;
                case EtempItem.ロープ金網設置:
                    return m_parent.GetNumber();
                case EtempItem.現場内小運搬:
                    return m_parent.GetVolume();
                case EtempItem.モノレール運搬:
                    {
                        var a = m_parent.GetVolume();
                        if (VmD.IsNull(a)) return VmD.UVALUE;
                        // Volume times GAMMA: e.g. 10 becomes 26 before Normalize.
                        return PmTemporary.Volume.Normalize(a * GAMMA);
                    }
                case EtempItem.土砂等運搬:
                    return m_parent.GetVolume();
                case EtempItem.処分費:
                    return m_parent.GetVolume();
                default:
                    throw new Exception("ModelTemporary.Number_calc");
            }
        }
        public double Number(EtempItem item)
        {
            var i = (int)item;
            // A set override wins over the derived value, even when the override is zero.
            if (!VmD.IsNull(Number_i[i])) return Number_i[i];
            return Number_calc(item);
        }
        public double UnitPrice(EtempItem item)
        {
            var pr = new PrRow(EprRowKind.Item);
            pr.ClassName = CLASSNAME;
            pr.TypeName = TYPENAME;
            pr.ItemName = ItemName(item);
            // Write hands the filled row to the project's UnitTable, and UnitPrice is then read
            // back from the row.
            pr.Write(Parent.Project.UnitTable);
            return pr.UnitPrice;
        }
        public double Price(EtempItem item)
        {
            var a = Number(item);
            if (VmD.IsNull(a)) return VmD.UVALUE;
            var b = UnitPrice(item);
            if (VmD.IsNull(b)) return VmD.UVALUE;
            // Unknown when either factor is null; otherwise the product is normalized by
            // PmEstimate.Price.
            return PmEstimate.Price.Normalize(a * b);
        }
        public double TotalPrice()
        {
            var sum = 0.0;
            for (int i = 0; i < 6; i++)
            {
                // Relies on EtempItem values 0 to 5 being the six items. Null prices are skipped,
                // so the total is 0 when no price is known.
                var p = Price((EtempItem)i);
                if (!VmD.IsNull(p)) sum += p;
            }
            return sum;
        }
        public void Clear()
        {
            Number_i = new double[6];
            for (int i = 0; i < 6; i++) Number_i[i] = VmD.UVALUE;
        }
        public void Save(BinaryWriter bw)
        {
            // Layout: the count 6, then the six overrides in index order; Load reads six doubles
            // after the count.
            bw.Write(6);
            for (int i = 0; i < 6; i++) bw.Write(Number_i[i]);
        }
        public void Load(BinaryReader br, int ver)
        {
            Clear();
            int n = br.ReadInt32();
            for (int i = 0; i < 6; i++) Number_i[i] = br.ReadDouble();
        }
    }
}
