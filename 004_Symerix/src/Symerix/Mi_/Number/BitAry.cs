/*
 * Wraps one 32-bit unsigned value as an array of flags indexed 0 to 31, and every single-bit read
 * and write is passed to the Binary helpers. The value lives in m_table, which subclasses can
 * reach directly. Value exposes it read-only, and the uint constructor loads it unchanged.
 */
namespace Symerix.Number
{
/// <summary>
/// 32bitのビット列を使いやすくしたコンテナクラス
/// </summary>
public class BitAry
{
    protected uint m_table;

    /// <summary>
    /// Clear sets every bit to 0, so a default instance reads false at every index.
    /// </summary>
    public BitAry() { Clear(); }
    public BitAry(uint value) { m_table = value; }

    /// <summary>指定した番号のビットが１かどうかを返す</summary>
    public bool     this[int bitno]
    {
        // The getter gives the same test as IsOn. The setter writes through BitSet, so b[3] = true
        // has the same effect as On(3).
        get { return Binary.BitTest(bitno, m_table); }
        set { m_table = Binary.BitSet(bitno, m_table, value); }
    }

    /// <summary>ビットテーブルの値を返す</summary>
    public uint Value { get { return m_table; } }

    /// <summary>指定した番号のビットが１かどうかを返す</summary>
    public bool IsOn(int index)             {return Binary.BitTest(index, m_table);}

    /// <summary>指定した番号のビットが０かどうかを返す</summary>
    public bool IsOff(int index)            {return !Binary.BitTest(index, m_table);}

    /// <summary>
    /// BitTableから指定した幅のビットを値として読み出す
    /// </summary>
    /// <param name="index">開始インデックス</param>
    /// <param name="width">ビット幅</param>
    /// <returns>uint</returns>
    public uint Read(int index, uint width)             {return m_table & Binary.BitOn(index, width);}

    /// <summary>全てのビットを０にクリアする</summary>
    public void Clear()                         {m_table = 0;}

    /// <summary>すべてビットを１か０にする</summary>
    public void Fill(bool val)                  {m_table = (uint)(val ? -1 : 0);}

    /// <summary>指定した番号のビットを１にする</summary>
    public void On(int index)                   {m_table |= Binary.BitOn(index);}

    /// <summary>指定した番号のビットを０にする</summary>
    public void Off(int index)                  {m_table &= Binary.BitOff(index);}

    /// <summary>フラグに応じて、指定した番号のビットを１か０にする</summary>
    public void Set(int index, bool tf)
    {
        // This has the same effect as the indexer setter: OR with the bit mask sets the bit, and
        // AND with the complement of that mask clears it.
        if (tf) m_table |= Binary.BitOn(index);
        else    m_table &= Binary.BitOff(index);
    }

    /// <summary>指定した番号のビットの状態をトグルする。</summary>
    public void Toggle(int index)
    {
        // Flips one bit, which equals an XOR with the bit mask: toggling bit 0 of 5 gives 4.
        if (IsOn(index)) m_table &= Binary.BitOff(index);
        else             m_table |= Binary.BitOn(index);
    }

    /// <summary>
    /// BitTableに指定幅のビット幅で値を書き込む
    /// </summary>
    public void Write(int index, uint width, uint val)
    {
        m_table = m_table & Binary.BitOff(index, width) | val & Binary.BitOn(index, width);
    }

}
}
