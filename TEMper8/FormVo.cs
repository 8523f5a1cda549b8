using System.Windows.Forms;
using Factory;

namespace TEMper8
{
    /// <summary>
    /// 关于：程序版本和设备版本
    /// </summary>
    public partial class FormVo : Form
    {
        public FormVo()
        {
            InitializeComponent();
            lblProduct.Text = Application.ProductName + "  " + Application.ProductVersion;
            lblVersion.Text = "设备版本：" + FromConfig.strVersion;
        }
    }
}
