/*
 * Opens a SQLite address database and reads its five-level hierarchy (province, city, area,
 * street, village), each level filtered by the parent's code. GetAddrData first calls
 * GetRowCountOfAddrDBTable to size its progress steps, then adds one TreeNode per row and reports
 * progress through a BackgroundWorker. Every query shares the single connection held in
 * m_dbConnection, which the constructor or connectToAddrDB opens and which GetAllProvinces closes.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using System.ComponentModel;

namespace NortaBex
{
    class AddrSQLiteManager
    {
        /// <summary>
        /// Shared by every query in the class; connectToAddrDB replaces it with a new open
        /// connection.
        /// </summary>
        SQLiteConnection m_dbConnection;
        /// <summary>
        /// Read styles passed as nReadStyle; only 1 through 5 map to a table, so 0 and 6 end in the
        /// parameter-error branch.
        /// </summary>
        private const int nReadCustomData = 0;
        private const int nReadProvinceData = 1;
        private const int nReadCityData = 2;
        private const int nReadAreaData = 3;
        private const int nReadStreetData = 4;
        private const int nReadVillageData = 5;
        private const int nReadAllData = 6;

        // 构造函数
        public AddrSQLiteManager(string strDBPathName)
        {
            m_dbConnection = new SQLiteConnection("Data Source=" + strDBPathName + ";Version=3;");
            m_dbConnection.Open();
        }

        // 析构函数
        ~AddrSQLiteManager()
        {
            // The finalizer closes the connection only if one was ever created.
            if (m_dbConnection != null)
            {
                m_dbConnection.Close();
            }
        }

        public void connectToAddrDB()
        {
            string strRelativePathName = AppDomain.CurrentDomain.BaseDirectory;
            // The database file is looked up in the application's base directory rather than at a
            // caller-supplied path.
            m_dbConnection = new SQLiteConnection("Data Source="+strRelativePathName+"AddrDataPrirelix.dll;Version=3;");
            m_dbConnection.Open();
        }

        /// <summary>
        /// Returns the row count for the level chosen by nReadStyle under the given parent code, or
        /// -1 after an error message when there is no connection or the style is unmapped.
        /// </summary>
        public int GetRowCountOfAddrDBTable(int nReadStyle, string strParentCode)
        {
            // 检查数据库连接
            if (m_dbConnection == null)
            {
                MessageBox.Show("数据连接失败，请重新打开地址信息验证窗口。", Properties.Resources.Caption,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            //查询记录数量
            string strSQL = "";
            switch (nReadStyle)
            {
                case nReadProvinceData:
                    strSQL = "select count(*) from province";
                    break;
                case nReadCityData:
                    strSQL = "select count(*) from city where provinceCode = @code";
                    break;
                case nReadAreaData:
                    strSQL = "select count(*) from area where cityCode = @code";
                    break;
                case nReadStreetData:
                    strSQL = "select count(*) from street where areaCode = @code";
                    break;
                case nReadVillageData:
                    strSQL = "select count(*) from village where streetCode = @code";
                    break;
            }
            if (strSQL == "")
            {
                MessageBox.Show("数据参数错误。", Properties.Resources.Caption,
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            SQLiteCommand command = new SQLiteCommand(strSQL, m_dbConnection);
            // The province query has no @code placeholder, so only the lower levels bind it; a
            // null parent code is bound as an empty string.
            if (nReadStyle != nReadProvinceData)
                command.Parameters.AddWithValue("@code", strParentCode ?? "");
            return Convert.ToInt32(command.ExecuteScalar());
        }

        public bool GetAddrData(int nReadStyle,string strParentCode, TreeNodeCollection col, BackgroundWorker bw)
        {
            // 检查数据库连接
            if (m_dbConnection == null)
            {
                MessageBox.Show("数据连接失败，请重新打开地址信息验证窗口。", Properties.Resources.Caption,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Progress is spread over 90 points across the rows; for example, 30 rows give a step
            // of 3, so row 10 reports 30.
            double fStep = 90.0 / GetRowCountOfAddrDBTable(nReadStyle, strParentCode);
            int nCount = 0;
            string query = "";
            switch (nReadStyle)
            {
                case nReadProvinceData:
                    query = "select * from province";
                    break;
                case nReadCityData:
                    query = "select * from city where provinceCode = @code";
                    break;
                case nReadAreaData:
                    query = "select * from area where cityCode = @code";
                    break;
                case nReadStreetData:
                    query = "select * from street where areaCode = @code";
                    break;
                case nReadVillageData:
                    query = "select * from village where streetCode = @code";
                    break;
            }

            if (query == "")
            {
                MessageBox.Show("数据参数错误。", Properties.Resources.Caption,
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            nCount = 0;
            SQLiteCommand command = new SQLiteCommand(query, m_dbConnection);
            if (nReadStyle != nReadProvinceData)
                command.Parameters.AddWithValue("@code", strParentCode ?? "");
            // The query text mirrors the count query above, so the count and the rows read
            // describe the same set.
            SQLiteDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                TreeNode nodeItem = new TreeNode();
                // The node's Name keeps the row's code, the kind of value the next level's query
                // filters on, while Text holds the display name.
                nodeItem.Name = reader["code"].ToString();
                nodeItem.Text = reader["name"].ToString();
                col.Add(nodeItem);
                // The count is reported before it is incremented, so the first row reports 0 and
                // the last of n rows reports 90·(n−1)/n, just under 90.
                bw.ReportProgress((int)(nCount * fStep), "插入第" + nCount + "组数据。");
                ++nCount;
            }
            return true;
        }

        /// <summary>
        /// Shows each province in code order in a message box, then closes the shared connection,
        /// so further queries on this instance need connectToAddrDB to reopen it.
        /// </summary>
        public void GetAllProvinces()
        {
            string query = "select * from province order by code asc";
            SQLiteCommand command = new SQLiteCommand(query, m_dbConnection);
            SQLiteDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                MessageBox.Show("code: " + reader["code"] + "\tname: " + reader["name"]);
            }
            m_dbConnection.Close();
        }
    }
}
