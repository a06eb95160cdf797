using System;
using System.Windows.Forms;

namespace KIemTraHoSoV6
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Eight-byte initialization vector, shared by every instance of the form.
        /// </summary>
        private static byte[] IV = new byte[8] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
        private static byte[] key = Array.Empty<byte>();
    }
}
