using System;
using System.IO;

using CCWin;

namespace 疯狂的小编CSharp版
{
    public partial class Form1 : CCSkinMain
    {
        /// <summary>
        /// Resolved once from the executable's folder at type load, whatever the working directory.
        /// </summary>
        private static string FFmpegPath = AppDomain.CurrentDomain.BaseDirectory + "ffmpeg.exe";

        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 0X001,
            Ctrl = 0X002,
            Shift = 0X004,
            WindowsKey = 0X008,
            /// <summary>
            /// Equals Ctrl | Shift combined; values are bit flags and may be OR-ed together.
            /// </summary>
            CtrlAndShift = 0x006,
        }
    }
}
