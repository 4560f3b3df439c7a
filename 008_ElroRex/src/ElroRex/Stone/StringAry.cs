/*
 * Collects text as a list of completed lines plus one pending partial line. Write appends to the
 * pending line, Newline or WriteLine moves it into the list, and Flash commits it only if it is
 * non-empty. Every reader of the content calls Flash first, so text written without a final
 * newline is never lost. Save and Load store the lines in a binary stream as a count followed by
 * each string.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Symerix.Text;


namespace ElroRex
{
    public class StringAry : List<string>
    {
        public StringAry()
        {
            this.Flash();
        }

        public override int GetHashCode()
        {
            int hashCode = 951172506;
            // Flash is called here too, so computing the hash can change the list by committing a
            // pending line.
            this.Flash();
            foreach (string item in this)
            {
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(item);
            }

            return hashCode;
        }

        public object Clone()
        {
            this.Flash();

            StringAry clone = new();
            foreach (string line in this)
            {
                clone.WriteLine(line);
            }

            return clone;
        }

        /// <summary>
        /// Pending line text not yet added to the list; empty means the next Write starts a new
        /// line.
        /// </summary>
        string m_line = string.Empty;

        public bool IsLinetop
        {
            get
            {
                return (m_line.Length <= 0);
            }
        }

        public string Text
        {
            get
            {
                this.Flash();
                string ret = string.Empty;
                for (int i = 0; i < Count; i++)
                {
                    if (i != 0)
                    {
                        ret += Environment.NewLine;
                    }
                    ret += this[i];
                }
                return ret;
            }
            set
            {
                this.Clear();
                // A whitespace-only value leaves the list empty. Otherwise the value is split on
                // '\n' and trailing '\r' is stripped, so "a\r\nb" gives the two lines "a" and "b".
                if (value.Trim().Length == 0)
                {
                    return;
                }
                string[] strs = value.Split('\n');
                for (int i = 0; i < strs.Length; i++)
                {
                    WriteLine(strs[i].Trim('\r'));
                }
                this.Flash();
            }
        }

        /// <summary>
        /// Hides List.Clear so that the pending line is discarded along with the committed lines.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            m_line = string.Empty;
        }

        public void Newline()
        {
            Add(m_line);
            m_line = string.Empty;
        }

        public void Write(object msg)
        {
            // A null message is written as the text "null".
            m_line += (msg == null ? "null" : msg.ToString());
        }

        public void WriteLine(object msg)
        {
            Write(msg);
            Newline();
        }

        public void Flash()
        {
            // An empty pending line is not committed, so Flash never adds an empty line.
            if (IsLinetop == false)
            {
                Newline();
            }
        }

        /// <summary>
        /// データを保存
        /// </summary>
        /// <param name="bw"></param>
        public void Save(BinaryWriter bw)
        {
            this.Flash();

            int cnt = this.Count;
            bw.Write(cnt);
            // Cast to List<string> so that foreach uses the base list enumerator.
            foreach (string line in (List<string>)this)
            {
                bw.Write(line);
            }
        }

        /// <summary>
        /// データをロード
        /// </summary>
        /// <param name="br"></param>
        public void Load(BinaryReader br, int ver)
        {
            this.Clear();

            int cnt = br.ReadInt32();
            for (int i = 0; i < cnt; i++)
            {
                this.WriteLine(br.ReadString());
            }
        }
    }
}
