/*
 * Declares two enums in Symerix.App: image file kinds ending in UNKNOWN, and a location choice
 * whose many aliases all equal Temp or Exe.
 */
using System.IO.Compression;
using Symerix.Text;

namespace Symerix.App
{
    public enum EFileExt { JPEG, PNG, GIF, TIFF, BMP, UNKNOWN }
    public enum EtempLocate { Temp, Exe,
        Ram = Temp, System = Temp, TempData = Temp, TempRoot = Temp, ThisTime = Temp, Pid = Temp, AppData = Temp, User = Temp, MyDoc = Temp, doc = Temp, TypeDesktop = Temp,
        App = Exe, AppBase = Exe, executable = Exe, WorkEe = Exe, ElroRex = Exe, Debug = Exe }
}
