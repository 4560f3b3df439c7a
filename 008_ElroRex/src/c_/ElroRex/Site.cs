/*
 * Holds three titles, a person and a StringAry memo for a site. Clear empties every field, Clone
 * copies them, and binary Save and Load must use the same field order.
 */
using Symerix;
using System;
using System.IO;

namespace ElroRex
{
    public class Site : ICloneable
    {
        public string Title1 { get; set; }
        public string Title2 { get; set; }
        public string Title3 { get; set; }
        public string Person { get; set; }
        /// <summary>
        /// Initialized before the constructor body runs, so the Clear call there finds a Memo to
        /// empty.
        /// </summary>
        public StringAry Memo { get; set; } = new StringAry();

        public Site()
        {
            Clear();
        }

        public void Clear()
        {
            Title1 = string.Empty;
            Title2 = string.Empty;
            Title3 = string.Empty;
            Person = string.Empty;
            Memo.Clear();
        }

        public override int GetHashCode()
        {
            int hash = 951172506;
            hash = (hash, Title1).GetHashCode();
            hash = (hash, Title2).GetHashCode();
            hash = (hash, Title3).GetHashCode();
            hash = (hash, Person).GetHashCode();
            return (hash, Memo).GetHashCode();
        }

        public object Clone()
        {
            // String.Clone returns the same immutable instance, so only Memo gets a separate copy,
            // through StringAry.Clone.
            return new Site
            {
                Title1 = (string)Title1.Clone(),
                Title2 = (string)Title2.Clone(),
                Title3 = (string)Title3.Clone(),
                Person = (string)Person.Clone(),
                Memo = (StringAry)Memo.Clone(),
            };
        }

        /// <summary>
        /// バイナリ書き込み
        /// </summary>
        public void Save(BinaryWriter bw)
        {
            //Ver1
            bw.Write(Title1);
            // Load reads these back in this same order, so the write order here and the read order
            // there must change together.
            bw.Write(Title2);
            bw.Write(Title3);
            bw.Write(Person);
            Memo.Save(bw);
        }

        /// <summary>
        /// バイナリ読  込み
        /// </summary>
        public void Load(BinaryReader br, int ver)
        {
            // Clear runs first so nothing from a prior record survives; ver is passed on only to
            // Memo.Load.
            Clear();

            //Ver1
            Title1 = br.ReadString();
            Title2 = br.ReadString();
            Title3 = br.ReadString();
            Person = br.ReadString();
            Memo.Load(br, ver);
        }


    }
}
