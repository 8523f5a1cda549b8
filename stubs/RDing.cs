// Stand-in for the USB driver and the probe hub: no device is opened. The hub is a text file named by
// the environment variable RDING_DEVICE, read afresh at every ReadUSB, so readings can be changed
// while the program runs. Lines: "B|F|H|S <port 0-7> <temperature word, hex> [<humidity word, hex>]",
// "version <text>", and "#" comments.
using System;
using System.IO;
using System.Text;

namespace CommonLib
{
    public static class RDing
    {
        private const string Families = "BFHS";
        private static readonly byte[] StatusCodes = { 0x01, 0x03, 0x05, 0x0D };
        private static readonly byte[] ReadCodes = { 0x00, 0x02, 0x04, 0x0C };
        private static byte[] report = new byte[9];

        /// <summary>
        /// A non-zero handle when the device file exists.
        /// </summary>
        public static IntPtr OpenUSBDevice(int vid, int pid)
        {
            string path = Environment.GetEnvironmentVariable("RDING_DEVICE");
            return path != null && File.Exists(path) ? new IntPtr(1) : IntPtr.Zero;
        }

        public static ushort GetInputLength(IntPtr handle)
        {
            return 9;
        }

        public static ushort GetOutputLength(IntPtr handle)
        {
            return 9;
        }

        /// <summary>
        /// Keeps the report; the next ReadUSB answers it.
        /// </summary>
        public static bool WriteUSB(IntPtr handle, byte[] data, uint length, ref ulong written)
        {
            if (handle == IntPtr.Zero)
                return false;
            Array.Copy(data, report, 9);
            written = 9;
            return true;
        }

        /// <summary>
        /// Fills the 9 bytes with the answer to the last report: status 0x8A, reading 0x80, version 0x86.
        /// </summary>
        public static bool ReadUSB(IntPtr handle, byte[] data, uint length, ref ulong read)
        {
            Array.Clear(data, 0, 9);
            string[] lines;
            try
            {
                lines = File.ReadAllLines(Environment.GetEnvironmentVariable("RDING_DEVICE"));
            }
            catch (IOException)
            {
                return false;
            }
            foreach (string line in lines)
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2 || parts[0].StartsWith("#"))
                    continue;
                if (report[2] == 0x86 && parts[0] == "version")
                {
                    byte[] text = Encoding.ASCII.GetBytes(line.Trim().Substring(7).Trim());
                    Array.Copy(text, data, Math.Min(text.Length, 9));
                    continue;
                }
                int family = parts[0].Length == 1 ? Families.IndexOf(parts[0][0]) : -1;
                if (family < 0)
                    continue;
                int port = int.Parse(parts[1]);
                if (report[2] == 0x8A && report[4] == StatusCodes[family])
                {
                    data[4] = StatusCodes[family];
                    data[6] |= (byte)(1 << port);
                }
                else if (report[2] == 0x80 && report[4] == ReadCodes[family] && report[6] == port && parts.Length > 2)
                {
                    int tem = Convert.ToInt32(parts[2], 16);
                    int at = family < 2 ? 6 : 5;
                    data[at] = (byte)(tem >> 8);
                    data[at + 1] = (byte)tem;
                    if (family >= 2 && parts.Length > 3)
                    {
                        int hum = Convert.ToInt32(parts[3], 16);
                        data[7] = (byte)(hum >> 8);
                        data[8] = (byte)hum;
                    }
                }
            }
            read = 9;
            return true;
        }
    }
}
