/*
 * Holds a list of ropes identified by name, which starts with six standard ropes and skips any
 * rope whose name is already present. Lookups scan the list in order and match the first equal
 * name, while Clone builds a fresh list of copied ropes.
 */
using System;
using System.Collections.Generic;

namespace ElroRex.DalviVex.Rnet
{
    /// <summary> フューセッカナスロープの集合 </summary>
    public class RnetRopeAry : List<RnetRope>, ICloneable
    {
        #region - Constructor -
        /// <summary> Constructor </summary>
        public RnetRopeAry()
        {
            // Every new instance therefore starts with the six standard ropes rather than empty.
            SetDefault();
        }
        #endregion

        #region - Public Methods -
        /// <summary> 登録済みか </summary>
        public bool IsRegistered(string name)
        {
            foreach (var rope in this)
                if (rope.Name == name)
                    return true;

            return false;
        }

        /// <summary> 名前で指定した1ロープを取得する (見つからない場合はNULLを返す)  </summary>
        public RnetRope GetAtName(string name)
        {
            foreach (var rope in this)
                if (rope.Name == name)
                    return rope;

            return null;
        }

        /// <summary> ハッシュ値取得 </summary>
        public override int GetHashCode()
        {
            int result = - 542545746; // Random number

            // Each rope is folded into the running value through a tuple hash, so the same ropes
            // in a different order give a different result; an empty list returns the seed
            // unchanged.
            foreach (var rope in this)
                result = (result, rope).GetHashCode();

            return result;
        }

        /// <summary> ディープコピー </summary>
        public object Clone()
        {
            var result = new RnetRopeAry();
            // The constructor has already loaded the defaults, so without this Clear the copied
            // ropes with default names would be rejected as duplicates and the clone would keep
            // the fresh default objects.
            result.Clear();
            foreach (var rope in this)
                result.Add((RnetRope)rope.Clone());
            return result;
        }

        /// <summary> ロープ名→配列番号変換 </summary>
        public int NameToIndex(string name)
        {
            for (int n = 0; n < Count; n++)
                if (this[n].Name == name)
                    return n;

            // Callers must check for -1 before indexing.
            return -1; // Not found
        }

        /// <summary> ロープ追加 (同名のロープが登録済みの場合は追加しない) </summary>
        public new void Add(RnetRope rope)
        {
            // 重複チェック
            if (IsRegistered(rope.Name))
                return;

            // Because this Add hides rather than overrides List.Add, the duplicate check runs only
            // when called through an RnetRopeAry reference.
            base.Add(rope);
        }

        /// <summary> 標準ロープを登録する </summary>
        public void SetDefault()
        {
            // Any ropes added earlier are discarded, so calling this resets the list.
            Clear();
            // All six names differ, so each one passes the duplicate check in Add.
            Add(new RnetRope()
            {
                Name = "3×7 G/O 12φ",
                TR = 70             // kN
            });
            Add(new RnetRope()
            {
                Name = "3×7 ZA/O 12φ",
                TR = 70             // kN
            });
            Add(new RnetRope()
            {
                Name = "TF3×7 G/O 12φ",
                TR = 70             // kN
            });
            Add(new RnetRope()
            {
                Name = "3×7 G/O 14φ",
                TR = 100             // kN
            });
            Add(new RnetRope()
            {
                Name = "3×7 ZA/O 14φ",
                TR = 100             // kN
            });
            Add(new RnetRope()
            {
                Name = "TF3×7 G/O 14φ",
                TR = 100             // kN
            });
        }
        #endregion
    }
}
