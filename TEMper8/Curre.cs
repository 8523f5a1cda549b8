using System.Windows.Forms;

namespace TEMper8
{
    /// <summary>
    /// 实时曲线：每个探头一条温度曲线，有湿度时再加一条
    /// </summary>
    public partial class Curre : Form
    {
        public Curre()
        {
            InitializeComponent();
        }
    }
}
