/*
 * Keeps an ordered list of wire entries, each tied to a Stone taken from the owning project's
 * stone collection. GetByStoneId works as lookup-or-create, so entries are added only as stone ids
 * are asked for. Cleaning drops entries whose stone id the given StoneIdAry does not target. Save
 * writes a count and then each entry in list order; Load reads that layout and appends to the
 * current list without clearing it first.
 */
using System.Collections.Generic;
using System.IO;

using Symerix;

namespace ElroRex.CtWireR
{
    public class OneWireAry
    {
        public Project Project { get; private set; }
        public ModelWireR Common { get; private set; }
        /// <summary>
        /// Insertion order is kept, and Save, Clone and GetHashCode all walk the list in that
        /// order.
        /// </summary>
        private List<OneWire> m_items = new List<OneWire>();

        public OneWireAry(ModelWireR prjw)
        {
            Common = prjw;
            Project = Common.Project;
            Clear();
        }

        public override int GetHashCode()
        {
            // Entries are folded in list order, so the same entries in a different order usually
            // hash differently; an empty list returns the seed unchanged.
            int hash = -1521134295;
            foreach (OneWire item in m_items)
            {
                hash = hash * -272294585 + item.GetHashCode();
            }
            return hash;
        }
        public object Clone()
        {
            // The copy shares Common and Project but gets its own list, filled with each entry's
            // Clone result.
            OneWireAry wires = new OneWireAry(Common);
            foreach (OneWire item in m_items)
            {
                wires.m_items.Add((OneWire)item.Clone());
            }
            return wires;
        }

        public int Count { get { return m_items.Count; } }

        public bool IsExist(int stoneId)
        {
            foreach (OneWire wire in m_items)
            {
                if (wire.Stone.Id == stoneId)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// This is a linear search by stone id; on a miss the stone is fetched from the project and
        /// a new wire is appended and returned.
        /// </summary>
        public OneWire GetByStoneId(int stoneId)
        {
            foreach (OneWire item in m_items)
            {
                if (item.Stone.Id == stoneId)
                {
                    return item;
                }
            }
            Stone stone = Project.Stones.GetById(stoneId);
            OneWire wire = new OneWire(Common, stone);
            m_items.Add(wire);
            return wire;
        }

        public void Clear() { m_items.Clear(); }

        public void Cleaning(StoneIdAry stoneIds)
        {
            // Count is re-read on every pass, and i-- after RemoveAt re-checks the element that
            // shifted into slot i. For example, with ids 5, 7, 9 and only 9 targeted, 5 and then 7
            // are removed at index 0 and 9 stays.
            for (int i = 0; i < Count; i++)
            {
                int id = m_items[i].Stone.Id;
                if (!stoneIds.IsTaget(id))
                {
                    m_items.RemoveAt(i);
                    i--;
                }
            }
        }

        public void Save(BinaryWriter bw)
        {
            int count = Count;
            bw.Write(count);
            for (int i = 0; i < count; i++)
            {
                m_items[i].Save(bw);
            }
        }
        public void Load(BinaryReader br, int ver)
        {
            int count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                // Each record starts with a stone id read here, followed by whatever OneWire.Load
                // consumes.
                int id = br.ReadInt32();
                Stone stone = Project.Stones.GetById(id);
                if (stone != null)
                {
                    OneWire wire = new OneWire(Common, stone);
                    wire.Load(br, ver);
                    m_items.Add(wire);
                }
                else
                {
                    // When the stone id no longer resolves, the record is still read into a
                    // throwaway wire so the reader stays aligned for the next record; the wire is
                    // not added.
                    OneWire wire = new OneWire(Common, new Stone(0));
                    wire.Load(br, ver);
                }
            }
        }
    }
}
