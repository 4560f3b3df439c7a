/*
 * Holds process-wide static switches, packs them into a bit code, and writes debug log lines when
 * logging is on. SetFlags reads flags.txt from the entry assembly's folder and should run before
 * the switches are read. It resets the two debug switches, then sets a switch for each line that
 * exactly matches a known keyword. Any exception is swallowed, leaving whatever flags were set up
 * to that point.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Symerix;

namespace ElroRex
{
    /// <summary>
    /// 特別な目的で使われるスイッチを扱うクラスです。
    /// </summary>
    public class Flags
    {
        /// <summary>
        /// デバッグログを有効とします。
        /// </summary>
        public static bool FlgDebugLog { get; set; }

        /// <summary>
        /// デバッグメッセージを有効とします。
        /// </summary>
        public static bool FlgDebugMessage { get; set; }

        /// <summary>
        /// レガシーの振る舞いを有効とします。
        /// </summary>
        public static bool FlgWallOld { get; set; }

        /// <summary>
        /// フラグからビットコードを作成します。
        /// </summary>
        public static uint FlagsCode
        {
            get
            {
                // Only FlgWallOld contributes, through bit BIT_WALL_OLD; with it off the code is
                // the value of an empty BitAry.
                var ret = new Symerix.Number.BitAry((uint)0);
                if (FlgWallOld) { ret.On(BIT_WALL_OLD); }
                return ret.Value;
            }
        }

        /// <summary>
        /// フラグファイルを読んでフラグを設定します。
        /// </summary>
        public static void SetFlags()
        {
            try
            {
                // FlgWallOld is not reset here, so once set it stays set across repeated calls.
                FlgDebugLog = false;
                FlgDebugMessage = false;

                var asm = Assembly.GetEntryAssembly();
                // With no entry assembly, folder or file, the debug switches stay false and the
                // method returns quietly.
                if (asm == null) { return; }

                var folder = Path.GetDirectoryName(asm.Location);
                if (folder == null) { return; }

                var filePath = Path.Combine(folder, "flags.txt");
                if (!File.Exists(filePath)) { return; }

                var line = string.Empty;
                using (var sr = new StreamReader(filePath, Encoding.UTF8))
                {
                    for (; !sr.EndOfStream;)
                    {
                        line = sr.ReadLine();
                        // Matching is exact and case-sensitive; lines with extra spaces or unknown
                        // text are ignored.
                        switch (line)
                        {
                            case "DebugLog": FlgDebugLog = true; break;
                            case "DebugMessage": FlgDebugMessage = true; break;
                            case "WallOld": FlgWallOld = true; break;
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// デバッグログを書き込みます。<see cref="Flags.FlgDebugLog"/>を参照。
        /// </summary>
        /// <param name="message"></param>
        public static void WriteLine(string message)
        {
            if (FlgDebugLog)
            {
                // The log is opened and disposed for each message, so each call appends one line
                // to elrorex.log in the Dir.Exe location.
                using (var log = new Log(Dir.Exe("elrorex.log")))
                {
                    log.WriteLine(message);
                }
            }
        }

        /// <summary>
        /// Bit index used by FlagsCode for FlgWallOld.
        /// </summary>
        private const int BIT_WALL_OLD = 0;
    }
}
