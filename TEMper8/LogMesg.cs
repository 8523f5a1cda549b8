using System.Windows.Forms;

namespace TEMper8
{
    /// <summary>
    /// 数据记录：每次读取每个探头一行
    /// </summary>
    public partial class LogMesg : Form
    {
        public LogMesg()
        {
            InitializeComponent();
        }
    }
}
