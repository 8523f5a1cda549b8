/*
 * Polls a USB temperature and humidity device and holds the shared settings and data types around
 * it. GetProbe is the entry point. It seeds a private per-probe min/max history from the caller's
 * previous list, clears the list, asks each of four probe families which channels are connected,
 * and for each set bit in a reply builds a TantouModel through Probe and that family's reader. It
 * then sorts the list by channel id. The readers scale the raw reply bytes, add offsets looked up
 * in the XML named by FromConfig.XmlName, update the history through MaxMinValue, and convert to
 * °F last when FromConfig.Temperature is false. The other classes are plain property holders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using CommonLib;


namespace Factory
{
    /// <summary>
    /// Holds one probe's reading as built by USBdata.Probe, and also serves as a history entry in
    /// USBdata.usbmodel. Temperature fields come out in °F when FromConfig.Temperature is false,
    /// while the readers leave humidity fields unconverted.
    /// </summary>
    public class TantouModel                    //元数据
    {
        #region 实体
        
        /// <summary>
        /// Starts at 1, and nothing in USBdata reads or writes it.
        /// </summary>
        private int hang = 1;

        public int Hang
        {
            get { return hang; }
            set { hang = value; }
        }

        private int avgcount;//探头更新时，探头更新值大于多少采集

        public int Avgcount
        {
            get { return avgcount; }
            set { avgcount = value; }
        }

        private bool isload = false;

        public bool Isload
        {
            get { return isload; }
            set { isload = value; }
        }

        /// <summary>
        /// Set by Probe to the family prefix plus a 1-based index. GetProbe, MaxMinValue and the
        /// XML lookups all match on this key, and usbmodel holds at most one entry per key.
        /// </summary>
        private string tantouType;
        /// <summary>
        /// 探头类型（B-Prot1，S-Prot1，F-Prot3，H-Prot6）
        /// </summary>
        public string TantouType
        {
            get { return tantouType; }
            set { tantouType = value; }
        }
        /// <summary>
        /// Decimal text of the probe's bit index, 0 to 7. ModelSort parses it with Convert.ToInt32,
        /// so a non-numeric value makes the sort throw.
        /// </summary>
        private string tantouId;
        /// <summary>
        ///探头ID值（0，1，2，3）
        /// </summary>
        public string TantouId
        {
            get { return tantouId; }
            set { tantouId = value; }
        }
        /// <summary>
        /// Filled by TViewBind with the XML alias when one is set, or else with the type key.
        /// </summary>
        private string tantouname;
        /// <summary>
        /// 探头名称（如果有别名就以别名为主）
        /// </summary>
        public string Tantouname
        {
            get { return tantouname; }
            set { tantouname = value; }
        }

        private string probeUserName;
        /// <summary>
        /// 探头备注
        /// </summary>
        public string ProbeUserName
        {
            get { return probeUserName; }
            set { probeUserName = value; }
        }

        private double humCalib;
        /// <summary>
        /// 初始校准值
        /// </summary>
        public double HumCalib
        {
            get { return humCalib; }
            set { humCalib = value; }
        }
        private double temxiaoyan;
        /// <summary>
        /// 温度校验值（恒温箱温控显示值）
        /// </summary>
        public double Temxiaoyan
        {
            get { return temxiaoyan; }
            set { temxiaoyan = value; }
        }

        private double[] adxiaoyan;
        /// <summary>
        /// 湿度校验值（水浴瓶温湿度校验）【0-0%，1-25%，2-50%，3-75%，4-100%】
        /// </summary>
        public double[] Adxiaoyan
        {
            get { return adxiaoyan; }
            set { adxiaoyan = value; }
        }
        /// <summary>
        /// Includes the TemCorrect offset. It stays in °C while the reader computes max, min and
        /// humidity, and is converted to °F only at the end when FromConfig.Temperature is false.
        /// </summary>
        private double tem;
        /// <summary>
        /// 温度
        /// </summary>
        public double Tem
        {
            get { return tem; }
            set { tem = value; }
        }
        /// <summary>
        /// Nullable because only the H and S readers set it; the B and F readers leave it null.
        /// </summary>
        private double? hum;
        /// <summary>
        /// 湿度
        /// </summary>
        public double? Hum
        {
            get { return hum; }
            set { hum = value; }
        }

        private double dewPoint;
        /// <summary>
        /// 露点
        /// </summary>
        public double DewPoint
        {
            get { return dewPoint; }
            set { dewPoint = value; }
        }
        private string iobanbei;
        /// <summary>
        /// 辅助通道编号（高25W继电器通道编号）
        /// </summary>
        public string Iobanbei//【数值0】【数值1】【数值2】【数值3】【数值4】
        {
            get { return iobanbei; }
            set { iobanbei = value; }
        }
        private int? iostate;
        /// <summary>
        /// 辅助通道状态（开关控制状态 0-0 1-1）
        /// </summary>
        public int? Iostate
        {
            get { return iostate; }
            set { iostate = value; }
        }
        /// <summary>
        /// Running maximum taken from usbmodel. On a probe's first poll it is just the current
        /// reading, because MaxMinValue returns the value itself when no history entry exists.
        /// </summary>
        private double maxtem;
        /// <summary>
        /// 当前采集最高温度
        /// </summary>
        public double Maxtem
        {
            get { return maxtem; }
            set { maxtem = value; }
        }
        private double mintem;
        /// <summary>
        ///当前采集最低温度
        /// </summary>
        public double Mintem
        {
            get { return mintem; }
            set { mintem = value; }
        }
        /// <summary>
        /// Midpoint of Maxtem and Mintem rather than a mean of samples: a max of 30 and a min of 20
        /// give 25.
        /// </summary>
        private double avgtem;
        /// <summary>
        ///当前采集平均温度
        /// </summary>
        public double Avgtem
        {
            get { return avgtem; }
            set { avgtem = value; }
        }


        
     #region 报警及湿度
        private double? _alarmValue;
        /// <summary>
        /// 报警温度值
        /// </summary>
        public double? AlarmValue  //报警温度值
        {
            get { return _alarmValue; }
            set { _alarmValue = value; }
        }

        private double? _delayValue;
        /// <summary>
        /// 报警延时值（单位秒）
        /// </summary>
        public double? DelayValue  //报警延时值（单位秒）
        {
            get { return _delayValue; }
            set { _delayValue = value; }
        }

        private double? _humiUpperlimit;
        /// <summary>
        /// 湿度正公差
        /// </summary>
        public double? HumiUpperlimit  //湿度正公差
        {
            get { return _humiUpperlimit; }
            set { _humiUpperlimit = value; }
        }
        private double? _humiLowerlimit;
        /// <summary>
        /// 湿度负公差
        /// </summary>
        public double? HumiLowerlimit  //湿度负公差
        {
            get { return _humiLowerlimit; }
            set { _humiLowerlimit = value; }
        }
        /// <summary>
        /// Set only by the H and S readers; the B and F readers leave it at 0.
        /// </summary>
        private double maxhum;
        /// <summary>
        /// 当前采集最大湿度值
        /// </summary>
        public double Maxhum  //当前采集最大湿度值
        {
            get { return maxhum; }
            set { maxhum = value; }
        }
        private double minhum;
        /// <summary>
        /// 当前采集最小湿度值
        /// </summary>
        public double Minhum  //当前采集最小湿度值
        {
            get { return minhum; }
            set { minhum = value; }
        }
        /// <summary>
        /// Midpoint in the same way as Avgtem: a max of 60 and a min of 40 give 50.
        /// </summary>
        private double avghum;
        /// <summary>
        /// 当前采集平均湿度值
        /// </summary>
        public double Avghum  //当前采集平均湿度值
        {
            get { return avghum; }
            set { avghum = value; }
        }
     #endregion 

        private int shtemperrornum; //计算温度偏差值

        public int Shtemperrornum
        {
            get { return shtemperrornum; }
            set { shtemperrornum = value; }
        }

        private int shhumerrornum; //计算湿度偏差值

        public int Shhumerrornum
        {
            get { return shhumerrornum; }
            set { shhumerrornum = value; }
        }

        /// <summary>
        /// Stamped with DateTime.Now in Probe before the reader talks to the device.
        /// </summary>
        private DateTime temdatetime;

        public DateTime Temdatetime
        {
            get { return temdatetime; }
            set { temdatetime = value; }
        }
        #endregion
    }
    //配置相关
    public class FromConfig
    {
        /// <summary>
        /// Family prefixes. They form the type keys and are the case labels in Probe's switch, so
        /// they must stay const.
        /// </summary>
        public const string CnameB = "B-Prot";
        public const string CnameM = "F-Prot";
        public const string CnameT = "H-Prot";
        public const string CnameS = "S-Prot";
        /// <summary>
        /// Read once, when the class is first used.
        /// </summary>
        public static readonly string SystemPath = AppDomain.CurrentDomain.BaseDirectory;


        public static string sKey;//连接USB锁定时的Key
        public static string FromName; //邮箱从属名
        public static string ErrorPath;
        public static bool English;
        public static int pid, vid;
        /// <summary>
        /// GetProbe does nothing while this is false.
        /// </summary>
        public static bool isUSBOpen;
        /// <summary>
        /// Handle passed to every RDing call in USBdata.
        /// </summary>
        public static IntPtr USB;
        public static int realTimess;
        public static bool isVoiceAlarm;
        public static bool isEmailAlarm;
        public static string VoiceAlarmPath;
        public static string FilesPath;
        public static bool isPowerboot;
        /// <summary>
        /// When false, the readers convert temperatures to °F and GetProbe converts incoming
        /// history back to °C. When true, every temperature stays in °C.
        /// </summary>
        public static bool Temperature;
        public static bool SaveFile;
        public static bool realTimessNumber;
        public static int RecordNumber;
        /// <summary>
        /// File that TViewBind, TemCorrect and HumCorrect open again on every call.
        /// </summary>
        public static string XmlName;
        public static bool isChangeColor;
        public static string fromemail;
        public static string fromemailp;
        public static string toemail1;
        public static string toemail2;
        public static string popsmtp; //邮件STMP
        public static string SmtpPort;//邮件端口
        public static int EmailSendTime;//触发警报时，发邮件的时间间隔
        public static bool isEmailS;
        public static string strVersion;
    }
    /// <summary>
    /// Plain holder whose five values, readings included, are all kept as text.
    /// </summary>
    public class DeviceModel
    {
        private string _id;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _temperature;

        public string Temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }
        private string _humidity;

        public string Humidity
        {
            get { return _humidity; }
            set { _humidity = value; }
        }
        private string _temperatureNorm;

        public string TemperatureNorm
        {
            get { return _temperatureNorm; }
            set { _temperatureNorm = value; }
        }
        private string _humidityNorm;

        public string HumidityNorm
        {
            get { return _humidityNorm; }
            set { _humidityNorm = value; }
        }
    }
    /// <summary>
    /// Per-probe settings, with every value, numbers included, held as text.
    /// </summary>
    public class OptionModel
    {
        private string _TanTouId;
        /// <summary>
        /// 探头ID
        /// </summary>
        public string TanTouId
        {
            get { return _TanTouId; }
            set { _TanTouId = value; }
        }
        private string _TanTouName;
        /// <summary>
        /// 探头名称
        /// </summary>
        public string TanTouName
        {
            get { return _TanTouName; }
            set { _TanTouName = value; }
        }
        private string _Alias;
        /// <summary>
        /// 探头别名
        /// </summary>
        public string Alias
        {
            get { return _Alias; }
            set { _Alias = value; }
        }
        private string _MaxTem;
        /// <summary>
        /// 最高温度值
        /// </summary>
        public string MaxTem
        {
            get { return _MaxTem; }
            set { _MaxTem = value; }
        }
        private string _MinTem;
            /// <summary>
            /// 最小温度值
            /// </summary>
        public string MinTem
        {
            get { return _MinTem; }
            set { _MinTem = value; }
        }
        private string _MaxHum;
        /// <summary>
        /// 最高湿度值
        /// </summary>
        public string MaxHum
        {
            get { return _MaxHum; }
            set { _MaxHum = value; }
        }
        private string _MinHum;

        public string MinHum
        {
            get { return _MinHum; }
            set { _MinHum = value; }
        }
        private string _TemValue;
        /// <summary>
        /// 温度校准值
        /// </summary>
        public string TemValue
        {
            get { return _TemValue; }
            set { _TemValue = value; }
        }
        private string _HumValue;
        /// <summary>
        /// 湿度校准值
        /// </summary>
        public string HumValue
        {
            get { return _HumValue; }
            set { _HumValue = value; }
        }
    }
    /// <summary>
    /// A type key with one temperature and one humidity value; unlike in TantouModel, Hum here is
    /// not nullable.
    /// </summary>
    public class Metrics
    {
        private string _tantouType;
        /// <summary>
        /// 探头类型
        /// </summary>
        public string TantouType
        {
            get { return _tantouType; }
            set { _tantouType = value; }
        }
        private double _tem;
        /// <summary>
        /// 温度
        /// </summary>
        public double Tem
        {
            get { return _tem; }
            set { _tem = value; }
        }
        private double _hum;
        /// <summary>
        /// 湿度
        /// </summary>
        public double Hum
        {
            get { return _hum; }
            set { _hum = value; }
        }
    }
    /// <summary>
    /// Every member is static, and all of them share usbmodel and the FromConfig.USB handle.
    /// </summary>
    public class USBdata
    {

        /// <summary>
        /// Connection query for the B family. GetProbe accepts the reply only when its byte 4
        /// equals this array's byte 4, and it reads the mask of connected probes from the reply's
        /// byte 6.
        /// </summary>
        private static byte[] CommandB20 = new byte[9] {
                                                Convert.ToByte("00", 16), //Report ID
                                                Convert.ToByte("01", 16), //探头连接状态
                                                Convert.ToByte("8A", 16), //软件命令
                                                Convert.ToByte("01", 16),  // length
                                                Convert.ToByte("01", 16),  //探头编号
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16)};//B探头指令

        /// <summary>
        /// CommandM75, CommandT10 and CommandS7021 share this layout and differ only in byte 4.
        /// GetProbe compares the reply's byte 4 with 3, 5 and 13, so each check must change along
        /// with its array.
        /// </summary>
        private static byte[] CommandM75 = new byte[9] {
                                                Convert.ToByte("00", 16), //Report ID
                                                Convert.ToByte("01", 16), //探头连接状态
                                                Convert.ToByte("8A", 16), //软件命令
                                                Convert.ToByte("01", 16),  // length
                                                Convert.ToByte("03", 16),  //探头编号
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16)};//F探头指令

        private static byte[] CommandT10 = new byte[9] {
                                                Convert.ToByte("00", 16), //Report ID
                                                Convert.ToByte("01", 16), //探头连接状态
                                                Convert.ToByte("8A", 16), //软件命令
                                                Convert.ToByte("01", 16),  // length
                                                Convert.ToByte("05", 16),  //探头编号
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16)};//H探头指令

        private static byte[] CommandS7021 = new byte[9] {
                                                Convert.ToByte("00", 16), //Report ID
                                                Convert.ToByte("01", 16), //探头连接状态
                                                Convert.ToByte("8A", 16), //软件命令
                                                Convert.ToByte("01", 16),  // length
                                                Convert.ToByte("0D", 16),  //探头编号
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16),
                                                Convert.ToByte("00", 16)};//S探头指令

        /// <summary>
        /// Never cleared. Entries persist for the life of the process and MaxMinValue updates them
        /// in place, so min and max span every poll since an entry was added.
        /// </summary>
        private static List<TantouModel> usbmodel = new List<TantouModel>();
        /// <summary>
        /// 获取探头信息元数据
        /// </summary>
        /// <param name="listModel">探头实体元数据</param>
        public static void GetProbe(List<TantouModel> listModel)
        {
            // When the flag is off, listModel is returned unchanged, old readings included.
            if (FromConfig.isUSBOpen)
            {
                // usbmodel gains an entry for each probe the first time the caller's list holds
                // it, and keeps it, so the running max/min in MaxMinValue stay with that probe,
                // also one plugged in later. The entries hold °C, while the caller's items may
                // already show °F.
                if (listModel.Count > 0)
                {
                    foreach (TantouModel item in listModel)
                    {
                        // Keys already in usbmodel are skipped, so history seeded earlier is never
                        // overwritten by the caller's values.
                        if (usbmodel.Exists(m => m.TantouType == item.TantouType))
                            continue;
                        TantouModel seen = new TantouModel();
                        seen.TantouType = item.TantouType;
                        // Example with °F display: an incoming 77 becomes (77 − 32) × 5 / 9 = 25
                        // °C.
                        seen.Maxtem = FromConfig.Temperature ? item.Maxtem : (item.Maxtem - 32) * 5 / 9;
                        seen.Mintem = FromConfig.Temperature ? item.Mintem : (item.Mintem - 32) * 5 / 9;
                        // Humidity is copied as is, because no reader converts it.
                        seen.Maxhum = item.Maxhum;
                        seen.Minhum = item.Minhum;
                        usbmodel.Add(seen);
                    }
                }

                // Cleared after seeding, so the list ends up holding only probes that answer this
                // poll. A probe that was unplugged drops out, while its history stays in usbmodel.
                if (listModel.Count > 0)
                    listModel.Clear();

                // One buffer serves all four queries, so each reply overwrites the previous one
                // before Probe reads it.
                byte[] readData = new byte[9];
                // Report lengths are taken from the handle, not from the 9-byte arrays.
                ushort outPut = RDing.GetOutputLength(FromConfig.USB);
                ushort inPut = RDing.GetInputLength(FromConfig.USB);
                ulong written = 0;
                ulong read = 0;

                // A failed write skips only that family; the others are still queried, in the
                // fixed order B, F, H, S.
                if (RDing.WriteUSB(FromConfig.USB, CommandB20, outPut, ref written))
                {
                    RDing.ReadUSB(FromConfig.USB, readData, inPut, ref read);
                    // If the echoed byte 4 does not match the query, the family is treated as
                    // absent and none of its probes are added.
                    if (readData[4] == 1)
                    {
                        //B-Prot探头连接
                        Probe(readData, listModel, FromConfig.CnameB);
                    }
                }
                if (RDing.WriteUSB(FromConfig.USB, CommandM75, outPut, ref written))
                {
                    RDing.ReadUSB(FromConfig.USB, readData, inPut, ref read);
                    if (readData[4] == 3)//F-Prot探头连接
                    {
                        Probe(readData, listModel, FromConfig.CnameM);
                    }
                }
                if (RDing.WriteUSB(FromConfig.USB, CommandT10, outPut, ref written))
                {
                    RDing.ReadUSB(FromConfig.USB, readData, inPut, ref read);
                    if (readData[4] == 5)//H-Prot探头连接
                    {
                        Probe(readData, listModel, FromConfig.CnameT);
                    }
                }
                if (RDing.WriteUSB(FromConfig.USB, CommandS7021, outPut, ref written))
                {
                    RDing.ReadUSB(FromConfig.USB, readData, inPut, ref read);
                    if (readData[4] == 13)//S-Prot探头连接
                    {
                        Probe(readData, listModel, FromConfig.CnameS);
                    }
                }
                // Sorting comes last, so ids from different families are merged, and probes that
                // share an id, such as B-Prot1 and F-Prot1, end up next to each other.
                ModelSort(listModel);
            }
        }


        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="ListModel"></param>
        private static void ModelSort(List<TantouModel> ListModel)
        {
            // Exchange sort by numeric TantouId: for each slot i, any later item with a smaller id
            // is swapped in. Example with ids 2, 0, 1: pass 0 gives 0, 2, 1 and pass 1 gives 0, 1,
            // 2. The list holds at most 32 items, four families of up to eight bits each.
            try
            {
                TantouModel model;
                for (int i = 0; i < ListModel.Count; i++)
                {
                    for (int j = i; j < ListModel.Count; j++)
                    {
                        // Only a strictly greater id causes a swap, so items with equal ids are
                        // not exchanged.
                        if (i != j && Convert.ToInt32(ListModel[i].TantouId) > Convert.ToInt32(ListModel[j].TantouId))
                        {
                            model = ListModel[i];
                            ListModel[i] = ListModel[j];
                            ListModel[j] = model;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as an id that Convert.ToInt32 rejects, is replaced by a plain
                // Exception with this message, and the original exception is dropped. The list may
                // be left partly sorted.
                throw new Exception("return:0x1!");
            }
        }
        /// <summary>
        /// 探针探测方法
        /// </summary>
        /// <param name="bRealTData">读取1行数据源</param>
        /// <param name="Listmodel">探针元数据实体</param>
        /// <param name="Cname">各种探针名</param>
        private static void Probe(byte[] bRealTData, List<TantouModel> Listmodel, string Cname)
        {
            // The mask is a single byte, so one family has at most eight probes, with ids 0 to 7.
            byte mask = bRealTData[6];
            string str = System.Convert.ToString(mask, 2);
            char[] bits = new char[str.Length];
            int num = 0;
            foreach (char ch in str)
            {
                // Bits come out of Convert.ToString most-significant first; writing them into bits
                // from the end reverses them, so bits[i] is bit i of readData[6]. Example: 0x05
                // gives "101", so probes 0 and 2 are present. Leading zero bits are never emitted,
                // so the loop only ever sees up to the highest set bit.
                bits[bits.Length - 1 - num] = ch;
                num++;
            }
            // A zero mask gives the string "0", so no probe is added for that family.
            for (int i = 0; i < bits.Length; i++)
            {
                if (bits[i] == '1')//探头存在
                {
                    TantouModel model = new TantouModel();
                    // The type key is the family prefix plus a 1-based index, while TantouId is
                    // 0-based. Example: bit 2 of a B family reply gives "B-Prot3" with TantouId
                    // "2". The XML alias, calibration and min/max lookups use the type key.
                    model.TantouType = Cname + (i + 1).ToString();
                    model.TantouId = i.ToString();
                    model.Tantouname = TViewBind(model.TantouType);//获取探头设置的别名
                    model.Temdatetime = DateTime.Now; //记录探针采集数据的时间

                    /*单主机探头代码*/
                    switch (Cname)
                    {
                        // The Cname passed in selects the reader. A prefix with no case would add
                        // the probe with only its key, name, id and time set.
                        case FromConfig.CnameB:
                            GetProbeCommandB(i.ToString(), model);
                            break;
                        case FromConfig.CnameM:
                            GetProbeCommandM(i.ToString(), model);
                            break;
                        case FromConfig.CnameT:
                            GetProbeCommandT(i.ToString(), model);
                            break;
                        case FromConfig.CnameS:
                            GetProbeCommandS(i.ToString(), model);
                            break;
                    }
                    // The probe is added even when the reader's write failed, in which case its
                    // readings stay at their zero defaults.
                    Listmodel.Add(model);
                }
            }
        }
        /// <summary>
        /// Command探头读取代码
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private static void GetProbeCommandB(string by, TantouModel model)
        {
            // Request for one B probe. Byte 6 carries the probe id parsed as hex, which for 0 to 7
            // equals its decimal value. The four readers differ only in byte 4 of this array and
            // in how they decode the reply.
            byte[] outdata = new byte[9] { Convert.ToByte("00", 16),
                                            Convert.ToByte("01", 16),
                                            Convert.ToByte("80", 16),
                                            Convert.ToByte("01", 16),
                                            Convert.ToByte("00", 16),//code
                                            Convert.ToByte("00", 16),
                                            Convert.ToByte(by, 16),//探头ID
                                            Convert.ToByte("00", 16),
                                            Convert.ToByte("00", 16) };
            byte[] readData = new byte[9];
            ushort outPut = RDing.GetOutputLength(FromConfig.USB);
            ushort inPut = RDing.GetInputLength(FromConfig.USB);
            ulong written = 0;
            ulong read = 0;
            if (RDing.WriteUSB(FromConfig.USB, outdata, outPut, ref written))
            {
                RDing.ReadUSB(FromConfig.USB, readData, inPut, ref read);
                // The signed 16-bit raw value is scaled by 1/16 °C per count. Example: 0x0190 = 400
                // gives 25.0 °C and 0xFF60 = -160 gives -10.0 °C, before the calibration offset.
                model.Tem = (short)((readData[6] << 8) + readData[7]) * 0.0625 + TemCorrect(model.TantouType);

                // Max is updated before min, each call writing back to the same usbmodel entry.
                // With no entry, both return model.Tem, so Avgtem equals the reading.
                model.Maxtem = MaxMinValue(model.TantouType, model.Tem, true, false);
                model.Mintem = MaxMinValue(model.TantouType, model.Tem, false, false);
                model.Avgtem = (model.Maxtem + model.Mintem) / 2;
                // Conversion comes after the history update, so all four temperatures are in °C up
                // to here. Example: 25 °C becomes 25 × 9 / 5 + 32 = 77 °F.
                if (!FromConfig.Temperature)
                {
                    model.Tem = (model.Tem * 9 / 5 + 32);
                    model.Maxtem = (model.Maxtem * 9 / 5 + 32);
                    model.Mintem = (model.Mintem * 9 / 5 + 32);
                    model.Avgtem = (model.Avgtem * 9 / 5 + 32);
                }
            }
        }
        /// <summary>
        /// Command探头读取代码
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private static void GetProbeCommandM(string by, TantouModel model)
        {
            byte[] outdata = new byte[9] { Convert.ToByte("00", 16),
                                            Convert.ToByte("01", 16),
                                            Convert.ToByte("80", 16),
                                            Convert.ToByte("01", 16),
                                            Convert.ToByte("02", 16),//code
                                            Convert.ToByte("00", 16),
                                            Convert.ToByte(by, 16),//探头ID
                                            Convert.ToByte("00", 16),
                                            Convert.ToByte("00", 16) };
            byte[] readData = new byte[9];
            ushort outPut = RDing.GetOutputLength(FromConfig.USB);
            ushort inPut = RDing.GetInputLength(FromConfig.USB);
            ulong written = 0;
            ulong read = 0;
            if (RDing.WriteUSB(FromConfig.USB, outdata, outPut, ref written))
            {
                // Same as the B reader, except that the signed 16-bit value is shifted right by 4
                // before the 1/16 scaling. Raw 0x1900 = 6400 shifts to 400, giving 25.0 °C. The
                // shift keeps the sign: 0xFF00 = −256 gives −16, which is −1.0 °C.
                RDing.ReadUSB(FromConfig.USB, readData, inPut, ref read);
                //读取温度值   byte[] → Int16 → int → double
                model.Tem = ((short)((readData[6] << 8) + readData[7]) >> 4) * 0.0625 + TemCorrect(model.TantouType);

                model.Maxtem = MaxMinValue(model.TantouType, model.Tem, true, false);
                model.Mintem = MaxMinValue(model.TantouType, model.Tem, false, false);
                model.Avgtem = (model.Maxtem + model.Mintem) / 2;
                if (!FromConfig.Temperature)
                {
                    // Min/max history is always stored in °C, because the conversion happens after
                    // MaxMinValue.
                    model.Tem = (model.Tem * 9 / 5 + 32);
                    model.Maxtem = (model.Maxtem * 9 / 5 + 32);
                    model.Mintem = (model.Mintem * 9 / 5 + 32);
                    model.Avgtem = (model.Avgtem * 9 / 5 + 32);
                }
            }
        }
        /// <summary>
        /// Command探头读取代码
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private static void GetProbeCommandT(string by, TantouModel model)
        {
            // Request for one H probe. The reply carries temperature in bytes 5–6 and humidity in
            // bytes 7–8, and both are read as unsigned.
            byte[] outdata = new byte[9] { Convert.ToByte("00", 16),
                                            Convert.ToByte("01", 16),
                                            Convert.ToByte("80", 16),
                                            Convert.ToByte("01", 16),
                                            Convert.ToByte("04", 16),//code
                                            Convert.ToByte("00", 16),
                                            Convert.ToByte(by, 16),//探头ID
                                            Convert.ToByte("00", 16),
                                            Convert.ToByte("00", 16) };
            byte[] readData = new byte[9];
            ushort outPut = RDing.GetOutputLength(FromConfig.USB);
            ushort inPut = RDing.GetInputLength(FromConfig.USB);
            ulong written = 0;
            ulong read = 0;
            if (RDing.WriteUSB(FromConfig.USB, outdata, outPut, ref written))
            {
                RDing.ReadUSB(FromConfig.USB, readData, inPut, ref read);
                // Hundredths of a degree, offset by 40: raw 6500 gives 65.00 − 40 = 25.0 °C, and
                // the full range is −40 to 615.35 before calibration.
                model.Tem = ((readData[5] << 8) + readData[6]) * 0.01 - 40 + TemCorrect(model.TantouType);

                model.Maxtem = MaxMinValue(model.TantouType, model.Tem, true, false);
                model.Mintem = MaxMinValue(model.TantouType, model.Tem, false, false);
                model.Avgtem = (model.Maxtem + model.Mintem) / 2;

                // Raw humidity count taken from the last two reply bytes.
                double sRH = (readData[7] << 8) + readData[8];
                // Quadratic conversion of the raw count: sRH 1000 gives −4 + 40.5 − 2.8 = 33.7.
                double humValue = -4 + 0.0405 * sRH + -2.8E-06 * sRH * sRH;
                // The compensation term uses model.Tem while it is still in °C and already offset.
                // At 35 °C it adds (35 − 25) × 0.01008 = 0.1008, so 33.7 becomes 33.8008 before
                // HumCorrect is added.
                model.Hum = (model.Tem - 25) * (0.01008) + humValue + HumCorrect(model.TantouType);
                // Hum was assigned just above, so the cast never meets null. Humidity history goes
                // into the Maxhum and Minhum fields of the same usbmodel entry.
                model.Maxhum = MaxMinValue(model.TantouType, (double)model.Hum, true, true);
                model.Minhum = MaxMinValue(model.TantouType, (double)model.Hum, false, true);
                model.Avghum = (model.Maxhum + model.Minhum) / 2;
                // Only the temperatures are converted; the humidity values are left as they are.
                if (!FromConfig.Temperature)
                {
                    model.Tem = (model.Tem * 9 / 5 + 32);
                    model.Maxtem = (model.Maxtem * 9 / 5 + 32);
                    model.Mintem = (model.Mintem * 9 / 5 + 32);
                    model.Avgtem = (model.Avgtem * 9 / 5 + 32);
                }
            }
        }
        /// <summary>
        /// Command探头读取代码
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private static void GetProbeCommandS(string by, TantouModel model)
        {
            // Request for one S probe. The reply is read like the H reader's, as two unsigned
            // words in bytes 5–8.
            byte[] outdata = new byte[9] { Convert.ToByte("00", 16),
                                            Convert.ToByte("01", 16),
                                            Convert.ToByte("80", 16),
                                            Convert.ToByte("01", 16),
                                            Convert.ToByte("0C", 16),//code
                                            Convert.ToByte("00", 16),
                                            Convert.ToByte(by, 16),//探头ID
                                            Convert.ToByte("00", 16),
                                            Convert.ToByte("00", 16) };
            byte[] readData = new byte[9];
            ushort outPut = RDing.GetOutputLength(FromConfig.USB);
            ushort inPut = RDing.GetInputLength(FromConfig.USB);
            ulong written = 0;
            ulong read = 0;
            if (RDing.WriteUSB(FromConfig.USB, outdata, outPut, ref written))
            {
                RDing.ReadUSB(FromConfig.USB, readData, inPut, ref read);
                // Raw value scaled over the full 16-bit span: 0x8000 = 32768 gives 32768 × 175.75
                // / 65536 − 46.85 = 41.025 °C, and raw 0 gives −46.85 °C.
                model.Tem = ((readData[5] << 8) + readData[6]) * 175.75 / 0x10000 - 46.85 + TemCorrect(model.TantouType);

                model.Maxtem = MaxMinValue(model.TantouType, model.Tem, true, false);
                model.Mintem = MaxMinValue(model.TantouType, model.Tem, false, false);
                model.Avgtem = (model.Maxtem + model.Mintem) / 2;

                // Example: 0x8000 × 125 / 65536 = 62.5, minus 6 gives 56.5.
                model.Hum = ((readData[7] << 8) + readData[8]) * 125.0 / 0x10000 - 6 + HumCorrect(model.TantouType);
                // Unlike the H reader, humidity here gets no temperature term; only the XML offset
                // is added.
                model.Maxhum = MaxMinValue(model.TantouType, (double)model.Hum, true, true);
                model.Minhum = MaxMinValue(model.TantouType, (double)model.Hum, false, true);
                model.Avghum = (model.Maxhum + model.Minhum) / 2;
                if (!FromConfig.Temperature)
                {
                    model.Tem = (model.Tem * 9 / 5 + 32);
                    model.Maxtem = (model.Maxtem * 9 / 5 + 32);
                    model.Mintem = (model.Mintem * 9 / 5 + 32);
                    model.Avgtem = (model.Avgtem * 9 / 5 + 32);
                }
            }
        }

        /// <summary>
        /// 比较获取最大值或者最小值
        /// </summary>
        /// <param name="TantouType"></param>
        /// <param name="Value"></param>
        /// <param name="isMax"></param>
        /// <returns></returns>
        private static double MaxMinValue(string TantouType, double Value, bool isMax, bool ishum)
        {
            // Lookup is by the type key, so B and F probes that both have id "0" keep a history
            // each.
            foreach (TantouModel model in usbmodel)
            {
                // Linear scan where the first entry with a matching key wins; GetProbe's Exists
                // check keeps the keys unique.
                if (model.TantouType == TantouType)
                {
                    // ishum picks the humidity or temperature pair and isMax picks the upper or
                    // lower bound, so one call touches exactly one field.
                    if (ishum)
                    {
                        // Each branch stores its result in the entry before returning, so the
                        // history moves with every poll. Example: a stored max of 30 and a Value
                        // of 32 store and return 32.
                        if (isMax)
                            return model.Maxhum = Value > model.Maxhum ? Value : model.Maxhum;
                        else
                            return model.Minhum = Value < model.Minhum ? Value : model.Minhum;
                    }
                    else
                    {
                        if (isMax)
                            return model.Maxtem = Value > model.Maxtem ? Value : model.Maxtem;
                        else
                            return model.Mintem = Value < model.Mintem ? Value : model.Mintem;
                    }
                }
            }
            // With no history entry, the value itself is returned as both max and min, and nothing
            // is remembered until GetProbe seeds an entry from a later caller list.
            return Value;
        }
        /// <summary>
        /// 查询绑定别名
        /// </summary>
        /// <param name="TantouName"></param>
        /// <returns></returns>
        private static string TViewBind(string TantouName)
        {
            // Any failure in opening the XML, running the query or reading the Alias column is
            // swallowed, and the type key is returned instead.
            try
            {
                XMLOperator xmlConfig = new XMLOperator(FromConfig.XmlName);//配置XML操作类实例
                // XPath on the Key attribute, with TantouName placed inside the quotes as is; the
                // type keys built in Probe contain no quote.
                System.Data.DataSet ds = xmlConfig.GetDs("TreeNode/Nodes[@Key='" + TantouName + "']");
                if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        // A missing or empty Alias falls back to the key, so probes built by Probe
                        // never get an empty name.
                        return ds.Tables[0].Rows[0]["Alias"] == null || ds.Tables[0].Rows[0]["Alias"].ToString() == "" ? TantouName : ds.Tables[0].Rows[0]["Alias"].ToString();
                    }
                }

            }
            catch
            {
            }
            return TantouName;
        }
        /// <summary>
        /// 温度纠正值
        /// </summary>
        /// <param name="TantouType"></param>
        private static double TemCorrect(string TantouType)
        {
            // Unlike in TViewBind, the XMLOperator and GetDs calls sit outside the try, so a
            // failure there reaches the reader and GetProbe.
            XMLOperator xmlConfig = new XMLOperator(FromConfig.XmlName);//配置XML操作类实例
            System.Data.DataSet ds = xmlConfig.GetDs("TreeNode/Nodes[@Key='" + TantouType + "']");
            try
            {
                // A result with no tables makes Tables[0] throw, and the catch turns that into an
                // offset of 0.
                if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {

                        // The offset may hold a fraction such as "0.5". A text that is no number
                        // throws, is swallowed, and gives 0.
                        return ds.Tables[0].Rows[0]["TemValue"] == null || ds.Tables[0].Rows[0]["TemValue"].ToString() == "" ? 0 : Convert.ToDouble(ds.Tables[0].Rows[0]["TemValue"]);
                    }
                }
            }
            catch
            {
            }
            // With no matching node or no TemValue, the offset is 0 and the reading stays as
            // measured.
            return 0;
        }
        /// <summary>
        /// 湿度纠正值
        /// </summary>
        /// <param name="TantouType"></param>
        private static double HumCorrect(string TantouType)
        {
            // Same steps as TemCorrect but reads the HumValue column; failures inside the try also
            // give 0.
            XMLOperator xmlConfig = new XMLOperator(FromConfig.XmlName);//配置XML操作类实例
            System.Data.DataSet ds = xmlConfig.GetDs("TreeNode/Nodes[@Key='" + TantouType + "']");
            try
            {
                if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        // Example: a HumValue of "-1.5" lowers every humidity reading of that
                        // probe by 1.5.
                        return ds.Tables[0].Rows[0]["HumValue"] == null || ds.Tables[0].Rows[0]["HumValue"].ToString() == "" ? 0 : Convert.ToDouble(ds.Tables[0].Rows[0]["HumValue"]);
                    }
                }
            }
            catch
            {
            }
            return 0;
        }
        /// <summary>
        /// Does not check FromConfig.isUSBOpen. It sends one query over FromConfig.USB and returns
        /// the reply as text.
        /// </summary>
        public static string GetVersion()
        {
            byte[] outdata = new byte[9] { Convert.ToByte("00", 16), 
                                            Convert.ToByte("01", 16), 
                                            Convert.ToByte("86", 16), 
                                            Convert.ToByte("01", 16),  
                                            Convert.ToByte("00", 16),
                                            Convert.ToByte("00", 16),
                                            Convert.ToByte("00", 16),
                                            Convert.ToByte("00", 16),  
                                            Convert.ToByte("00", 16) };
            byte[] readData = new byte[9];
            ushort outPut = RDing.GetOutputLength(FromConfig.USB);
            ushort inPut = RDing.GetInputLength(FromConfig.USB);
            ulong written = 0;
            ulong read = 0;
            if (RDing.WriteUSB(FromConfig.USB, outdata, outPut, ref written))
            {
                RDing.ReadUSB(FromConfig.USB, readData, inPut, ref read);
                ASCIIEncoding encoding = new ASCIIEncoding();
                // All nine bytes are decoded, header bytes included. Zero bytes become NUL
                // characters and bytes above 127 become '?'.
                return encoding.GetString(readData);//读取版本号byte数组转换为string.
            }
            // Returned only when the write fails.
            return "NULL";
        }
    }
    /// <summary>
    /// Plain holder for a file name, an integer handle and a language string.
    /// </summary>
    public class StartSkypeArguments
    {
        #region Fields (3)

        private string fileName;
        private int handle;
        private string language;
        #endregion Fields

        #region Properties (3)

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public int Handle
        {
            get { return handle; }
            set { handle = value; }
        }

        public string Language
        {
            get { return language; }
            set { language = value; }
        }
        #endregion Properties
    }
}
