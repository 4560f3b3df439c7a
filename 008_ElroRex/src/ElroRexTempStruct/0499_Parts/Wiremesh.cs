/*
 * Describes wire mesh catalogue entries and a name-keyed collection of them, in the same shape as
 * the wire rope types but with three doubles per entry and no collection-level value. Wiremesh
 * normalizes CrossNumber, Tension and UnitWeight through PmWiremesh on assignment. WiremeshAry
 * refuses duplicate names in its own Add, returns VmD.UVALUE for unknown names, and offers two
 * default sets that each replace the list contents. Save and ExportBin write one layout, which
 * Load and ImportBin read back.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ElroRex.Parts
{
    public class Wiremesh : ICloneable
    {
        double m_CrossNumber;
        double m_Tension;
        double m_UnitWeight;
        public string Name { get; set; }
        public double CrossNumber
        {
            get { return m_CrossNumber; }
            set { m_CrossNumber = PmWiremesh.CrossNumber.Normalize(value); }
        }
        public double Tension
        {
            get { return m_Tension; }
            set { m_Tension = PmWiremesh.Tension.Normalize(value); }
        }
        public double UnitWeight
        {
            get { return m_UnitWeight; }
            set { m_UnitWeight = PmWiremesh.UnitWeight.Normalize(value); }
        }
        public Wiremesh()
        {
            Clear();
        }
        /// <summary>
        /// Resets the name and the three values to their PmWiremesh Initial values; the constructor
        /// and both readers start from this state.
        /// </summary>
        public void Clear()
        {
            Name = PmWiremesh.Name.Initial;
            CrossNumber = PmWiremesh.CrossNumber.Initial;
            Tension = PmWiremesh.Tension.Initial;
            UnitWeight = PmWiremesh.UnitWeight.Initial;
        }
        public override int GetHashCode()
        {
            // Only the leading constant product needs unchecked, since it alone is evaluated at
            // compile time. The fold is order-sensitive.
            return
              (((unchecked(-272294585 * -1521134295) + Name.GetHashCode()) * -1521134295 +
                CrossNumber.GetHashCode()) * -1521134295 +
                Tension.GetHashCode()) * -1521134295 +
                UnitWeight.GetHashCode();
        }
        public object Clone()
        {
            // A shallow copy is enough because every field is a double or a string.
            return MemberwiseClone();
        }
        public void Save(BinaryWriter bw)
        {
            // Layout: Name as a string, then CrossNumber, Tension and UnitWeight as doubles; Load
            // and ImportBin read them in this order.
            bw.Write(Name);
            bw.Write(CrossNumber);
            bw.Write(Tension);
            bw.Write(UnitWeight);
        }
        public void Load(BinaryReader br, int _1)
        {
            Clear();
            // Values go through the property setters, so they are normalized again as they are
            // stored.
            Name = br.ReadString();
            CrossNumber = br.ReadDouble();
            Tension = br.ReadDouble();
            UnitWeight = br.ReadDouble();
        }
        public void ExportBin(BinaryWriter bw)
        {
            bw.Write(Name);
            bw.Write(CrossNumber);
            bw.Write(Tension);
            bw.Write(UnitWeight);
        }
        public void ImportBin(BinaryReader br, int excver)
        {
            Clear();
            Name = br.ReadString();
            CrossNumber = br.ReadDouble();
            Tension = br.ReadDouble();
            UnitWeight = br.ReadDouble();
        }
    }
    public class WiremeshAry : List<Wiremesh>, ICloneable
    {
        /// <summary>
        /// Unlike WireropeAry, nothing is reset here; the new list is simply empty.
        /// </summary>
        public WiremeshAry() : base()
        {

        }
        public override int GetHashCode()
        {
            int wc = -542545746;
            // Combines each element's hash in list order; a null element would throw here.
            foreach (Wiremesh wiremesh in this) wc = wc * -1521134295 + wiremesh.GetHashCode();
            return wc;
        }
        public object Clone()
        {
            WiremeshAry clo = new WiremeshAry();
            // Adds a clone of each entry, so the copy shares no Wiremesh objects with the
            // original.
            foreach (Wiremesh wiremesh in this) clo.Add((Wiremesh)wiremesh.Clone());
            return clo;
        }
        public bool IsRegistered(string name)
        {
            // Ordinal, case-sensitive match on Name through string ==.
            foreach (Wiremesh wiremesh in this) if (wiremesh.Name == name) return true;
            return false;
        }
        public Wiremesh GetAtName(string name)
        {
            foreach (Wiremesh wiremesh in this) if (wiremesh.Name == name) return wiremesh;
            return null;
        }
        public int NameToIndex(string name)
        {
            //同名のIndex番号を返し、見つからないときは-1を返す
            for (int i = 0; i < this.Count; i++) if (this[i].Name == name) return i;
            return -1;
        }
        public double CrossNumber(string name)
        {
            // Each per-name getter returns VmD.UVALUE when the name is not registered.
            Wiremesh wire = GetAtName(name);
            if (wire == null) return Symerix.VmD.UVALUE;
            return wire.CrossNumber;
        }
        public double Tension(string name)
        {
            Wiremesh wire = GetAtName(name);
            if (wire == null) return Symerix.VmD.UVALUE;
            return wire.Tension;
        }
        public double UnitWeight(string name)
        {
            Wiremesh wire = GetAtName(name);
            if (wire == null) return Symerix.VmD.UVALUE;
            return wire.UnitWeight;
        }
        public new void Add(Wiremesh wire) //Listのメンバー関数をNewでHidingしたバージョン
        {
            // A duplicate name is dropped silently. The check runs only through a WiremeshAry
            // reference, so calls through List<Wiremesh>, AddRange and Insert skip it. A null wire
            // throws on wire.Name.
            if (IsRegistered(wire.Name)) return;  //注意：同じ名前は登録できない。
            base.Add(wire);
        }
        public void SetDefaultCover()
        {
            // List.Clear removes the existing entries, so this set replaces whatever was there.
            Clear();
            Add(new Wiremesh { Name = $"線径2.6mm", CrossNumber = 14.8, Tension = 11.2, UnitWeight = 0.017 });
            Add(new Wiremesh { Name = $"線径3.2mm", CrossNumber = 14.8, Tension = 17.0, UnitWeight = 0.026 });
            Add(new Wiremesh { Name = $"線径4.0mm", CrossNumber = 14.8, Tension = 26.5, UnitWeight = 0.040 });
            Add(new Wiremesh { Name = $"線径5.0mm", CrossNumber = 14.8, Tension = 41.4, UnitWeight = 0.063 });
        }
        public void SetDefaultPocket()
        {
            Clear();
            // Uses the same names as SetDefaultCover with different UnitWeight figures; since both
            // methods clear first, the list holds one set or the other, never both.
            Add(new Wiremesh { Name = $"線径3.2mm", CrossNumber = 14.8, Tension = 17.0, UnitWeight = 0.04 });
            Add(new Wiremesh { Name = $"線径4.0mm", CrossNumber = 14.8, Tension = 26.5, UnitWeight = 0.05 });
            Add(new Wiremesh { Name = $"線径5.0mm", CrossNumber = 14.8, Tension = 41.4, UnitWeight = 0.08 });
        }
        public void Save(BinaryWriter bw)
        {
            // Layout: the count, then each entry in Wiremesh.Save order, with no trailing value as
            // in WireropeAry.
            bw.Write(Count);
            foreach (Wiremesh wiremesh in this)
                wiremesh.Save(bw);
        }
        public void Load(BinaryReader br, int ver)
        {
            Clear();
            int n = br.ReadInt32();
            for (int i = 0; i < n; i++)
            {
                Wiremesh wiremesh = new Wiremesh();
                wiremesh.Load(br, ver);
                // Goes through the name-checking Add, so a repeated name in the stream is consumed
                // but not kept.
                Add(wiremesh);
            }
        }
        public void ExportBin(BinaryWriter bw)
        {
            bw.Write(Count);
            foreach (Wiremesh wiremesh in this)
                wiremesh.ExportBin(bw);
        }
        public void ImportBin(BinaryReader br, int excver)
        {
            Clear();
            int n = br.ReadInt32();
            for (int i = 0; i < n; i++)
            {
                Wiremesh wiremesh = new Wiremesh();
                wiremesh.ImportBin(br, excver);
                Add(wiremesh);
            }
        }
    }
}
