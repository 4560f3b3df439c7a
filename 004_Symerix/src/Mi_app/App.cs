using System.IO.Compression;
using Symerix.Text;

namespace Symerix.App
{
    public enum EFileExt { JPEG, PNG, GIF, TIFF, BMP, UNKNOWN }
    public enum EtempLocate { Temp, Exe }
}
