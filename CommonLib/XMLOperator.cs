using System.Data;
using System.Xml;

namespace CommonLib
{
    /// <summary>
    /// 通过XPath读写一个XML文件
    /// </summary>
    public class XMLOperator
    {
        private XmlDocument doc = new XmlDocument();

        public XMLOperator(string path)
        {
            doc.Load(path);
        }
        /// <summary>
        /// 第一个匹配节点：Tables[0]一行，每个子元素一列；没有匹配时返回null
        /// </summary>
        public DataSet GetDs(string xpath)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            if (node == null)
                return null;
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add(node.Name);
            XmlNodeList fields = node.SelectNodes("*");
            object[] values = new object[fields.Count];
            for (int i = 0; i < fields.Count; i++)
            {
                table.Columns.Add(fields[i].Name);
                values[i] = fields[i].InnerText;
            }
            table.Rows.Add(values);
            return ds;
        }
        public int NodeCount(string xpath)
        {
            return doc.SelectNodes(xpath).Count;
        }
        /// <summary>
        /// 在父节点下添加节点，每个字段一个子元素；keyed时带Key属性
        /// </summary>
        public void InsertNode(string parentXPath, string name, string[] fields, string[] values, bool keyed, string key)
        {
            XmlElement element = doc.CreateElement(name);
            if (keyed)
                element.SetAttribute("Key", key);
            for (int i = 0; i < fields.Length; i++)
            {
                XmlElement field = doc.CreateElement(fields[i]);
                field.InnerText = values[i];
                element.AppendChild(field);
            }
            doc.SelectSingleNode(parentXPath).AppendChild(element);
        }
        public void UpdateNode(string xpath, string text)
        {
            doc.SelectSingleNode(xpath).InnerText = text;
        }
        public void Save(string path)
        {
            doc.Save(path);
        }
    }
}
