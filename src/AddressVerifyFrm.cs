/*
 * Shows five-level administrative division data from a SQLite file in a tree view, lets the user
 * search it, and writes the full address of a double-clicked node into the selected cells of the
 * active worksheet. Each button handler and the Load handler fill an AddrVerifyBGThreadParam and
 * start BGWorker. BGWorker_DoWork opens the database, counts rows to scale progress, then reads
 * the division tables level by level and adds tree nodes through Invoke. BGWorker_ProgressChanged
 * updates the label and the bar, and BGWorker_RunWorkerCompleted re-enables the buttons. Tree node
 * Names hold division codes and are used as lookup keys. Load must run first, because its run
 * fills the province filter list that SelectReadProvinceBtn_Click parses.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Data.SQLite;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

namespace NortaBex
{
    public partial class AddressVerifyFrm : Form
    {
        /// <summary>
        /// Only builds the controls. The initial province list is loaded later by
        /// AddressVerifyFrm_Load through the background worker, not here.
        /// </summary>
        public AddressVerifyFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AddrVerifyBGThread传入参数结构
        /// </summary>
        private class AddrVerifyBGThreadParam
        {
            public int nDataDealStyle;      //参数处理类型。1，查询特定数据。2，读取指定范围数据
            public int nReadStyle;          //读取参数类型，nDataDealStyle为1时，参数为查询类型；为2时为要读取数据的下一级的行政区划级别
            public string strSearch;        //读取参数为查询参数
            public string strParentCode;    //指定读取时的编码参数

            /// <summary>
            /// The defaults mean a range read of province data. Neither constructor sets
            /// strParentCode, so it stays null until a caller assigns it; CreateAddrCommand turns a
            /// null value into an empty string before binding it.
            /// </summary>
            public AddrVerifyBGThreadParam()
            {
                nDataDealStyle = 2;
                nReadStyle = nReadProvinceData;
                strSearch = "";
            }

            /// <summary>
            /// Callers set strParentCode separately after this constructor, as the Load handler and
            /// SelectReadProvinceBtn_Click do for range reads.
            /// </summary>
            public AddrVerifyBGThreadParam(int nDataDealStyle, int nReadStyle, string strSearchValue)
            {
                this.nDataDealStyle = nDataDealStyle;
                this.nReadStyle = nReadStyle;
                this.strSearch = strSearchValue;
            }
        }//public class AddrVerifyBGThreadParam

        /// <summary>
        /// One value serves as the progress bar Maximum, the value shown on finish or cancel, and
        /// the upper bound checked in BGWorker_ProgressChanged. The worker reports 10 after
        /// connecting and spreads the remaining 90 over the rows it counts.
        /// </summary>
        private const Int32 nMaxProgress = 100;

        /// <summary>
        /// 从文本文件中读取行政区划数据
        /// </summary>
        public const Int32 nReadCustomData = 0;
        /// <summary>
        /// 从数据库文件中读 取省、自治区、直辖市级行政区划数据
        /// </summary>
        public const Int32 nReadProvinceData = 1;
        /// <summary>
        /// 从数据库文件中读取地、市、盟、地区 级行政区划数据
        /// </summary>
        public const Int32 nReadCityData = 2;
        /// <summary>
        /// 从数据库文件中读取区、县、县级市级行政区划数据
        /// </summary>
        public const Int32 nReadAreaData = 3;
        /// <summary>
        /// 从数据库文件中读取街道、镇、乡级行政区划数据
        /// </summary>
        public const Int32 nReadStreetData = 4;
        /// <summary>
        /// 从数据库文件中读取行政村级行政区划数据
        /// </summary>
        public const Int32 nReadVillageData = 5;
        /// <summary>
        /// 从数据库文件中读取全部行政区划数据
        /// </summary>
        public const Int32 nReadAllData = 6;
        /// <summary>
        /// 从数据库文件中初始化数据
        /// </summary>
        public const Int32 nReadInitData = 7;
        /// <summary>
        /// 从数据库文件中初始化指定省份下全部行政区划数据
        /// </summary>
        public const Int32 nReadSpecifyProvinceData = 8;

        /// <summary>
        /// Sets up the search-level list and the progress bar, then starts the first background
        /// run, which fills SelectReadProvinceCbx. Until that run completes, SelectReadProvinceBtn
        /// stays disabled, both by its designer setting and by DoWork.
        /// </summary>
        private void AddressVerifyFrm_Load(object sender, EventArgs e)
        {
            //初始化查询下拉列表
            FindStyleCbx.Items.Clear();
            // The order of these five items matters. FindAddrBtn_Click maps SelectedIndex + 1 to a
            // read style, so index 0 becomes nReadProvinceData (1) and index 4 becomes
            // nReadVillageData (5).
            FindStyleCbx.Items.Add("省、自治区、直辖市级别");
            FindStyleCbx.Items.Add("地区、地级市级别");
            FindStyleCbx.Items.Add("区、县、县级市级别");
            FindStyleCbx.Items.Add("乡镇、街道级别");
            FindStyleCbx.Items.Add("村、庄级别");
            // A DropDownList combo box needs an explicit selection. With index 0 preselected,
            // SelectedIndex is never -1 when the search button is clicked, so the mapped read
            // style is never 0.
            FindStyleCbx.SelectedIndex = 0;

            //初始化进度条
            BackgroundDealPbr.Maximum = nMaxProgress;

            //初始化表格内容
            AddrVerifyBGThreadParam param = new AddrVerifyBGThreadParam(2, nReadInitData, "");
            // The init query "select * from province" has no @value, so CreateAddrCommand does not
            // bind this code. It is set only so that the field is not null.
            param.strParentCode = @"";
            // The worker must not be busy at this point, or RunWorkerAsync throws
            // InvalidOperationException. This is the form's first run, so nothing else can be
            // running yet.
            BGWorker.RunWorkerAsync(param);
        }

        /// <summary>
        /// 将完整信息写入到单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WriteToCellBtn_Click(object sender, EventArgs e)
        {
            // pWsheet is not read later in this handler. The cells written come from the active
            // window's selection.
            Worksheet pWsheet = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;

            // The selection is cast to a Range. If the user has selected something other than
            // cells, such as a shape, this assignment fails before the count check runs.
            Microsoft.Office.Interop.Excel.Range pRange = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            // An empty selection stops here with an error message, and no cell is touched.
            // Otherwise every cell in the selection, including each cell of a multi-cell block,
            // receives the same trimmed address text built by AddressTvw_NodeMouseDoubleClick.
            if ( 0 == pRange.Cells.Count )
            {
                MessageBox.Show( @"您必须首先选中单元格，才能向对应单元格中插入查询地址结果。", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }//if ( 0 == pRange.Cells.Count )

            //向选定单元格中写入地址信息
            foreach (Object rangeObject in pRange.Cells)
            {
                ( (Microsoft.Office.Interop.Excel.Range)rangeObject ).Value2 = AllAddrDataTbx.Text.Trim();
            }//foreach (Object rangeObject in pRange.Cells)
        }

        /// <summary>
        /// 生成数据库命令，查询语句中的@value由参数值填充
        /// </summary>
        /// <param name="strQuery"></param>
        /// <param name="dbConnection"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static SQLiteCommand CreateAddrCommand( string strQuery, SQLiteConnection dbConnection, string strValue )
        {
            // Builds the command on the caller's open connection. Each caller executes the command
            // straight away, and the readers stay open inside the nested loops of BGWorker_DoWork.
            SQLiteCommand cmd = new SQLiteCommand( strQuery, dbConnection );
            // Only queries that contain the placeholder get a parameter. Fixed queries such as
            // "select * from province" can therefore be passed any strValue, and the value is
            // ignored.
            if ( strQuery.Contains( @"@value" ) )
            {
                // Binding the value as a parameter keeps codes and search text out of the SQL
                // text, so LIKE wildcards such as "%abc%" reach SQLite as data. A null value is
                // bound as an empty string.
                cmd.Parameters.AddWithValue( @"@value", strValue ?? "" );
            }//if ( strQuery.Contains( @"@value" ) )
            return cmd;
        }

        /// <summary>
        /// 获取数据库表条目数
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="nReadStyle"></param>
        /// <param name="strParentCode"></param>
        /// <returns></returns>
        public Int32 GetRowCountOfAddrDBTable( SQLiteConnection dbConnection, int nReadStyle, string strParentCode )
        {
            //生成数据库连接
            if ( null == dbConnection )
            {
                MessageBox.Show( @"数据连接失败，请重新打开地址信息验证窗口。", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
                return -1;
            }//if ( null == dbConnection )

            //读取数据库中指定范围数据，并生成树形图
            string strQuery = "";
            // Picks the table that the later range read will walk first, so the count matches the
            // unit that BGWorker_DoWork advances its progress counter on. For nReadAllData the
            // unit is one province; for nReadSpecifyProvinceData it is one city of strParentCode.
            switch ( nReadStyle )
            {
                // These three styles count the whole province table. No placeholder appears, so
                // strParentCode is ignored.
                case nReadAllData:  //第一个参数必须为空
                case nReadInitData:  //第一个参数必须为空
                case nReadProvinceData:  //第一个参数必须为空
                    strQuery = "select count(*) from province"; //查询省级数据
                    break;
                // Counts the cities that belong to one province code. For example, if
                // strParentCode matches 5 city rows, the method returns 5, and the worker's factor
                // becomes 90.0 / 5 = 18.
                case nReadSpecifyProvinceData: //第一个参数不能为空
                case nReadCityData: //第一个参数不能为空
                    strQuery = "select count(*) from city where provinceCode = @value"; //查询省级特定数据
                    break;
                case nReadAreaData:
                    strQuery = "select count(*) from area where cityCode = @value"; //查询省级特定数据
                    break;
                case nReadStreetData:
                    strQuery = "select count(*) from street where areaCode = @value"; //查询省级特定数据
                    break;
                case nReadVillageData:
                    strQuery = "select count(*) from village where streetCode = @value"; //查询省级特定数据
                    break;
            }//switch( nReadStyle )

            // No case matched the read style, so there is no query to run. The caller receives -1
            // after the message box.
            if ( "" == strQuery )
            {
                MessageBox.Show( @"数据参数错误。", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
                return -1;
            }//if( "" == strQuery )

            // SQLite returns count(*) as a 64-bit integer, and Convert.ToInt32 narrows it. The
            // result is 0 when nothing matches, which callers must handle before dividing.
            return Convert.ToInt32( CreateAddrCommand( strQuery, dbConnection, strParentCode ).ExecuteScalar() );
        }

        /// <summary>
        /// 获取数据库表条目数
        /// </summary>
        /// <param name="dbConnection"></param>
        /// <param name="nReadStyle"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public Int32 GetRowCountOfAddrDBTableByName( SQLiteConnection dbConnection, int nReadStyle, string strName )
        {
            //生成数据库连接
            if ( null == dbConnection )
            {
                MessageBox.Show( @"数据连接失败，请重新打开地址信息验证窗口。", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
                return -1;
            }//if ( null == dbConnection )

            //读取数据库中指定范围数据，并生成树形图
            string strQuery = "";
            // Counts rows whose name matches strName at the chosen level. The search branch of
            // BGWorker_DoWork uses this count to stop early when nothing matches and to scale
            // progress. Unlike GetRowCountOfAddrDBTable, nReadAllData has no case here.
            switch ( nReadStyle )
            {
                // strName comes from FindAddrBtn_Click already wrapped as "%text%", so LIKE
                // matches the text anywhere in the name. For example, "abc" becomes "%abc%".
                case nReadInitData:
                case nReadProvinceData:
                    strQuery = "select count(*) from province where name like @value"; //查询省级数据
                    break;
                case nReadSpecifyProvinceData:
                case nReadCityData:
                    strQuery = "select count(*) from city where name like @value"; //查询省级特定数据
                    break;
                case nReadAreaData:
                    strQuery = "select count(*) from area where  name like @value"; //查询省级特定数据
                    break;
                case nReadStreetData:
                    strQuery = "select count(*) from street where  name like @value"; //查询省级特定数据
                    break;
                case nReadVillageData:
                    strQuery = "select count(*) from village where  name like @value"; //查询省级特定数据
                    break;
            }//switch( nReadStyle )

            // Read styles outside the listed cases end here and return -1.
            if ( "" == strQuery )
            {
                MessageBox.Show( @"数据参数错误。", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
                return -1;
            }//if( "" == strQuery )

            // Returns the number of matching names at this level only. The descendant rows that
            // the search later loads under each match are not included.
            return Convert.ToInt32( CreateAddrCommand( strQuery, dbConnection, strName ).ExecuteScalar() );
        }

        /// <summary>
        /// 后台线程处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BGWorker_DoWork( object sender, DoWorkEventArgs e )
        {
            //初始化界面控件状态
            SelectReadProvinceBtn.Invoke( ( MethodInvoker )(() =>
                                                                {
                                                                    // All three buttons are disabled before any work
                                                                    // starts, so the user cannot start a second run
                                                                    // (RunWorkerAsync throws while the worker is busy)
                                                                    // or write a half-built address.
                                                                    // BGWorker_RunWorkerCompleted enables them again on
                                                                    // every exit path, including early returns.
                                                                    SelectReadProvinceBtn.Enabled = false;
                                                                })
            );

            FindAddrBtn.Invoke((MethodInvoker)(() =>
                                                    {
                                                        FindAddrBtn.Enabled = false;
                                                    })
            );

            WriteToCellBtn.Invoke((MethodInvoker)(() =>
                                                    {
                                                        WriteToCellBtn.Enabled = false;
                                                    })
            );

            //获取参数值
            AddrVerifyBGThreadParam taskAddrVerify = null;
            // The argument is the AddrVerifyBGThreadParam that was passed to RunWorkerAsync. If
            // the argument is missing, the handler returns without doing any work, and the
            // completed handler still re-enables the buttons.
            if ( null != e.Argument )
            {
                taskAddrVerify = ( AddrVerifyBGThreadParam )e.Argument;
            }//if( null != e.Argument )
            else
            {
                MessageBox.Show( @"无法获取必要的参数，处理线程退出！", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }//if( null != e.Argument )

            // Progress 0 with a text message only updates the status label. The bar stays at 0
            // until the connection step reports 10.
            BGWorker.ReportProgress( 0, @"参数收集完成" );
            if ( null == taskAddrVerify )
            {
                MessageBox.Show( @"参数错误，处理线程退出！", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }//        if ( null == taskAddrVerify )
            BGWorker.ReportProgress( 0, @"参数转换完成" );

            //生成数据库连接
            string addrDBfile = ETAssistant.Default.InstallPath + @"\AddrDataPrirelix.dll";
            // The database file sits under the configured install path. The connection string
            // selects SQLite format version 3.
            SQLiteConnection dbConnection;
            try
            {
                // Opening the connection can fail, for example when the file is missing or locked.
                // The exception message is shown and the run ends; the completed handler then
                // reports the run as finished and re-enables the buttons.
                dbConnection = new SQLiteConnection(@"Data Source=" + addrDBfile + ";Version=3;");
                dbConnection.Open();
            }
            catch (Exception exception)
            {
                MessageBox.Show( @"无法连接数据源，处理线程退出！" + exception.Message, NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }//catch(Excepttion exception)
            // The first 10 percent stands for setup. Every later report uses nProcessIndex *
            // processValueFactor, which adds at most 90, so the bar stays within 0 to 100.
            BGWorker.ReportProgress( 10, @"连接数据库完成。" );

            //处理参数
            if (taskAddrVerify.nDataDealStyle == 1)
            {
                int nProvinceIndex;
                int nCityIndex;
                int nAreaIndex;
                int nStreetIndex;
                int nVillageIndex;

                // The counter advances once per top-level match, so progress grows with the number
                // of matches, not with the number of nodes added.
                int nProcessIndex = 0;  //指示UI的处理进度
                
                //计算进度变化的基数
                Int32 nRowCount;
                // The row count is taken before any node is created, so an empty result ends the
                // run without touching the tree.
                nRowCount = GetRowCountOfAddrDBTableByName(dbConnection, taskAddrVerify.nReadStyle, taskAddrVerify.strSearch);
                if (0 == nRowCount)
                {
                    MessageBox.Show( @"找不到满足条件的地址信息", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    //彻底关闭进度条
                    BGWorker.ReportProgress(nMaxProgress, @"连接数据库完成。");
                    return;
                }//if( 0 == nRowCount)
                
                // Spreads the remaining 90 percent over the matches. For example, with 34 matches
                // the factor is about 2.647, and after the 17th match the bar shows (int)(17 *
                // 2.647) = 45.
                double processValueFactor = 90.0 / nRowCount;

                //TreeNode导入测试
                TreeNode ProvinceNode;
                TreeNode CityNode;
                TreeNode AreaNode;
                TreeNode StreetNode;
                TreeNode VillageNode;

                string strQuery;
                SQLiteDataReader dataReaderProvince;
                SQLiteDataReader dataReaderCity;
                SQLiteDataReader dataReaderArea;
                SQLiteDataReader dataReaderStreet;
                SQLiteDataReader dataReaderVillage;

                // Each case runs one search query at the requested level. For every match, it
                // builds or reuses the ancestor nodes and then loads the whole subtree below the
                // match. The result is a tree path from the province down to every village under
                // each hit.
                switch( taskAddrVerify.nReadStyle)
                {
                    case nReadProvinceData:
                        strQuery = "select * from province where name like @value";
                        // Matching provinces become root nodes. Each one is then expanded into its
                        // full city, area, street and village subtree with one query per parent
                        // node.
                        dataReaderProvince = CreateAddrCommand(strQuery, dbConnection, taskAddrVerify.strSearch).ExecuteReader();
                        while (dataReaderProvince.Read())
                        {
                            ProvinceNode = new TreeNode();
                            ProvinceNode.Name = dataReaderProvince[@"code"].ToString();
                            ProvinceNode.Text = dataReaderProvince[@"name"].ToString();
                            // Invoke runs the delegate on the UI thread and waits for it to
                            // finish. The node variables, declared outside the loops and
                            // reassigned on each row, are therefore read while they still hold the
                            // current row.
                            AddressTvw.Invoke((MethodInvoker)(() =>
                                                                {
                                                                    nProvinceIndex = AddressTvw.Nodes.Add(ProvinceNode);
                                                                    // The lookup by Name uses the province code, so the
                                                                    // node just added is found by its code key. If two
                                                                    // root nodes share a code, the first one is the node
                                                                    // that is expanded.
                                                                    AddressTvw.Nodes[ProvinceNode.Name].Expand();
                                                                })
                            );

                            ++nProcessIndex;
                            BGWorker.ReportProgress( ( int )( nProcessIndex * processValueFactor ),
                                                     @"正在导入第" + nProcessIndex + @"组数据: " + ProvinceNode.Text );
                        
                            // A new command and reader are created for each province. All nested
                            // readers share the same open connection while the outer reader is
                            // still being read.
                            strQuery = "select * from city where provinceCode = @value";
                            dataReaderCity = CreateAddrCommand(strQuery, dbConnection, ProvinceNode.Name).ExecuteReader();
                            while (dataReaderCity.Read())
                            {
                                CityNode = new TreeNode();
                                CityNode.Name = dataReaderCity[@"code"].ToString();
                                CityNode.Text = dataReaderCity[@"name"].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                                                    {
                                                                        nCityIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes.Add(CityNode);
                                                                    })
                                );


                                if (nReadSpecifyProvinceData == taskAddrVerify.nReadStyle)
                                {
                                    ++nProcessIndex;
                                }//if( nReadSpecifyProvinceData == taskAddrVerify.nReadStyle)
                                BGWorker.ReportProgress(
                                    (int) (nProcessIndex*processValueFactor),
                                    @"正在导入第" + nProcessIndex + @"组数据: " + CityNode.Text);

                                // Children are attached by walking Nodes[code] from the root at
                                // each level. Every ancestor therefore has to be in the tree
                                // already under its code, which the loop order guarantees.
                                strQuery = "select * from area where cityCode = @value";
                                dataReaderArea = CreateAddrCommand(strQuery, dbConnection, CityNode.Name).ExecuteReader();

                                while (dataReaderArea.Read())
                                {
                                    AreaNode = new TreeNode();
                                    AreaNode.Name = dataReaderArea[@"code"].ToString();
                                    AreaNode.Text = dataReaderArea[@"name"].ToString();
                                    AddressTvw.Invoke((MethodInvoker)(() =>
                                                                        {
                                                                            nAreaIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Add(AreaNode);
                                                                        })
                                    );
                                    BGWorker.ReportProgress(
                                        (int) (nProcessIndex*processValueFactor),
                                        @"正在导入第" + nProcessIndex + @"组数据: " + AreaNode.Text);


                                    strQuery = "select * from street where areaCode = @value";
                                    dataReaderStreet = CreateAddrCommand(strQuery, dbConnection, AreaNode.Name).ExecuteReader();

                                    while (dataReaderStreet.Read())
                                    {
                                        StreetNode = new TreeNode();
                                        StreetNode.Name = dataReaderStreet[@"code"].ToString();
                                        StreetNode.Text = dataReaderStreet[@"name"].ToString();
                                        AddressTvw.Invoke((MethodInvoker)(() =>
                                                                            {
                                                                                nStreetIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes.Add(StreetNode);
                                                                            })
                                        );
                                        BGWorker.ReportProgress(
                                            (int) (nProcessIndex*processValueFactor),
                                            @"正在导入第" + nProcessIndex + @"组数据: " + StreetNode.Text);

                                        // The innermost level. Every village row adds one leaf and
                                        // reports progress with the same counter value, so the bar
                                        // does not move within a single match.
                                        strQuery = "select * from village where streetCode=@value";
                                        dataReaderVillage = CreateAddrCommand(strQuery, dbConnection, StreetNode.Name).ExecuteReader();

                                        while (dataReaderVillage.Read())
                                        {
                                            VillageNode = new TreeNode();
                                            VillageNode.Name = dataReaderVillage[@"code"].ToString();
                                            VillageNode.Text = dataReaderVillage[@"name"].ToString();
                                            AddressTvw.Invoke((MethodInvoker)(() =>
                                                                                {
                                                                                    nVillageIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes[StreetNode.Name].Nodes.Add(VillageNode);
                                                                                })
                                            );
                                            BGWorker.ReportProgress(
                                                (int) (nProcessIndex*processValueFactor),
                                                @"正在导入第" + nProcessIndex + @"组数据: " + VillageNode.Text);

                                            // Cancellation is checked only here, once per village
                                            // row. A branch without villages is read to its end
                                            // before the worker notices a CancelAsync request.
                                            if (BGWorker.CancellationPending)
                                            {
                                                BGWorker.ReportProgress(nMaxProgress, @"正在取消循环操作...");
                                                e.Cancel = true;
                                                return;
                                            }//if (BGWorker.CancellationPending)
                                        }//while (dataReaderVillage.Read())
                                    }//while (dataReaderStreet.Read())
                                }//while (dataReaderStreet.Read())

                            }//while (dataReaderCity.Read())
                        
                            // Expands the whole tree, not just the new province. Nodes loaded by
                            // earlier runs are expanded as well.
                            AddressTvw.Invoke((MethodInvoker)(() =>
                                                                {
                                                                    AddressTvw.ExpandAll();
                                })
                            );
                        }
                        break;

                    case nReadCityData:
                        // The join adds the province name. The columns come back by position: 0
                        // city name, 1 city code, 2 province code, 3 province name. The code below
                        // reads the province code and name by index 2 and 3.
                        strQuery = "SELECT c.name, c.code, c.provinceCode, p.name FROM city AS c INNER JOIN province AS p ON c.provinceCode = p.code WHERE c.name like @value";
                        dataReaderCity = CreateAddrCommand(strQuery, dbConnection, taskAddrVerify.strSearch).ExecuteReader();
                        while (dataReaderCity.Read())
                        {
                            // Find searches by node Name, which holds a code. Column 2 is
                            // provinceCode, so cities of the same province share one node.
                            if ( 0 >= AddressTvw.Nodes.Find(dataReaderCity[2].ToString(), false).Count() )
                            {
                                ProvinceNode = new TreeNode();
                                ProvinceNode.Name = dataReaderCity[@"provinceCode"].ToString();
                                ProvinceNode.Text = dataReaderCity[3].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                                                    {
                                                                        nProvinceIndex = AddressTvw.Nodes.Add(ProvinceNode);
                                                                    })
                                );
                            }//if ( 0 >= AddressTvw.Nodes.Find(dataReaderCity[2].ToString(), false).Count() )
                            else
                            {
                                // Reuses the existing root node with that province code. The city
                                // is then attached under Nodes[ProvinceNode.Name], which is the
                                // same node unless two roots share the code.
                                ProvinceNode = AddressTvw.Nodes.Find(dataReaderCity[2].ToString(), false)[0];
                            }//if ( 0 >= AddressTvw.Nodes.Find(dataReaderCity[2].ToString(), false).Count() )

                            // Each matched city is added as a new child even if a node with that
                            // code already exists. Duplicate codes under one province can then
                            // make the Nodes[code] lookups below return the first of them.
                            CityNode = new TreeNode();
                            CityNode.Name = dataReaderCity[@"code"].ToString();
                            CityNode.Text = dataReaderCity[@"name"].ToString();
                            // Expanding the province and the matched city shows the hit straight
                            // away. Its descendants stay collapsed unless the user opens them.
                            AddressTvw.Invoke((MethodInvoker)(() => {
                                nCityIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes.Add(CityNode);
                                AddressTvw.Nodes[ProvinceNode.Name].Expand();
                                AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Expand();
                            })
                            );

                            // Progress here advances once per matched city. The divisor is the
                            // city-level count from GetRowCountOfAddrDBTableByName, so the last
                            // match reaches 10 + 90 percent.
                            ++nProcessIndex;
                            BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor),
                                                    @"正在导入第" + nProcessIndex + @"组数据: " + CityNode.Text);

                            strQuery = "select * from area where cityCode = @value";
                            dataReaderArea = CreateAddrCommand(strQuery, dbConnection, CityNode.Name).ExecuteReader();

                            while (dataReaderArea.Read())
                            {
                                AreaNode = new TreeNode();
                                AreaNode.Name = dataReaderArea[@"code"].ToString();
                                AreaNode.Text = dataReaderArea[@"name"].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                                                    {
                                                                        nAreaIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Add(AreaNode);
                                                                    })
                                );
                                BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor),
                                                        @"正在导入第" + nProcessIndex + @"组数据: " + AreaNode.Text);


                                strQuery = "select * from street where areaCode = @value";
                                dataReaderStreet = CreateAddrCommand(strQuery, dbConnection, AreaNode.Name).ExecuteReader();

                                while (dataReaderStreet.Read())
                                {
                                    StreetNode = new TreeNode();
                                    StreetNode.Name = dataReaderStreet[@"code"].ToString();
                                    StreetNode.Text = dataReaderStreet[@"name"].ToString();
                                    AddressTvw.Invoke((MethodInvoker)(() => {
                                        nStreetIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes.Add(StreetNode);
                                    })
                                    );
                                    BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor),
                                                            @"正在导入第" + nProcessIndex + @"组数据: " + StreetNode.Text);

                                    strQuery = "select * from village where streetCode=@value";
                                    dataReaderVillage = CreateAddrCommand(strQuery, dbConnection, StreetNode.Name).ExecuteReader();

                                    while (dataReaderVillage.Read())
                                    {
                                        VillageNode = new TreeNode();
                                        VillageNode.Name = dataReaderVillage[@"code"].ToString();
                                        VillageNode.Text = dataReaderVillage[@"name"].ToString();
                                        AddressTvw.Invoke((MethodInvoker)(() => {
                                            nVillageIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes[StreetNode.Name].Nodes.Add(VillageNode);
                                        })
                                        );
                                        BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor),
                                                                @"正在导入第" + nProcessIndex + @"组数据: " + VillageNode.Text);

                                        if (BGWorker.CancellationPending)
                                        {
                                            BGWorker.ReportProgress(nMaxProgress, @"正在取消循环操作...");
                                            e.Cancel = true;
                                            return;
                                        }//if (BGWorker.CancellationPending)
                                    }//while (dataReaderVillage.Read())
                                }//while (dataReaderStreet.Read())
                            }//while (dataReaderStreet.Read())
                        }//while (dataReaderCity.Read())
                        
                        break;

                    case nReadAreaData:
                        // Column positions: 0 area name, 1 area code, 2 province code, 3 city
                        // code, 4 province name, 5 city name. The ancestor lookups below read
                        // indexes 2 and 3 for codes and indexes 4 and 5 for display text.
                        strQuery = "SELECT a.name, a.code, a.provinceCode, a.cityCode, p.name, c.name FROM area as a INNER JOIN city AS c ON a.cityCode = c.code INNER JOIN province AS p ON a.provinceCode = p.code WHERE a.name like @value";
                        dataReaderArea = CreateAddrCommand(strQuery, dbConnection, taskAddrVerify.strSearch).ExecuteReader();
                        while (dataReaderArea.Read())
                        {
                            // Creates the province root only when no root with this code exists.
                            // Several areas of the same province therefore collect under one root.
                            if (0 >= AddressTvw.Nodes.Find(dataReaderArea[2].ToString(), false).Count())
                            {
                                ProvinceNode = new TreeNode();
                                ProvinceNode.Name = dataReaderArea[@"provinceCode"].ToString();
                                ProvinceNode.Text = dataReaderArea[4].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                {
                                    nProvinceIndex = AddressTvw.Nodes.Add(ProvinceNode);
                                })
                                );
                            }//if ( 0 >= AddressTvw.Nodes.Find(dataReaderArea[2].ToString(), false).Count() )
                            else
                            {
                                ProvinceNode = AddressTvw.Nodes.Find(dataReaderArea[2].ToString(), false)[0];
                            }//if ( 0 >= AddressTvw.Nodes.Find(dataReaderArea[2].ToString(), false).Count() )

                            // The city is searched only among the province's direct children, so
                            // the same city code under another province does not count as a match.
                            if (0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderArea[3].ToString(), false).Count())
                            {
                                CityNode = new TreeNode();
                                CityNode.Name = dataReaderArea[@"cityCode"].ToString();
                                CityNode.Text = dataReaderArea[5].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() => {
                                    nCityIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes.Add(CityNode);
                                })
                                );
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderArea[3].ToString(), false).Count() )
                            else
                            {
                                CityNode = AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderArea[3].ToString(), false)[0];
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderArea[3].ToString(), false).Count() )

                            // The matched area is always added as a new node. Its street and
                            // village subtree is then loaded below it, as in the province and city
                            // cases.
                            AreaNode = new TreeNode();
                            AreaNode.Name = dataReaderArea[@"code"].ToString();
                            AreaNode.Text = dataReaderArea[@"name"].ToString();
                            // Expands the path from the root down to the matched area so that the
                            // hit is visible inside its province and city.
                            AddressTvw.Invoke((MethodInvoker)(() => {
                                nAreaIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Add(AreaNode);
                                AddressTvw.Nodes[ProvinceNode.Name].Expand();
                                AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Expand();
                                AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Expand();
                            })
                            );

                            BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor),
                                                    @"正在导入第" + nProcessIndex + @"组数据: " + AreaNode.Text);

                            strQuery = "select * from street where areaCode = @value";
                            dataReaderStreet = CreateAddrCommand(strQuery, dbConnection, AreaNode.Name).ExecuteReader();

                            while (dataReaderStreet.Read())
                            {
                                StreetNode = new TreeNode();
                                StreetNode.Name = dataReaderStreet[@"code"].ToString();
                                StreetNode.Text = dataReaderStreet[@"name"].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() => {
                                    nStreetIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes.Add(StreetNode);
                                })
                                );
                                BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor),
                                                        @"正在导入第" + nProcessIndex + @"组数据: " + StreetNode.Text);

                                strQuery = "select * from village where streetCode=@value";
                                dataReaderVillage = CreateAddrCommand(strQuery, dbConnection, StreetNode.Name).ExecuteReader();

                                while (dataReaderVillage.Read())
                                {
                                    VillageNode = new TreeNode();
                                    VillageNode.Name = dataReaderVillage[@"code"].ToString();
                                    VillageNode.Text = dataReaderVillage[@"name"].ToString();
                                    AddressTvw.Invoke((MethodInvoker)(() => {
                                        nVillageIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes[StreetNode.Name].Nodes.Add(VillageNode);
                                    })
                                    );
                                    BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor),
                                                            @"正在导入第" + nProcessIndex + @"组数据: " + VillageNode.Text);

                                    if (BGWorker.CancellationPending)
                                    {
                                        BGWorker.ReportProgress(nMaxProgress, @"正在取消循环操作...");
                                        e.Cancel = true;
                                        return;
                                    }//if (BGWorker.CancellationPending)
                                }//while (dataReaderVillage.Read())
                            }//while (dataReaderStreet.Read())
                        }//while (dataReaderArea.Read())

                        break;
                    case nReadStreetData:
                        // Column positions: 0 street name, 1 street code, 2 province code, 3 city
                        // code, 4 area code, 5 area name, 6 city name, 7 province name. Indexes 2
                        // to 4 give the ancestor codes and indexes 5 to 7 give their names.
                        strQuery = "SELECT s.name, s.code, s.provinceCode, s.cityCode, s.areaCode, a.name, c.name, p.name FROM street as s INNER JOIN area as a ON s.areaCode = a.code INNER JOIN city AS c ON s.cityCode = c.code INNER JOIN province AS p ON s.provinceCode = p.code WHERE s.name like @value";
                        dataReaderStreet = CreateAddrCommand(strQuery, dbConnection, taskAddrVerify.strSearch).ExecuteReader();
                        while (dataReaderStreet.Read())
                        {
                            if (0 >= AddressTvw.Nodes.Find(dataReaderStreet[2].ToString(), false).Count())
                            {
                                ProvinceNode = new TreeNode();
                                ProvinceNode.Name = dataReaderStreet[@"provinceCode"].ToString();
                                ProvinceNode.Text = dataReaderStreet[7].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                {
                                    nProvinceIndex = AddressTvw.Nodes.Add(ProvinceNode);
                                })
                                );
                            }//if ( 0 >= AddressTvw.Nodes.Find(dataReaderStreet[2].ToString(), false).Count() )
                            else
                            {
                                ProvinceNode = AddressTvw.Nodes.Find(dataReaderStreet[2].ToString(), false)[0];
                            }//if ( 0 >= AddressTvw.Nodes.Find(dataReaderStreet[2].ToString(), false).Count() )

                            if (0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderStreet[3].ToString(), false).Count())
                            {
                                CityNode = new TreeNode();
                                CityNode.Name = dataReaderStreet[@"cityCode"].ToString();
                                CityNode.Text = dataReaderStreet[6].ToString(); 
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                {
                                    nCityIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes.Add(CityNode);
                                })
                                );
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderStreet[3].ToString(), false).Count() )
                            else
                            {
                                CityNode = AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderStreet[3].ToString(), false)[0];
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderStreet[3].ToString(), false).Count() )

                            // The third ancestor level follows the same find-or-create rule. A
                            // street search can therefore rebuild the province, city and area
                            // chain from a single joined row.
                            if (0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Find
                                (dataReaderStreet[4].ToString(), false).Count())
                            {
                                AreaNode = new TreeNode();
                                AreaNode.Name = dataReaderStreet[@"areaCode"].ToString();
                                AreaNode.Text = dataReaderStreet[5].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                {
                                    nCityIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Add(AreaNode);
                                })
                                );
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Find(dataReaderStreet[4].ToString(), false).Count() )
                            else
                            {
                                AreaNode = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Find(dataReaderStreet[4].ToString(), false)[0];
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Find(dataReaderStreet[4].ToString(), false).Count() )

                            // The matched street is added and expanded down to itself. The
                            // villages loaded below it remain collapsed.
                            StreetNode = new TreeNode();
                            StreetNode.Name = dataReaderStreet[@"code"].ToString();
                            StreetNode.Text = dataReaderStreet[@"name"].ToString();
                            AddressTvw.Invoke((MethodInvoker)(() => {
                                nStreetIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes.Add(StreetNode);
                                AddressTvw.Nodes[ProvinceNode.Name].Expand();
                                AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Expand();
                                AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Expand();
                                AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes[StreetNode.Name].Expand();
                            })
                            );

                            BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor),
                                                    @"正在导入第" + nProcessIndex + @"组数据: " + StreetNode.Text);

                            strQuery = "select * from village where streetCode=@value";
                            dataReaderVillage = CreateAddrCommand(strQuery, dbConnection, StreetNode.Name).ExecuteReader();

                            while (dataReaderVillage.Read())
                            {
                                    VillageNode = new TreeNode();
                                    VillageNode.Name = dataReaderVillage[@"code"].ToString();
                                    VillageNode.Text = dataReaderVillage[@"name"].ToString();
                                    AddressTvw.Invoke((MethodInvoker)(() => {
                                        nVillageIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes[StreetNode.Name].Nodes.Add(VillageNode);
                                    })
                                    );
                                    BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor),
                                                            @"正在导入第" + nProcessIndex + @"组数据: " + VillageNode.Text);

                                    if (BGWorker.CancellationPending)
                                    {
                                        BGWorker.ReportProgress(nMaxProgress, @"正在取消循环操作...");
                                        e.Cancel = true;
                                        return;
                                    }//if (BGWorker.CancellationPending)
                                }//while (dataReaderVillage.Read())
                        }//while (dataReaderStreet.Read())
                        break;
                    case nReadVillageData:
                        // Column positions: 0 village name, 1 village code, 2 street code, 3
                        // province code, 4 city code, 5 area code, 6 street name, 7 area name, 8
                        // city name, 9 province name. The street code sits at index 2, ahead of
                        // the other codes, so the lookups use 3, 4, 5 and then 2.
                        strQuery = "SELECT v.name, v.code, v.streetCode, v.provinceCode, v.cityCode, v.areaCode, s.name, a.name, c.name, p.name FROM village as v INNER JOIN street as s ON v.streetCode = s.code INNER JOIN area as a ON v.areaCode = a.code INNER JOIN city AS c ON v.cityCode = c.code INNER JOIN province AS p ON v.provinceCode = p.code WHERE v.name like @value";
                        dataReaderVillage = CreateAddrCommand(strQuery, dbConnection, taskAddrVerify.strSearch).ExecuteReader();
                        while (dataReaderVillage.Read())
                        {
                            // Province lookup for a village row uses index 3, not 2 as in the
                            // other cases, because of the column order of this query.
                            if (0 >= AddressTvw.Nodes.Find(dataReaderVillage[3].ToString(), false).Count())
                            {
                                ProvinceNode = new TreeNode();
                                ProvinceNode.Name = dataReaderVillage[@"provinceCode"].ToString();
                                ProvinceNode.Text = dataReaderVillage[9].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                {
                                    nProvinceIndex = AddressTvw.Nodes.Add(ProvinceNode);
                                })
                                );
                            }//if ( 0 >= AddressTvw.Nodes.Find(dataReaderVillage[3].ToString(), false).Count() )
                            else
                            {
                                ProvinceNode = AddressTvw.Nodes.Find(dataReaderVillage[3].ToString(), false)[0];
                            }//if ( 0 >= AddressTvw.Nodes.Find(dataReaderVillage[3].ToString(), false).Count() )

                            if (0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderVillage[4].ToString(), false).Count())
                            {
                                CityNode = new TreeNode();
                                CityNode.Name = dataReaderVillage[@"cityCode"].ToString();
                                CityNode.Text = dataReaderVillage[8].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                {
                                    nCityIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes.Add(CityNode);
                                })
                                );
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderVillage[4].ToString(), false).Count() )
                            else
                            {
                                CityNode = AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderVillage[4].ToString(), false)[0];
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes.Find(dataReaderVillage[4].ToString(), false).Count() )

                            if (0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Find
                                (dataReaderVillage[5].ToString(), false).Count())
                            {
                                AreaNode = new TreeNode();
                                AreaNode.Name = dataReaderVillage[@"areaCode"].ToString();
                                AreaNode.Text = dataReaderVillage[7].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                {
                                    nCityIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Add(AreaNode);
                                })
                                );
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Find(dataReaderVillage[5].ToString(), false).Count() )
                            else
                            {
                                AreaNode = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Find(dataReaderVillage[5].ToString(), false)[0];
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Find(dataReaderVillage[5].ToString(), false).Count() )

                            // The fourth ancestor level uses the street code at index 2 and the
                            // street name at index 6.
                            if (0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes.Find
                                (dataReaderVillage[2].ToString(), false).Count())
                            {
                                StreetNode = new TreeNode();
                                StreetNode.Name = dataReaderVillage[@"streetCode"].ToString();
                                StreetNode.Text = dataReaderVillage[6].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                {
                                    nCityIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes.Add(StreetNode);
                                })
                                );
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes.Find(dataReaderVillage[2].ToString(), false).Count() )
                            else
                            {
                                StreetNode = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes.Find(dataReaderVillage[2].ToString(), false)[0];
                            }//if ( 0 >= AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes.Find(dataReaderVillage[2].ToString(), false).Count() )

                            // No nested query follows, because villages are the lowest level. Each
                            // matched village becomes a leaf under its rebuilt or reused path.
                            VillageNode = new TreeNode();
                            VillageNode.Name = dataReaderVillage[@"code"].ToString();
                            VillageNode.Text = dataReaderVillage[@"name"].ToString();
                            AddressTvw.Invoke((MethodInvoker)(() =>
                                {
                                    nVillageIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes[StreetNode.Name].Nodes.Add(VillageNode);
                                    AddressTvw.Nodes[ProvinceNode.Name].Expand();
                                    AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Expand();
                                    AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Expand();
                                    AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes[StreetNode.Name].Expand();
                                    // nVillageIndex holds the index returned by the Add call just
                                    // above. That index selects the new village node, because
                                    // village codes are not checked for duplicates.
                                    AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes[StreetNode.Name].Nodes[nVillageIndex].Expand();
                                })
                            );

                            BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor),
                                                    @"正在导入第" + nProcessIndex + @"组数据: " + VillageNode.Text);

                            // Only one village is handled per row in this case, so cancellation is
                            // checked after each match.
                            if (BGWorker.CancellationPending)
                            {
                                BGWorker.ReportProgress(nMaxProgress, @"正在取消循环操作...");
                                e.Cancel = true;
                                return;
                            }//if (BGWorker.CancellationPending)
                        }//while (dataReaderVillage.Read())
                        break;
                    // A read style outside 1 to 5 runs no query. Clearing strQuery marks that no
                    // case matched, and the check below then shows the error.
                    default:
                        strQuery = "";
                        break;
                }//switch( taskAddrVerify.nReadStyle)
                // After a successful case, strQuery holds the last query text, so the error
                // message appears only when no case matched.
                if (strQuery == "")
                {
                    MessageBox.Show(@"搜索数据参数错误。", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }//if (strQuery == "")
            }
            else if (taskAddrVerify.nDataDealStyle == 2)
            {
                Int32 nRowCount;
                int nProcessIndex = 0;  //指示UI的处理进度


                int nProvinceIndex;
                int nCityIndex;
                int nAreaIndex;
                int nStreetIndex;
                int nVillageIndex;

                // The init run fills only the province filter list and leaves the tree view
                // unchanged.
                if (nReadInitData == taskAddrVerify.nReadStyle)
                {
                    //计算进度变化的基数
                    nRowCount = GetRowCountOfAddrDBTable(dbConnection, taskAddrVerify.nReadStyle, taskAddrVerify.strParentCode);
                    // For the init run the divisor is the province count, and the counter advances
                    // once per province. The last province therefore brings the bar to 90 from the
                    // worker's own reports.
                    double processValueFactor = 90.0/nRowCount;

                    // strParentCode is passed along but not bound, because this query has no
                    // placeholder.
                    string strQueryTemp = "select * from province";
                    SQLiteCommand cmd = CreateAddrCommand(strQueryTemp, dbConnection, taskAddrVerify.strParentCode);
                    SQLiteDataReader readerProvince = cmd.ExecuteReader();
                    while (readerProvince.Read())
                    {
                        ++nProcessIndex;
                        // Each item is written as "name(code)". SelectReadProvinceBtn_Click
                        // depends on this format, because it takes the code from between the
                        // parentheses. The delegate reads the reader's current row, which is safe
                        // because Invoke waits until the UI thread has run it.
                        SelectReadProvinceCbx.Invoke((MethodInvoker)(() =>
                        {
                            SelectReadProvinceCbx.Items.Add(readerProvince[@"name"].ToString() + @"(" + readerProvince[@"code"].ToString() + @")");

                        })
                        );
                        BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor),
                                                @"正在导入第" + nProcessIndex + @"组数据: " + readerProvince[@"name"]);

                        if (BGWorker.CancellationPending)
                        {
                            BGWorker.ReportProgress(nMaxProgress, @"正在取消循环操作...");
                            e.Cancel = true;
                            return;
                        }//if (BGWorker.CancellationPending)
                    }//while (readerProvince.Read())
                    // The extra entry carries code 0, which SelectReadProvinceBtn_Click reads as
                    // "load every province". Index 0 is selected, and that is the first province
                    // read, or this entry when the table is empty.
                    SelectReadProvinceCbx.Invoke((MethodInvoker)(() =>
                                                            {
                                                                SelectReadProvinceCbx.Items.Add("列出全部地址数据(0)");
                                                                SelectReadProvinceCbx.SelectedIndex = 0;
                                                            })
                    );

                    BGWorker.ReportProgress((int)(nProcessIndex * processValueFactor), "完成数据初始化。 ");
                }//if ( nReadInitData == taskAddrVerify.nReadStyle )
                else if (nReadAllData == taskAddrVerify.nReadStyle || nReadSpecifyProvinceData == taskAddrVerify.nReadStyle)
                {
                    //计算进度变化的基数
                    nRowCount = GetRowCountOfAddrDBTable(dbConnection, taskAddrVerify.nReadStyle, taskAddrVerify.strParentCode);
                    // Scales progress to the unit counted above. For nReadAllData the unit is one
                    // province; for nReadSpecifyProvinceData it is one city of the chosen
                    // province. For example, 5 cities give a factor of 18, and the third city
                    // shows 54.
                    double processValueFactor = 90.0/nRowCount;
                    if( nReadSpecifyProvinceData == taskAddrVerify.nReadStyle )
                    {
                        processValueFactor = 90.0/GetRowCountOfAddrDBTable(dbConnection, taskAddrVerify.nReadStyle,
                                                            taskAddrVerify.strParentCode);
                    }//if ( nReadSpecifyProvinceData == taskAddrVerify.nReadStyle )

                    // Without a code filter the query reads every province. For a specific
                    // province, the placeholder appended below is bound to strParentCode.
                    string strQueryTemp = "select * from province";
                    if( nReadSpecifyProvinceData == taskAddrVerify.nReadStyle)
                    {
                        strQueryTemp += " where code = @value";
                    }//if( nReadSpecifyProvinceData == taskAddrVerify.nReadStyle)

                    SQLiteCommand cmd = CreateAddrCommand(strQueryTemp, dbConnection, taskAddrVerify.strParentCode);
                    SQLiteDataReader readerProvince = cmd.ExecuteReader();
                    while (readerProvince.Read())
                    {
                        TreeNode ProvinceNode = new TreeNode();
                        ProvinceNode.Name = readerProvince[@"code"].ToString();
                        ProvinceNode.Text = readerProvince[@"name"].ToString();
                        AddressTvw.Invoke((MethodInvoker)(() =>
                                                            {
                                                                nProvinceIndex = AddressTvw.Nodes.Add(ProvinceNode);
                                                            })
                        );

                        // For all data, the counter advances per province, matching the province
                        // count used as the divisor. For a single province it advances per city
                        // instead, further down.
                        if (nReadAllData == taskAddrVerify.nReadStyle)
                        {
                            ++nProcessIndex;
                            BGWorker.ReportProgress((int) (nProcessIndex*processValueFactor),
                                                    @"正在导入第" + nProcessIndex + @"组数据: " + ProvinceNode.Text);
                        }//if (nReadAllData == taskAddrVerify.nReadStyle)

                        strQueryTemp = "select * from city where provinceCode = @value";
                        SQLiteCommand cmdCity = CreateAddrCommand(strQueryTemp, dbConnection, ProvinceNode.Name);
                        SQLiteDataReader readerCity = cmdCity.ExecuteReader();

                        while (readerCity.Read())
                        {
                            TreeNode CityNode = new TreeNode();
                            CityNode.Name = readerCity[@"code"].ToString();
                            CityNode.Text = readerCity[@"name"].ToString();
                            AddressTvw.Invoke((MethodInvoker)(() =>
                                                            {
                                                                nCityIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes.Add(CityNode);
                                                            })
                            );

                            // This increment matches the city count that was used as the divisor
                            // for a single-province read. For an all-data read, cities do not move
                            // the counter.
                            if (nReadSpecifyProvinceData == taskAddrVerify.nReadStyle)
                            {
                                ++nProcessIndex;
                            }//if (nReadSpecifyProvinceData == taskAddrVerify.nReadStyle)
                            BGWorker.ReportProgress((int) (nProcessIndex*processValueFactor),
                                                    @"正在导入第" + nProcessIndex + @"组数据: " + CityNode.Text);

                            strQueryTemp = "select * from area where cityCode = @value";
                            SQLiteCommand cmdArea = CreateAddrCommand(strQueryTemp, dbConnection, CityNode.Name);
                            SQLiteDataReader readerArea = cmdArea.ExecuteReader();

                            while (readerArea.Read())
                            {
                                TreeNode AreaNode = new TreeNode();
                                AreaNode.Name = readerArea[@"code"].ToString();
                                AreaNode.Text = readerArea[@"name"].ToString();
                                AddressTvw.Invoke((MethodInvoker)(() =>
                                                            {
                                                                nAreaIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes.Add(AreaNode);
                                                            })
                                );
                                BGWorker.ReportProgress((int) (nProcessIndex*processValueFactor),
                                                        @"正在导入第" + nProcessIndex + @"组数据: " + AreaNode.Text);


                                strQueryTemp = "select * from street where areaCode = @value";
                                SQLiteCommand cmdStreet = CreateAddrCommand(strQueryTemp, dbConnection, AreaNode.Name);
                                SQLiteDataReader readerStreet = cmdStreet.ExecuteReader();

                                while (readerStreet.Read())
                                {
                                    TreeNode StreetNode = new TreeNode();
                                    StreetNode.Name = readerStreet[@"code"].ToString();
                                    StreetNode.Text = readerStreet[@"name"].ToString();
                                    AddressTvw.Invoke((MethodInvoker)(() =>
                                                        {
                                                            nStreetIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes.Add(StreetNode);
                                                        })
                                    );
                                    BGWorker.ReportProgress((int) (nProcessIndex*processValueFactor),
                                                            @"正在导入第" + nProcessIndex + @"组数据: " + StreetNode.Text);

                                    strQueryTemp = "select * from village where streetCode=@value";
                                    SQLiteCommand cmdVillage = CreateAddrCommand(strQueryTemp, dbConnection, StreetNode.Name);
                                    SQLiteDataReader readerVillage = cmdVillage.ExecuteReader();

                                    // Village rows are read last. Each one adds a leaf under its
                                    // street and reports progress with the current counter, so the
                                    // status label shows every name as it loads.
                                    while (readerVillage.Read())
                                    {
                                        TreeNode VillageNode = new TreeNode();
                                        VillageNode.Name = readerVillage[@"code"].ToString();
                                        VillageNode.Text = readerVillage[@"name"].ToString();
                                        AddressTvw.Invoke((MethodInvoker)(() =>
                                                            {
                                                                nVillageIndex = AddressTvw.Nodes[ProvinceNode.Name].Nodes[CityNode.Name].Nodes[AreaNode.Name].Nodes[StreetNode.Name].Nodes.Add(VillageNode);
                                                            })
                                        );
                                        BGWorker.ReportProgress((int) (nProcessIndex*processValueFactor),
                                                                @"正在导入第" + nProcessIndex + @"组数据: " +
                                                                VillageNode.Text);

                                        // This is the only cancellation point in the range read.
                                        // After e.Cancel is set, the completed handler receives
                                        // Cancelled = true.
                                        if (BGWorker.CancellationPending)
                                        {
                                            BGWorker.ReportProgress(nMaxProgress, @"正在取消循环操作...");
                                            e.Cancel = true;
                                            return;
                                        }//if (BGWorker.CancellationPending)
                                    }//while (readerVillage.Read())
                                }//while (readerStreet.Read())
                            }//while (readerStreet.Read())
                        }//while (readerCity.Read())
                    }//while (readerProvince.Read())
                }//else if (nReadAllData == taskAddrVerify.nReadStyle || nReadSpecifyProvinceData == taskAddrVerify.nReadStyle)
            }
        }

        private void BGWorker_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
            // ProgressBar.Value throws when given a value outside Minimum to Maximum. Reports
            // outside 0 to 100 are therefore dropped, which also drops their label text. Every
            // report in this form passes a string, so UserState is not null here.
            if ( 0 <= e.ProgressPercentage && nMaxProgress >= e.ProgressPercentage )
            {
                BackgroundInfoLbl.Invoke( ( MethodInvoker )( () =>
                {
                    BackgroundInfoLbl.Text = e.UserState.ToString();
                } ) );

                BackgroundDealPbr.Invoke( ( MethodInvoker )( () =>
                {
                    // Reaching nMaxProgress only fills the bar. The completed handler sets it to
                    // the maximum again on every exit.
                    BackgroundDealPbr.Value = e.ProgressPercentage;
                } ) );
            }//if ( 0 <= e.ProgressPercentage && nMaxProgress >= e.ProgressPercentage )
        }

        /// <summary>
        /// 重置下载UI进度信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BGWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // Cancelled is true only when DoWork set e.Cancel after seeing a pending cancellation.
            // Early returns on missing parameters, connection failure or no match count as normal
            // completion.
            if ( e.Cancelled )
            {
                BackgroundInfoLbl.Invoke( ( MethodInvoker )( () =>
                                                            {
                                                                BackgroundInfoLbl.Text = "后台线程已取消";
                                                            }
                                       )
                );
            }//if ( e.Cancelled )
            else
            {
                BackgroundInfoLbl.Invoke( ( MethodInvoker )( () =>
                                                            {
                                                                BackgroundInfoLbl.Text = "数据操作已完成";
                                                            }
                                       )
               );
            }//if ( e.Cancelled )
            // The bar is filled on every path, so it never stays part-way after a run ends.
            BackgroundDealPbr.Invoke( ( MethodInvoker )( () =>
                                                        {
                                                            BackgroundDealPbr.Value = nMaxProgress;
                                                        }
                                   )
            );

            //初始化界面控件状态
            SelectReadProvinceBtn.Invoke((MethodInvoker)(() =>
                                                        {
                                                            // Re-enabling these buttons here is what allows the
                                                            // next RunWorkerAsync. The handler runs after DoWork
                                                            // has returned, so the worker is no longer busy.
                                                            SelectReadProvinceBtn.Enabled = true;
                                                        })
            );

            FindAddrBtn.Invoke((MethodInvoker)(() =>
                                                    {
                                                        FindAddrBtn.Enabled = true;
                                                    })
            );

            WriteToCellBtn.Invoke((MethodInvoker)(() =>
                                                    {
                                                        WriteToCellBtn.Enabled = true;
                                                    })
            );
        }
        
        /// <summary>
        /// 窗口关闭时检查后台线程是否仍在执行。如果还在执行，则取消窗口关闭的操作。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddressVerifyFrm_FormClosing( object sender, FormClosingEventArgs e )
        {
            // If the worker is running, a cancellation request is sent and the close is refused.
            // The user has to close the form again once the worker has stopped at one of its
            // cancellation checks.
            if (BGWorker.IsBusy) 
            {
                BGWorker.CancelAsync();
                MessageBox.Show( @"请等待后台线程取消成功。", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                // Keeping the form open stops it from being disposed while the worker still posts
                // node additions and label updates to its controls.
                e.Cancel = true;
            }
        }

        private void SelectReadProvinceBtn_Click( object sender, EventArgs e )
        {
            //判断地址列表中是否有数据，并判断用户怎么处理这些数据
            if (AddressTvw.Nodes.Count != 0 && DialogResult.Yes == MessageBox.Show(@"您可以选择选择清空现有五级行政区划信息，也可以将待查询的五级行政区划信息添加在现有信息之后。" + "\r\n"
                + @"您希望清空现有信息吗？", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question))

            {
                // Clearing happens only when the tree already has nodes and the user chooses Yes.
                // With No, the new data is added after the existing root nodes.
                AddressTvw.Nodes.Clear();

            }//if ( AddressTvw.Nodes.Count != 0 && DialogResult.Yes == MessageBox.Show( ... ) )

            //筛选默认的数据
            string strProvinceCode = SelectReadProvinceCbx.Text.Substring(SelectReadProvinceCbx.Text.IndexOf('(') + 1,
                        SelectReadProvinceCbx.Text.IndexOf(')') - SelectReadProvinceCbx.Text.IndexOf('(') - 1);
            // The code is the text between the first "(" and the first ")". For example, "X(12)"
            // has "(" at 1 and ")" at 4, so Substring(2, 2) gives "12". The all-data entry yields
            // "0".
            try
            {
                // Code 0 comes only from the extra entry added at the end of the init run and
                // selects a read of every province. Any other number is passed on as the province
                // code for a single-province read.
                if (0 == Convert.ToInt32(strProvinceCode))
                {
                    //传递参数准备工作

                    AddrVerifyBGThreadParam taskAddrVerify = new AddrVerifyBGThreadParam(2, nReadAllData, "");
                    // nReadAllData's province query has no placeholder, so this empty code is
                    // never bound.
                    taskAddrVerify.strParentCode = "";

                    BGWorker.RunWorkerAsync(taskAddrVerify);
                }//if( 0 == strProvinceCode)
                else
                {
                    //传递参数准备工作
                    AddrVerifyBGThreadParam taskAddrVerify = new AddrVerifyBGThreadParam(2, nReadSpecifyProvinceData,
                                                                                         "");
                    // The code is passed as the original text, not the converted integer, and is
                    // bound to @value in both the count query and the province query.
                    taskAddrVerify.strParentCode = strProvinceCode;

                    BGWorker.RunWorkerAsync(taskAddrVerify);
                }//if( 0 == strProvinceCode)
            }//try
            catch (Exception)
            {
                MessageBox.Show( @"选择的省、自治区、直辖市序号无法转换为数字。", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }//catch
        }

        private void AddressTvw_NodeMouseDoubleClick( object sender, TreeNodeMouseClickEventArgs e )
        {
            // Starting from the parent and adding the clicked node's text at the end builds the
            // address from the root down. For A > B > C, the loop makes "B" and then "AB", and the
            // final step gives "ABC", with no separators.
            TreeNode tNode = e.Node.Parent;

            //获取节点完整地址
            string strNodeValue = string.Empty;
            // Each step puts the ancestor's text in front of what has been built so far, so the
            // root ends up first. A root node skips the loop and yields only its own text.
            while (tNode != null)
            {
                strNodeValue = tNode.Text + strNodeValue;
                tNode = tNode.Parent;
            }//while( tNode != null)

            // The result replaces the text box contents. WriteToCellBtn_Click writes this text,
            // trimmed, into the selected cells.
            strNodeValue = strNodeValue + e.Node.Text;
            AllAddrDataTbx.Text = strNodeValue;
        }

        private void FindAddrBtn_Click( object sender, EventArgs e )
        {
            // Trim has already returned a non-null string, so only the empty check can apply.
            // Input that is all whitespace is rejected here.
            string strQueryData = FindAddrDataTbx.Text.Trim();
            // An empty search would become "%%" and match every row at the chosen level, so it is
            // refused before the tree is cleared.
            if( null == strQueryData || 0 == strQueryData.Length )
            {
                MessageBox.Show( @"必须输入查询数据，查询过程才能正常执行。", NortaBex.Properties.Resources.Caption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }//if( null == strQueryData || 0 == strQueryData.Length )

            //规范查询条件
            strQueryData = @"%" + strQueryData + @"%";

            // A search always starts from an empty tree, unlike the province read, which asks
            // first. The find-or-create lookups in the worker then see only this search's nodes.
            AddressTvw.Nodes.Clear();

            //构建查询参数
            int nType = FindStyleCbx.SelectedIndex + 1;
            // SelectedIndex + 1 gives read styles 1 to 5 for the five levels added in the Load
            // handler. For example, index 2 gives nReadAreaData, which searches area names.
            AddrVerifyBGThreadParam taskAddrVerify = new AddrVerifyBGThreadParam(1, nType, strQueryData);
            BGWorker.RunWorkerAsync(taskAddrVerify);
        }
    }
}
