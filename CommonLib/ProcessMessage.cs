using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CommonLib
{
    /// <summary>
    /// 与Skype助手窗口之间的Windows消息
    /// </summary>
    public class ProcessMessage
    {
        public const int WM_COPYDATA = 0x4A;

        [DllImport("user32.dll")]
        private static extern int SendMessage(int hWnd, int msg, int wParam, ref MessageStruct.COPYDATASTRUCT lParam);

        [DllImport("user32.dll")]
        public static extern int SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// 以WM_COPYDATA发送文本，dwData为code
        /// </summary>
        public static void SendMsg(int hWnd, string text, int code = 0)
        {
            MessageStruct.COPYDATASTRUCT cds = new MessageStruct.COPYDATASTRUCT();
            cds.dwData = (IntPtr)code;
            cds.lpData = text;
            cds.cbData = Encoding.Default.GetBytes(text).Length + 1;
            SendMessage(hWnd, WM_COPYDATA, 0, ref cds);
        }
    }
}
