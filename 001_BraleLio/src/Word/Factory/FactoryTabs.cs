/*
 * Builds a Tabs element of left-aligned tab stops and keeps a plain list of their positions
 * alongside it. Each AddTabStop overload appends one TabStop per position in the order given,
 * without sorting or removing duplicates, and sets IsChanged. Create hands back the element built
 * so far and then calls Clear, so the builder starts over with a new empty Tabs. Two Create calls
 * in a row therefore give an empty element the second time.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BraleLio
{
    /// <summary>
    /// 左揃えのタブ位置を作成
    /// </summary>
    public class FactoryTabs : ICloneable
    {
        /// <summary>作成中のタブ列</summary>
        private Tabs m_tabs;
        /// <summary>値があるか</summary>
        public bool IsChanged { get; private set; }
        /// <summary>タブのサイズ</summary> 
        public List<int> TabValue { get; private set; } = new List<int>();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FactoryTabs()
        {
            Clear();
        }
        /// <summary>
        /// Replaces the element instead of emptying it, so a Tabs returned earlier by Create keeps
        /// its stops.
        /// </summary>
        public void Clear()
        {
            m_tabs = new Tabs();
            IsChanged = false;
            TabValue.Clear();
        }
        public object Clone()
        {
            FactoryTabs n = new FactoryTabs();
            // The copy gets its own Tabs from the element's Clone and its own position list, so
            // stops added to one builder do not appear in the other.
            n.m_tabs = (Tabs)m_tabs.Clone();
            n.IsChanged = IsChanged;
            foreach (int x in TabValue)
            {
                n.TabValue.Add(x);
            }
            return n;
        }
        /// <summary>
        /// 定義を確定し定義を作成し初期化します
        /// </summary>
        /// <returns>定義</returns>
        public Tabs Create()
        {
            // Captured before Clear, because Clear points m_tabs at a new element.
            Tabs anser = m_tabs;
            Clear();
            return anser;
        }
        /// <summary>
        /// 左向きのタブを追加します
        /// </summary>
        /// <param name="xlist">タブ座標</param>
        public void AddTabStop(params int[] xlist)
        {
            // An empty argument list adds nothing and leaves IsChanged as it was.
            foreach (int x in xlist)
            {
                TabStop tabStop = new TabStop
                {
                    Val = TabStopValues.Left,
                    Position = x
                };
                m_tabs.AppendChild(tabStop);
                TabValue.Add(x);
                IsChanged = true;
            }
        }
        /// <summary>
        /// 左向きのタブを追加します
        /// </summary>
        /// <param name="xlist">タブ座標</param>
        public void AddTabStop(List<int> xlist)
        {
            // Behaves the same as the params overload; a null list throws when the loop enumerates
            // it.
            foreach (int x in xlist)
            {
                TabStop tabStop = new TabStop
                {
                    Val = TabStopValues.Left,
                    Position = x
                };
                m_tabs.AppendChild(tabStop);
                TabValue.Add(x);
                IsChanged = true;
            }
        }
    }
}
