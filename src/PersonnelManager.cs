using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;

namespace NortaBex
{
    class PersonnelManager
        :IDisposable
    {
        private SQLiteConnection m_Conn=null;
        private bool _bDBNormalCondition = false;       //数据库是否正常可用
        public bool bDBNormalCondition
        {
            get { return _bDBNormalCondition; }
        }
        private string strSourceFilePathName="";        //数据文件名
        //以下用以区分特征编码以及各个特征分项
        private string _SplitStr= "#@#";
        public string SplitStr
        {
            get { return _SplitStr; }
            set { _SplitStr = value; }
        }
        public PersonnelManager(string strDataFilePathName)
        {//构造函数
            if (strDataFilePathName == null || strDataFilePathName.Length == 0)
            {
                m_Conn = null;
                throw new System.Exception("用于构建数据文件的参数不能为空");
            }
            strSourceFilePathName = strDataFilePathName;
            if (!File.Exists(strSourceFilePathName))
            {//说明需要新建数据库,新建数据库会填充基本字段，然后退出
                FileManager.CreateBaseFile(strSourceFilePathName);
                return;
            }
            //数据文件已经存在，直接初始化
            try
            {
                ConnectToDB(strSourceFilePathName);
                InitTables();           //初始化基本数据表
                if (0 == GetRecordCount("tags")) InsertDefaultTags();   //初始化标签数据，已有标签时不再重复写入
                if (0 == GetRecordCount("personnelStyle")) InsertDefaultStyle();       //初始化类型数据，已有类型时不再重复写入
                _bDBNormalCondition = true;     //现在数据库可用
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void Dispose()
        {//析构函数
            if (m_Conn != null)
            {
                m_Conn.Close();
                m_Conn = null;
            }
        }
        ~PersonnelManager()
        {
            Dispose();
        }
        /// <summary>
        /// 下面是由自己根据业务逻辑添加的响应函数
        /// </summary>
        //创建新的数据库
        public void CreateNewDatabase(string strDBName)
        {
            try
            {
                SQLiteConnection.CreateFile(strDBName);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("无法创建数据文件", ex);
            }
        }
        //链接到已有的数据库
        public void ConnectToDB(string strDBName)
        {
            DisConnect();   //先更新连接
            try
            {
                m_Conn = new SQLiteConnection("Data Source=" + strDBName + ";Version=3;");
                m_Conn.Open();               //链接到现有的数据库
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("无法连接到数据库", ex);
            }
        }
        //断开数据库连接
        public void DisConnect()
        {
            try
            {
                if (m_Conn != null)
                {
                    m_Conn.Close();
                    m_Conn = null;
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("无法断开数据库连接", ex);
            }
        }
        //初始化数据表
        private void InitTables()
        {
            string strSQLSentence = "CREATE TABLE IF NOT EXISTS tags (id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, tag TEXT NOT NULL)";
            if (!this.ExecuteSQL(strSQLSentence))
                throw new System.Exception("无法创建tags表");
            strSQLSentence = "CREATE TABLE IF NOT EXISTS personnelTags (id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, personnelid VARCHAR(20) NOT NULL, tagid INTEGER NOT NULL, tagdetail TEXT)";
            if (!this.ExecuteSQL(strSQLSentence))
                throw new System.Exception("无法创建personnelTags表");
            strSQLSentence = "CREATE TABLE IF NOT EXISTS personnelInfo (id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, personnelid VARCHAR(20) NOT NULL, name NVARCHAR(60) NOT NULL, styleid INTEGER NOT NULL)";
            if (!this.ExecuteSQL(strSQLSentence))
                throw new System.Exception("无法创建personnelInfo表");
            strSQLSentence = "CREATE TABLE IF NOT EXISTS personnelStyle (id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, describe TEXT NOT NULL)";
            if (!this.ExecuteSQL(strSQLSentence))
                throw new System.Exception("无法创建personnelStyle表");
        }
        //执行内嵌SQL命令句子
        public bool ExecuteSQL(string strSQLSentence)
        {
            if (m_Conn == null)
            {
                MessageBox.Show("请首先连接您需要的数据库文件", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                using (SQLiteCommand SQLCmd = new SQLiteCommand(strSQLSentence, m_Conn))
                    SQLCmd.ExecuteNonQuery();        //执行数据插入操作
            }
            catch (System.Exception)
            {//出现其他异常
                return false;
            }
            return true;
        }
        //批量执行同一个SQL命令，但是数据不同
        public bool ExecuteSQLWithPlaceHolders_B(string strSQLSentence, string[] strPlaceholder, Object[,] ObjData)
        {
            if (m_Conn == null)
                throw new System.NullReferenceException("数据库连接无效");
            if (strPlaceholder.Length != ObjData.GetLength(1))
            {
                MessageBox.Show("占位符数组与具体数据的列数不相符，处理中止", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw new ArgumentException("占位符数组和插入二维数据数组列数参数长度不一致");
            }
            byte[] pdata;
            for (int i = 0; i < ObjData.GetLength(0); i++)
            {
                using (SQLiteTransaction SQLTrans = m_Conn.BeginTransaction())
                {
                    try
                    {
                        using (SQLiteCommand SQLCmd = new SQLiteCommand(strSQLSentence, m_Conn))
                        {
                            SQLCmd.Prepare();
                            for (int m = 0; m < strPlaceholder.Length; m++)
                            {
                                pdata = (byte[])ObjData[i, m];
                                if (pdata == null)
                                {
                                    throw new System.NullReferenceException("在数据数组的位置(" + i + "," + m + ")处数据为空");
                                }
                                SQLCmd.Parameters.Add(strPlaceholder[m], DbType.Binary, pdata.Length).Value = pdata;
                            }
                            SQLCmd.ExecuteNonQuery();        //执行数据插入操作
                            SQLTrans.Commit();        //提交事务
                        }
                    }
                    catch (System.Exception)
                    {//出现其他异常
                        SQLTrans.Rollback();        //回滚事务
                        return false;
                    }
                }
            }
            return true;
        }
        //批量执行同一个SQL命令，但是数据不同
        public bool ExecuteSQLWithPlaceHolders_S(string strSQLSentence, string[] strPlaceholder, Object[,] strData)
        {
            if (m_Conn == null)
                throw new System.NullReferenceException("数据库连接无效");
            if (strPlaceholder.Length != strData.GetLength(1))
            {//说明给出的占位符与数行的个数不匹配，需要都确定个数，否则无法执行
                throw new ArgumentException("占位符数组和插入二维数据数组列数参数长度不一致");
            }
            for (int i = 0; i < strData.GetLength(0); i++)
            {
                using (SQLiteTransaction SQLTrans = m_Conn.BeginTransaction())
                {
                    try
                    {
                        using (SQLiteCommand SQLCmd = new SQLiteCommand(strSQLSentence, m_Conn))
                        {
                            SQLCmd.Prepare();
                            for (int m = 0; m < strPlaceholder.Length; m++)
                            {
                                SQLCmd.Parameters.Add(strPlaceholder[m], DbType.String).Value = strData[i, m];
                            }
                            SQLCmd.ExecuteNonQuery();        //执行数据插入操作
                            SQLTrans.Commit();        //提交事务
                        }
                    }
                    catch (System.Exception)
                    {//出现其他异常
                        SQLTrans.Rollback();        //回滚事务
                        return false;
                    }
                }
            }
            return true;
        }
        //批量执行同一个SQL命令，但是数据不同
        public bool ExecuteSQLWithPlaceHolder_B(string strSQLSentence, string[] strPlaceholder, Object[] objData)
        {
            if (m_Conn == null)
                throw new System.NullReferenceException("数据库连接无效");
            if (strPlaceholder.Length != objData.Length)
                throw new System.ArgumentException("参数中的占位符数组和数据数组长度不一致");

            byte[] pdata;
            using (SQLiteTransaction SQLTrans = m_Conn.BeginTransaction())
            {
                try
                {
                    using (SQLiteCommand SQLCmd = new SQLiteCommand(strSQLSentence, m_Conn))
                    {
                        SQLCmd.Prepare();
                        for (int i = 0; i < strPlaceholder.Length; i++)
                        {
                            pdata = (byte[])objData[i];
                            if (pdata == null)
                            {
                                throw new System.NullReferenceException("在数据数组的位置" + i + "处数据为空");
                            }
                            SQLCmd.Parameters.Add(strPlaceholder[i], DbType.Binary, pdata.Length).Value = pdata;
                        }
                        //执行
                        SQLCmd.ExecuteNonQuery();        //执行数据插入操作
                        SQLTrans.Commit();        //提交事务
                    }
                }
                catch (System.Exception e)
                {//出现其他异常
                    SQLTrans.Rollback();        //回滚事务
                    MessageBox.Show(e.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
        //批量执行同一个SQL命令，但是数据不同
        public bool ExecuteSQLWithPlaceHolder_S(string strSQLSentence, string[] strPlaceholder, string[] strData)
        {
            if (m_Conn == null)
            {
                MessageBox.Show("请首先连接您需要的数据库文件", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (strPlaceholder.Length != strData.Length)
            {//说明给出的占位符与数行的个数不匹配，需要都确定个数，否则无法执行
                MessageBox.Show("占位符数组与具体数据的列数不相符，处理中止", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            using (SQLiteTransaction SQLTrans = m_Conn.BeginTransaction())
            {
                try
                {
                    using (SQLiteCommand SQLCmd = new SQLiteCommand(strSQLSentence, m_Conn))
                    {
                        SQLCmd.Prepare();
                        for (int i = 0; i < strPlaceholder.Length; i++)
                        {
                            SQLCmd.Parameters.Add(strPlaceholder[i], DbType.String).Value = strData[i];
                        }
                        SQLCmd.ExecuteNonQuery();        //执行数据插入操作
                        SQLTrans.Commit();        //提交事务
                    }
                }
                catch (System.Exception e)
                {//出现其他异常
                    SQLTrans.Rollback();        //回滚事务
                    MessageBox.Show(e.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
        //初始化tags表
        private bool InsertDefaultTags()
        {
            string[] strInitValues = new string[]{
                "好勇斗狠、无故冲动（曾有打架斗殴、伤人、毁物行为）",
                "酗酒，且有过酒后闹事行为，或存在酒后闹事风险",
                "具有吸贩毒史",
                "有刑事治安案件或犯罪前科（含盗窃、诈骗、寻衅滋事、酒后闹事、涉黄赌毒等）",
                "不服务基层管理，多次未报备私自外出，故意隐藏活动轨迹、逃避管控的人员",
                "经常变更活动地址、无固定职业、无固定收入、无固定住所人员",
                "缠访闹访人员",
                "好赌或嫖嗜人员",
                "具有多次家暴史的人员",
                "安置帮教期内刑满释放人员（危安类原则上帮教期为5年；刑事类原则上为3年",
                "境外人员境内亲属",
                "重点人员（高风险人员、中风险人员、低风险人员）",
                "\"三失一偏\"人员（心理失衡、行为失常、生活失意、性格偏激）",
                "精神障碍患者",
                "排斥或抵制民族间交往交流交融的，或曾有收听收藏收看问题歌曲、民分音视频、问题书籍，或网上有搜素敏感词、辱骂民汉通婚、外出后蓄须等宗教极端浓厚行为",
                "长期不在辖区，未经历严打、JP、宣讲或严打期间因年龄",
                "年龄小、上学未打击处理",
                "曾在抖音、快手、朋友圈等网络平台发布过异常内容",
                "经常停机、变更电话号码或曾短期失联过",
                "有重大矛盾纠纷（含生活作风问题）、重大家庭变故、债务纠纷人员",
                "具有其他方面的异常行为，存在违法犯罪、滋事闹事潜在风险"
            };
            if (m_Conn == null)
            {
                MessageBox.Show("请首先连接您需要的数据库文件", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string strSQLSentence;
            for (int i = 0; i < strInitValues.Length; i++)
            {
                strSQLSentence = "INSERT OR IGNORE INTO tags(tag) VALUES(@strInitTag)";
                using (SQLiteTransaction SQLTrans = m_Conn.BeginTransaction())
                {
                    try
                    {
                        using (SQLiteCommand SQLCmd = new SQLiteCommand(strSQLSentence, m_Conn))
                        {
                            SQLCmd.Prepare();
                            SQLCmd.Parameters.Add("@strInitTag", DbType.String).Value = strInitValues[i];
                            SQLCmd.ExecuteNonQuery();        //执行数据插入操作
                            SQLTrans.Commit();        //提交事务
                        }
                    }
                    catch (System.Exception ex)
                    {//出现其他异常
                        SQLTrans.Rollback();        //回滚事务
                        throw new System.Exception("初始化标签值出错", ex);
                    }
                }
            }
            return true;
        }
        //初始化personnelStyle表
        public bool InsertDefaultStyle()
        {
            string[] strInitValues = new string[]{
                "已死亡",
                "户籍已迁出",
                "户籍在辖区"
            };
            if (m_Conn == null)
            {
                MessageBox.Show("请首先连接您需要的数据库文件", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string strSQLSentence;
            for (int i = 0; i < strInitValues.Length; i++)
            {
                strSQLSentence = "INSERT OR IGNORE INTO personnelStyle(describe) VALUES(@strInitStyle)";
                using (SQLiteTransaction SQLTrans = m_Conn.BeginTransaction())
                {
                    try
                    {
                        using (SQLiteCommand SQLCmd = new SQLiteCommand(strSQLSentence, m_Conn))
                        {
                            SQLCmd.Prepare();
                            SQLCmd.Parameters.Add("@strInitStyle", DbType.String).Value = strInitValues[i];
                            SQLCmd.ExecuteNonQuery();        //执行数据插入操作
                            SQLTrans.Commit();        //提交事务
                        }
                    }
                    catch (System.Exception)
                    {//出现其他异常
                        SQLTrans.Rollback();        //回滚事务
                        return false;
                    }
                }
            }
            return true;
        }
        //取表中的记录个数
        public int GetRecordCount(string strTableName)
        {
            if (strTableName == null || strTableName.Length == 0)
            {
                MessageBox.Show("请输入合适的表名", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            if (m_Conn == null)
            {
                MessageBox.Show("请首先连接您需要的数据库文件", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            int count = 0;
            string strSql = "SELECT COUNT(*) AS recCount FROM \"" + strTableName.Replace("\"", "\"\"") + "\"";
            try
            {
                using (SQLiteCommand SQLCmd = new SQLiteCommand(strSql, m_Conn))
                    count = Convert.ToInt32(SQLCmd.ExecuteScalar());
            }
            catch (System.Exception)
            {//出现其他异常
                return -1;
            }
            return count;
        }
        //得到数据库内部所有表的名字，输出的名字将按照字母序排序
        public bool GetAllTableName(out string[] strTableNames)
        {
            if (m_Conn == null)
            {
                MessageBox.Show("请首先连接您需要的数据库文件", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                strTableNames = null;
                return false;
            }
            string strSql = "SELECT COUNT(*) AS recCount FROM SQLITE_MASTER WHERE TYPE='table'";
            int count = 0;
            strTableNames = null;       //避免之前分配空间
            try
            {
                using (SQLiteCommand SQLCmd = new SQLiteCommand(strSql, m_Conn))
                    count = Convert.ToInt32(SQLCmd.ExecuteScalar());
                strTableNames = new string[count];      //为数组分配空间
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            strSql = "SELECT name FROM SQLITE_MASTER WHERE TYPE='table' ORDER BY name";
            try
            {
                using (SQLiteCommand SQLCmd = new SQLiteCommand(strSql, m_Conn))
                {
                    using (SQLiteDataReader SQLReader = SQLCmd.ExecuteReader())
                    {
                        int index = 0;
                        while (SQLReader.Read())
                        {
                            strTableNames[index++] = Convert.ToString(SQLReader["name"]);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }
        //得到所有标签提示信息
        public bool GetAllTags(out int[] nTagIds, out string[] strTags)
        {//得到标签变量
            strTags = null;     //需要取得的所有标签
            nTagIds = null;
            if (m_Conn == null)
            {
                MessageBox.Show("请首先连接您需要的数据库文件", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            int count = GetRecordCount("tags");
            if (count > 0)
            {
                strTags = new string[count];
                nTagIds = new int[count];
            }
            else
            {
                return false;
            }
            string strSql = "SELECT * FROM tags";
            try
            {
                using (SQLiteCommand SQLCmd = new SQLiteCommand(strSql, m_Conn))
                {
                    using (SQLiteDataReader SQLReader = SQLCmd.ExecuteReader())
                    {
                        int index = 0;
                        while (SQLReader.Read())
                        {
                            nTagIds[index] = Convert.ToInt32(SQLReader["id"]);
                            strTags[index] = Convert.ToString(SQLReader["tag"]);
                            index++;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show("获取标签列表时发生异常" + e.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        //得到当前人员信息
        public bool GetPersonnelInfo(out int[] nIds, out string[] strPersonnelId, out string[] name, out int[] styleId)
        {//得到人员基本信息
            nIds = null;
            strPersonnelId = null;
            name = null;
            styleId = null;
            if (m_Conn == null)
            {
                MessageBox.Show("请首先连接您需要的数据库文件", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            int count = GetRecordCount("personnelInfo");
            if (count > 0)
            {//分配空间之后，后续对数组的赋值才能生效
                nIds = new int[count];
                strPersonnelId = new string[count];
                name = new string[count];
                styleId = new int[count];
            }
            else
            {
                return false;
            }
            string strSql = "SELECT * FROM personnelInfo";
            try
            {
                using (SQLiteCommand SQLCmd = new SQLiteCommand(strSql, m_Conn))
                {
                    using (SQLiteDataReader SQLReader = SQLCmd.ExecuteReader())
                    {
                        int index = 0;
                        while (SQLReader.Read())
                        {
                            nIds[index] = Convert.ToInt32(SQLReader["id"]);
                            strPersonnelId[index] = Convert.ToString(SQLReader["personnelid"]);
                            name[index] = Convert.ToString(SQLReader["name"]);
                            styleId[index] = Convert.ToInt32(SQLReader["styleid"]);
                            index++;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show("获取标签列表时发生异常" + e.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        //得到当前人员的标签信息
        public bool GetPersonnelTags(string[] strPersonnel, out string[] strPersonnelTags, out string[] strDetail)
        {//得到人员标签的id描述
            strPersonnelTags = null;
            strDetail = null;
            if (m_Conn == null)
            {
                MessageBox.Show("请首先连接您需要的数据库文件", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (strPersonnel == null || strPersonnel.Length == 0)
            {
                MessageBox.Show("请首先填充人员信息", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //已经确定有个人员，有N个人员的话，应该有N个人员标签字符串
            strPersonnelTags = new string[strPersonnel.Length];
            strDetail = new string[strPersonnel.Length];
            for (int i = 0; i < strPersonnelTags.Length; i++)
            {//首先将所有数据置为空
                strPersonnelTags[i] = "";       //注意不能实用FIll函数统一赋值，否则所有字符串的拼接将是一样的
                strDetail[i] = "";
            }
            if (GetRecordCount("personnelTags") == 0)
            {
                return false;
            }
            int index;
            string strSql = "SELECT * FROM personnelTags";
            try
            {
                using (SQLiteCommand SQLCmd = new SQLiteCommand(strSql, m_Conn))
                {
                    using (SQLiteDataReader SQLReader = SQLCmd.ExecuteReader())
                    {
                        while (SQLReader.Read())
                        {
                            index = Array.IndexOf(strPersonnel, Convert.ToString(SQLReader["personnelid"]));
                            if (index < 0)
                            {//如果得到的数组为空，则表示该数据无效，无关特征数据，直接跳过这一行
                                MessageBox.Show("在身份证号码为" + Convert.ToString(SQLReader["personnelid"]) + "人员身上存在标签，但该人员信息不存在，请首先添加该人员信息或者删除对应的人员标签记录", Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                continue;
                            }
                            if (strPersonnelTags[index].Length == 0)
                            {
                                strPersonnelTags[index] += Convert.ToInt32(SQLReader["tagid"]).ToString();
                                strDetail[index] += Convert.ToString(SQLReader["tagdetail"]);
                            }
                            else
                            {
                                strPersonnelTags[index] += SplitStr + Convert.ToInt32(SQLReader["tagid"]).ToString();   //将数字转换为对应的字符串
                                strDetail[index] += SplitStr + Convert.ToString(SQLReader["tagdetail"]);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show("获取标签列表时发生异常" + e.Message, Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
