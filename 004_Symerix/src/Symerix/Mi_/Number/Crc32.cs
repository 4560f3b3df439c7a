/*
 * Computes the standard reflected CRC-32 checksum from a 256-entry lookup table, which each
 * instance fills once in its constructor. The string overload encodes the text as UTF-8 and passes
 * the bytes to the byte-array overload.
 */
using System.Text;

namespace Symerix.Number
{
public class Crc32
{
    readonly uint[] crcTable = new uint[256];

    public Crc32()
    {
        buildCRC32Table();
    }

    /// <summary>
    /// CRCを計算する
    /// </summary>
    /// <param name="buf">CRCを計算するデータ</param>
    /// <returns>CRC</returns>
    public uint Calc(byte[] buf)
    {
        // The register starts with all bits set and is inverted at the end, so an empty buffer
        // yields 0.
        uint r = 0xFFFFFFFF;

        for (int i = 0; i < buf.Length; i++) {
            // Each byte selects a table entry by the low 8 bits of the register XOR the byte, and
            // the register then shifts right by 8.
            r = crcTable[(r ^ buf[i]) & 0xFF] ^ (r >> 8);
        }

        return (uint)(r ^ 0xFFFFFFFF);
    }

    /// <summary>
    /// CRCを計算する
    /// </summary>
    /// <param name="str">CRCを計算する文字列</param>
    /// <returns>CRC値</returns>
    public uint Calc(string str)
    {
        // string->byte[]
        var btr = Encoding.UTF8.GetBytes(str);
        return Calc(btr);
    }

    private void buildCRC32Table()
    {
        for (uint n = 0; n < 256; n++) {
            uint c = n;

            for (int k = 0; k < 8; k++) {
                // Eight rounds of shifting right, each with a conditional XOR against the
                // reflected polynomial, give the table entry for the single byte n.
                c = (uint)(((c & 1) != 0) ? (0xEDB88320 ^ (c >> 1)) : (c >> 1));
            }

            crcTable[n] = c;
        }
    }

}
}
