/*
 * Keeps ordered lists of distinct strings. Enum only gathers unique labels, while EnumText also
 * hands out each label's position, so a column can store small integers instead of text. Regist
 * returns an existing label's index or appends a new one, and Label turns an index back into text.
 * Every lookup is a linear scan using ordinal string equality.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Statistics
{
    public class Enum
    {
        public Enum()
        {

        }
        public bool IsExist(string label)
        {
            foreach(var l in m_label)
            {
                if(l ==label)
                {
                    return true;
                }
            }
            return false;
        }
        public void Clear()
        {
            m_label.Clear();
        }
        public void AddData(string label)
        {
            if(IsExist(label))
            {
                return;
            }
            m_label.Add(label);
        }
        private List<string> m_label = new List<string>();
    }
    public class EnumText : ICloneable
    {
        /// <summary>
        /// Unlike Regist, an unknown label is not added; the lookup throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int this[string label]
        {
            get
            {
                int index = searchText(label);
                if(index < 0)
                {
                    throw new IndexOutOfRangeException();
                }
                return index;
            }
        }

        public int Count
        {
            get
            {
                return m_label.Count;
            }
        }
        /// <summary>
        /// Labels are copied in the same order, so indices handed out before the copy stay valid in
        /// it.
        /// </summary>
        public object Clone()
        {
            EnumText cln = new EnumText();
            foreach(string texxt in m_label)
            {
                cln.m_label.Add((string)(texxt.Clone()));
            }
            return cln;
        }
        public string Label(int index)
        {
            return m_label[index];
        }
        public void Clear()
        {
            m_label.Clear();
        }
        /// <summary>
        /// With labels ["a", "b"], Regist("b") returns 1, while Regist("c") appends and returns 2.
        /// </summary>
        public int Regist(string label)
        {
            int index = searchText(label);
            if(index >= 0)
            {
                return index;
            }
            m_label.Add(label);
            return m_label.Count-1;
        }
        private int searchText(string label)
        {
            for(int t=0; t<m_label.Count; t++)
            {
                if(m_label[t] == label)
                {
                    return t;
                }
            }
            return -1;
        }
        private List<string> m_label = new List<string>();
    }
}
