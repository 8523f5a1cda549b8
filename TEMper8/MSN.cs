using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Factory;

namespace TEMper8
{
    /// <summary>
    /// MSN：每秒显示各探头的数据，内容与Skype回复相同
    /// </summary>
    public partial class MSN : Form
    {
        private List<TantouModel> list;
        private int index;

        public MSN(List<TantouModel> list, int index)
        {
            InitializeComponent();
            this.list = list;
            this.index = index;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (list.Count > index)
            {
                string content = "";
                try
                {
                    // 读取线程同时在重建list
                    foreach (TantouModel m in list)
                    {
                        if (FromConfig.English)
                            content += " Device Name:" + m.Tantouname + "        Tem:" + m.Tem + "      Hum:" + m.Hum + "   Prot:" + (Convert.ToInt32(m.TantouId) + 1) + "    DateTime:" + DateTime.Now.ToString("T") + "    \r\n";
                        else
                            content += " 设备名字:" + m.Tantouname + "        温度:" + m.Tem + "      湿度:" + m.Hum + "   端口:" + (Convert.ToInt32(m.TantouId) + 1) + "    时间:" + DateTime.Now.ToString("T") + "    \r\n";
                    }
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                txtMsg.Text = content;
            }
        }
    }
}
