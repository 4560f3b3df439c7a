/*
 * Keeps one ModelRock per stone, created on demand by GetRockByStoneId and pruned by Cleaning
 * against a set of target stone ids. Save writes a count followed by each rock's record. Load
 * reads the stone id at the head of each record to find its stone, so a record whose stone no
 * longer exists is still read through and dropped, keeping the stream aligned for the next record.
 */
using System.IO;
using System.Collections.Generic;

namespace ElroRex.CtWireA
{
    public class ModelRockAry
    {
        public ModelWireA Common { get; private set; }

        private List<ModelRock> m_rocks { get; set; } = new List<ModelRock>();

        public ModelRockAry(ModelWireA common)
        {
            Common = common;
        }

        /// <summary>
        /// Order-dependent fold over the rocks, so reordering the list changes the hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = -1521134295;
            foreach (ModelRock v in m_rocks)
            {
                hash = (hash, v).GetHashCode();
            }
            return hash;
        }

        /// <summary>
        /// Deep copy: each rock is cloned and bound to the new common.
        /// </summary>
        public object Clone(ModelWireA common)
        {
            ModelRockAry clon = new ModelRockAry(common);
            foreach (ModelRock v in m_rocks)
            {
                clon.m_rocks.Add((ModelRock)v.Clone(common));
            }
            return clon;
        }

        public ModelRock this[int index]
        {
            get
            {
                return m_rocks[index];
            }
        }

        public int Count
        {
            get { return m_rocks.Count; }
        }

        public bool IsExist(int stoneId)
        {
            foreach (ModelRock r in m_rocks)
            {
                if (r.Stone.Id == stoneId) return true;
            }
            return false;
        }

        public void Clear()
        {
            m_rocks.Clear();
        }

        /// <summary>
        /// Removes each rock whose stone is not a target. Stepping i back after RemoveAt re-checks
        /// the element that shifted into slot i, and Count is re-read on each pass.
        /// </summary>
        public void Cleaning(StoneIdAry stoneIds)
        {
            for (int i = 0; i < Count; i++)
            {
                int id = m_rocks[i].Stone.Id;
                if (!stoneIds.IsTaget(id))
                {
                    m_rocks.RemoveAt(i);
                    i--;
                }
            }
        }

        public ModelRock GetRockByStoneId(int stoneId)
        {
            // A negative id returns null. Otherwise an existing rock is returned, or a new one is
            // created, given Common's load types for 横岩盤 and 横土中 in anchor slots 2 and 3, and
            // appended.
            if (stoneId < 0) return null;
            foreach (ModelRock r in m_rocks)
            {
                if (r.Stone.Id == stoneId) return r;
            }
            Stone stn = Common.Project.Stones.GetById(stoneId);
            ModelRock rock = new ModelRock(Common, stn);

            rock.Anchor.LoadType[2] = Common.GetLoadType(EanchorAreaDetail.横岩盤);
            rock.Anchor.LoadType[3] = Common.GetLoadType(EanchorAreaDetail.横土中);

            m_rocks.Add(rock);

            return m_rocks[m_rocks.Count - 1];
        }

        public void Save(BinaryWriter bw)
        {
            bw.Write(Count);
            foreach (ModelRock v in m_rocks)
            {
                v.Save(bw);
            }
        }

        public void Load(BinaryReader br, int ver)
        {
            Clear();
            int num = br.ReadInt32();
            for (int i = 0; i < num; i++)
            {
                // This id is the first field written by ModelRope.Save at the start of each
                // ModelRock record.
                int id = br.ReadInt32();
                Stone stn = Common.Project.Stones.GetById(id);
                if (stn != null)
                {
                    ModelRock rp = new ModelRock(Common, stn);
                    rp.Load(br, ver);
                    m_rocks.Add(rp);
                }
                else
                {
                    // For an unknown stone, a throwaway rock built on new Stone(0) still reads the
                    // record so the reader moves past it; the rock is not added.
                    ModelRock dm = new ModelRock(Common, new Stone(0));
                    dm.Load(br, ver);
                }
            }
        }
    }
}
