/*
 * Keeps the grip catalog as a name-unique list, filled by SetDefault with four grips when
 * constructed. CalcRnet.RnetGripes is the shared instance its GripName lookups search.
 */
using System;
using System.Collections.Generic;

namespace ElroRex.DalviVex.Rnet
{
    public class RnetGripAry : List<RnetGrip>, ICloneable
    {
        #region コンストラクタ
        public RnetGripAry() : base() {
            SetDefault();
        }

        #region 基本メソッド
        public override int GetHashCode()
        {
            int hash = -542545746;
            foreach (RnetGrip grip in this) hash = (hash, grip).GetHashCode();
            return hash;
        }
        public object Clone()
        {
            RnetGripAry clone = new RnetGripAry();
            foreach (RnetGrip grip in this) clone.Add((RnetGrip)grip.Clone());
            return clone;
        }
        #endregion
        #endregion

        #region メソッド
        public bool IsRegistered(string name)
        {
            foreach (RnetGrip grip in this) if (grip.Name == name) return true;
            return false;
        }
        public RnetGrip GetAtName(string name)
        {
            // Does a linear search for the first exact name match; a null result makes CalcRnet
            // report Impossible or None.
            foreach (RnetGrip grip in this) if (grip.Name == name) return grip;
            return null;
        }
        public int NameToIndex(string name)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Name == name) return i;
            return -1;
        }
        /// <summary>
        /// Drops duplicate names without error. Calls through a List&lt;RnetGrip&gt; reference
        /// bypass this hiding Add.
        /// </summary>
        public new void Add(RnetGrip grip)
        {
            if (IsRegistered(grip.Name)) return;
            base.Add(grip);
        }
        public void SetDefault()
        {
            // Clear empties the list first. Gp is 24 for the 50×95 grips and 34 for the 70×102
            // grips, matching CalcRnet.GripNames' 12 and 14 groups.
            Clear();
            Add(new RnetGrip()
            {
                Name = "50×95"
            ,   Gp = 24.0
            });
            Add(new RnetGrip()
            {
                Name = "50×95TF"
            ,
                Gp = 24.0
            });
            Add(new RnetGrip()
            {
                Name = "70×102"
            ,
                Gp = 34.0
            });
            Add(new RnetGrip()
            {
                Name = "70×102TF"
            ,
                Gp = 34.0
            });
        }

    }
    #endregion
}
