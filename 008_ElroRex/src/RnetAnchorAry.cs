/*
 * Keeps the anchor catalog as a list with unique names. Construction fills it with twelve default
 * anchors, and lookups go by exact name. CalcRnet.RnetAnchors is one shared instance, and its name
 * arrays must match the Name values set here.
 */
using System;
using System.Collections.Generic;

namespace ElroRex.DalviVex.Rnet
{
    public class RnetAnchorAry : List<RnetAnchor> , ICloneable
    {
        #region コンストラクタ
        public RnetAnchorAry() : base() {
            SetDefault();
        }

        #region 基本メソッド
        public override int GetHashCode()
        {
            int hash = -542545746;
            // The fold is order-dependent and starts from a fixed seed, so the same anchors in
            // another order hash differently.
            foreach (RnetAnchor ac in this) hash = (hash, ac).GetHashCode();
            return hash;
        }
        public object Clone()
        {
            // The new list runs SetDefault in its constructor before the copies are added through
            // the name-checked Add.
            RnetAnchorAry clone = new RnetAnchorAry();
            foreach (RnetAnchor ac in this) clone.Add((RnetAnchor)ac.Clone());
            return clone;
        }
        #endregion
        #endregion

        #region メソッド
        public bool IsRegistered(string name)
        {
            foreach (RnetAnchor ac in this) if (ac.Name == name) return true;
            return false;
        }
        public RnetAnchor GetAtName(string name)
        {
            // Returns the first entry with that name as a shared reference, so editing it changes
            // the catalog; returns null when none matches.
            foreach (RnetAnchor ac in this) if (ac.Name == name) return ac;
            return null;
        }
        public int NameToIndex(string name)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Name == name) return i;
            return -1;
        }
        /// <summary>
        /// Ignores a name already present without error. It hides rather than overrides List.Add,
        /// so calls through a List&lt;RnetAnchor&gt; reference skip this check.
        /// </summary>
        public new void Add(RnetAnchor ac)
        {
            if (IsRegistered(ac.Name)) return;
            base.Add(ac);
        }
        public void SetDefault()
        {
            // Clear empties the list first, so calling SetDefault again drops any added or edited
            // entries.
            Clear();
            // Rock anchors set every input. The D25 entries leave Ta1 as MinusVallue, and the rock
            // check reads their computed TA1 instead.
            Add(new RnetAnchor()
            {
                Name = "D22(M20)×1000"
                ,
                A = 245.0,
                Ta1 = 35.0,
                σa = 180.0,
                l = 69.8,
                Length = 1000.0
            });
            Add(new RnetAnchor()
            {
                Name = "D22(M20)×1000TF"
                ,
                A = 245.0,
                Ta1 = 35.0,
                σa = 180.0,
                l = 69.8,
                Length = 1000.0
            });
            Add(new RnetAnchor()
            {
                Name = "D25(M24)×1000"
                ,
                A = 353.0,
                Ta1 = Symerix.VmD.MinusVallue,
                σa = 180.0,
                l = 79.8,
                Length = 1000.0
            });
            Add(new RnetAnchor()
            {
                Name = "D25(M24)×1000TF"
                ,
                A = 353.0,
                Ta1 = Symerix.VmD.MinusVallue,
                σa = 180.0,
                l = 79.8,
                Length = 1000.0
            });
            // Cover-soil and soil anchors set only Name and Ta1 (25 for 12R, 35 for 14R); the
            // other inputs keep Clear's Initial values.
            Add(new RnetAnchor()
            {
                Name = "土被り部特殊アンカー12R",
                Ta1 = 25.0
            });
            Add(new RnetAnchor()
            {
                Name = "土被り部特殊アンカー12RTF",
                Ta1 = 25.0
            });
            Add(new RnetAnchor()
            {
                Name = "土被り部特殊アンカー14R",
                Ta1 = 35.0
            });
            Add(new RnetAnchor()
            {
                Name = "土被り部特殊アンカー14RTF",
                Ta1 = 35.0
            });
            Add(new RnetAnchor()
            {
                Name = "土砂部特殊アンカー12R",
                Ta1 = 25.0
            });
            Add(new RnetAnchor()
            {
                Name = "土砂部特殊アンカー12RTF",
                Ta1 = 25.0
            });
            Add(new RnetAnchor()
            {
                Name = "土砂部特殊アンカー14R",
                Ta1 = 35.0
            });
            Add(new RnetAnchor()
            {
                Name = "土砂部特殊アンカー14RTF",
                Ta1 = 35.0
            });
        }

    }
    #endregion
}
