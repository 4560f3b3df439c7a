/*
 * Describes wire rope catalogue entries and a name-keyed collection of them. Wirerope keeps a name
 * plus four doubles, each passed through a PmWirerope descriptor's Normalize on assignment.
 * WireropeAry is a List<Wirerope> that also carries Ep10_5, refuses duplicate names in its own
 * Add, and answers per-name lookups with VmD.UVALUE for unknown names. Both types reset through
 * Clear and deep-copy through Clone. Save and ExportBin write the same byte layout, which Load and
 * ImportBin read back.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ElroRex.Parts
{
    public class Wirerope : ICloneable
    {
        double m_CrossArea;
        double m_YieldTension;
        double m_BreakingLoad;        
        double m_UnitWeight;
        public string Name { get; set; }
        public double CrossArea
        {
            get { return m_CrossArea; }
            set { m_CrossArea = PmWirerope.CrossArea.Normalize(value); }
        }
        public double YieldTension
        {
            get { return m_YieldTension; }
            set { m_YieldTension = PmWirerope.YieldTension.Normalize(value); }
        }
        public double BreakingLoad
        {
            get { return m_BreakingLoad; }
            set { m_BreakingLoad = PmWirerope.BreakingLoad.Normalize(value); }
        }
        public double UnitWeight
        {
            get { return m_UnitWeight; }
            set { m_UnitWeight = PmWirerope.UnitWeight.Normalize(value); }
        }
        public Wirerope()
        {
            Clear();
        }
        /// <summary>
        /// Resets every field to its PmWirerope Initial value; the constructor and both readers
        /// rely on this so that each object starts from defaults.
        /// </summary>
        public void Clear()
        {
            Name = PmWirerope.Name.Initial;
            CrossArea = PmWirerope.CrossArea.Initial;
            YieldTension = PmWirerope.YieldTension.Initial;
            BreakingLoad = PmWirerope.BreakingLoad.Initial;
            UnitWeight = PmWirerope.UnitWeight.Initial;
        }
        public override int GetHashCode()
        {
            // The unchecked is needed because the leading product of two constants is evaluated at
            // compile time, where an overflowing constant expression is an error. The fold is
            // order-sensitive, so swapping two field values gives a different hash.
            return
              (
              ((((unchecked(-272294585 * -1521134295) + Name.GetHashCode()) * -1521134295 +
                CrossArea.GetHashCode()) * -1521134295 +
                YieldTension.GetHashCode()) * -1521134295 +
                BreakingLoad.GetHashCode()) * -1521134295 +
                UnitWeight.GetHashCode());
        }
        public object Clone()
        {
            // A shallow copy is enough here because every field is a double or a string.
            return MemberwiseClone();
        }
        public void Save(BinaryWriter bw)
        {
            // Layout: Name as a length-prefixed BinaryWriter string, then CrossArea, YieldTension,
            // BreakingLoad and UnitWeight as doubles; the readers must use exactly this order.
            bw.Write(Name);
            bw.Write(CrossArea);
            bw.Write(YieldTension);
            bw.Write(BreakingLoad);
            bw.Write(UnitWeight);
        }
        public void Load(BinaryReader br, int ver)
        {
            Clear();
            // Values go through the property setters, so what is read is normalized again as it is
            // stored.
            Name = br.ReadString();
            CrossArea = br.ReadDouble();
            YieldTension = br.ReadDouble();
            BreakingLoad = br.ReadDouble();
            UnitWeight = br.ReadDouble();
        }
        public void ExportBin(BinaryWriter bw)
        {
            // Writes the same layout as Save, so ImportBin and Load can each read the other's
            // output.
            bw.Write(Name);
            bw.Write(CrossArea);
            bw.Write(YieldTension);
            bw.Write(BreakingLoad);
            bw.Write(UnitWeight);
        }
        public void ImportBin(BinaryReader br, int excver)
        {
            Clear();
            Name = br.ReadString();
            CrossArea = br.ReadDouble();
            YieldTension = br.ReadDouble();
            BreakingLoad = br.ReadDouble();
            UnitWeight = br.ReadDouble();
        }
    }
    public class WireropeAry : List<Wirerope>, ICloneable
    {
        double m_Ep10_5;

        public double Ep10_5 { get { return m_Ep10_5; } set { m_Ep10_5 = PmWirerope.Ep10_5.Normalize(value); } }
        
        public WireropeAry() : base()
        {
            Clear();
        }
        public void Clear()
        {
            // Resets Ep10_5 and then empties the list. Because this method hides List.Clear
            // without overriding it, a call through a List<Wirerope> reference only empties the
            // list.
            Ep10_5 = PmWirerope.Ep10_5.Initial;
            base.Clear();
        }
        public override int GetHashCode()
        {
            int wc = -542545746;
            // Folds each element's overridden GetHashCode in list order and then Ep10_5, so the
            // same ropes in a different order hash differently.
            foreach (Wirerope wirerope in this) wc = wc * -1521134295 + EqualityComparer<Wirerope>.Default.GetHashCode(wirerope);
            wc = wc * -1521134295 + m_Ep10_5.GetHashCode();
            return wc;
        }
        public object Clone()
        {
            // Builds a fresh list, copies Ep10_5 and adds a Clone of each rope, so the copy shares
            // no Wirerope objects with the original.
            WireropeAry clo = new WireropeAry();
            clo.Ep10_5 = Ep10_5;
            foreach (Wirerope wirerope in this) clo.Add((Wirerope)wirerope.Clone());
            return clo;
        }
        public bool IsRegistered(string name)
        {
            // string == is an ordinal, case-sensitive comparison.
            foreach (Wirerope wirerope in this) if (wirerope.Name == name) return true;
            return false;
        }
        public Wirerope GetAtName(string name)
        {
            // Returns the first rope with that name, which under the unique-name Add is the only
            // one; returns null when the name is absent.
            foreach (Wirerope wirerope in this) if (wirerope.Name == name) return wirerope;
            return null;
        }
        public int NameToIndex(string name)
        {
            //同名のIndex番号を返し、見つからないときは-1を返す
            for (int i = 0; i < this.Count; i++) if (this[i].Name == name) return i;
            return -1;
        }
        public double CrossArea(string name)
        {
            Wirerope wire = GetAtName(name);
            // Every per-name getter returns VmD.UVALUE for an unknown name, so callers test the
            // result with VmD.IsNull.
            if (wire == null) return Symerix.VmD.UVALUE;
            return wire.CrossArea;
        }
        public double YieldTension(string name)
        {
            Wirerope wire = GetAtName(name);
            if (wire == null) return Symerix.VmD.UVALUE;
            return wire.YieldTension;
        }
        public double BreakingLoad(string name)
        {
            Wirerope wire = GetAtName(name);
            if (wire == null) return Symerix.VmD.UVALUE;
            return wire.BreakingLoad;
        }
        public double UnitWeight(string name)
        {
            Wirerope wire = GetAtName(name);
            if (wire == null) return Symerix.VmD.UVALUE;
            return wire.UnitWeight;
        }
        public new void Add(Wirerope wire) //Listのメンバー関数をNewでHidingしたバージョン
        {
            // A rope whose name is already present is dropped without error. The check runs only
            // for calls through a WireropeAry reference, so AddRange, Insert or a call through
            // List<Wirerope> skip it. A null wire throws on wire.Name.
            if (IsRegistered(wire.Name)) return;  //注意：同じ名前は登録できない。
            base.Add(wire);
        }
        public void SetDefault()
        {
            // Clear empties the list and resets Ep10_5, so the four catalogue ropes replace the
            // list contents rather than extend them.
            Clear();
            Add(new Wirerope { Name = $"3×7 G/O 12φ", CrossArea = 59.0, YieldTension = 51.5, BreakingLoad = 68.6, UnitWeight = 0.005 });
            Add(new Wirerope { Name = $"3×7 G/O 14φ", CrossArea = 78.0, YieldTension = 73.6, BreakingLoad = 98.1, UnitWeight = 0.007 });
            Add(new Wirerope { Name = $"3×7 G/O 16φ", CrossArea = 101.0, YieldTension = 88.5, BreakingLoad = 118, UnitWeight = 0.009 });
            Add(new Wirerope { Name = $"3×7 G/O 18φ", CrossArea = 129.0, YieldTension = 118, BreakingLoad = 157, UnitWeight = 0.011 });
        }
        public void Save(BinaryWriter bw)
        {
            // Layout: the element count, each rope in Wirerope.Save order, then Ep10_5 last.
            bw.Write(Count);
            foreach (Wirerope wirerope in this)
                wirerope.Save(bw);
            bw.Write(Ep10_5);
        }
        public void Load(BinaryReader br, int ver)
        {
            Clear();
            int n = br.ReadInt32();
            for (int i = 0; i < n; i++)
            {
                Wirerope wirerope = new Wirerope();
                wirerope.Load(br, ver);
                // Goes through the name-checking Add, so a duplicate name in the stream is still
                // read in full but not kept, and Count can end up lower than n.
                Add(wirerope);
            }
            // Read after the list, matching its trailing position in Save.
            Ep10_5 = br.ReadDouble();
        }
        public void ExportBin(BinaryWriter bw)
        {
            bw.Write(Count);
            foreach (Wirerope wirerope in this)
                wirerope.ExportBin(bw);
            bw.Write(Ep10_5);
        }
        public void ImportBin(BinaryReader br, int excver)
        {
            Clear();
            int n = br.ReadInt32();
            for (int i = 0; i < n; i++)
            {
                Wirerope wirerope = new Wirerope();
                wirerope.ImportBin(br, excver);
                Add(wirerope);
            }
            Ep10_5 = br.ReadDouble();
        }
    }
}
