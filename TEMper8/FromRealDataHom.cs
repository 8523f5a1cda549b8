using System.Windows.Forms;

namespace TEMper8
{
    /// <summary>
    /// 实时数据：每个探头的当前、最高、最低和平均值
    /// </summary>
    public partial class FromRealDataHom : Form
    {
        public FromRealDataHom()
        {
            InitializeComponent();
        }
    }
}
