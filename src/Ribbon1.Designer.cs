namespace NortaBex
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components = null;

        public Ribbon1()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ribbon1));
            this.ETAssistantBasicTab = this.Factory.CreateRibbonTab();
            this.SysInfoGrp = this.Factory.CreateRibbonGroup();
            this.SysRegeditBtn = this.Factory.CreateRibbonButton();
            this.SysAboutBtn = this.Factory.CreateRibbonButton();
            this.GroupingGrp = this.Factory.CreateRibbonGroup();
            this.StandardTableMenu = this.Factory.CreateRibbonMenu();
            this.CreateScheduleTableBtn = this.Factory.CreateRibbonButton();
            this.CreateAttendanceTableBtn = this.Factory.CreateRibbonButton();
            this.TableDealMenu = this.Factory.CreateRibbonMenu();
            this.separator13 = this.Factory.CreateRibbonSeparator();
            this.DivideGroupBtn = this.Factory.CreateRibbonButton();
            this.CancelGroupBtn = this.Factory.CreateRibbonButton();
            this.separator3 = this.Factory.CreateRibbonSeparator();
            this.GroupArchiveBtn = this.Factory.CreateRibbonButton();
            this.RowArchiveBtn = this.Factory.CreateRibbonButton();
            this.separator4 = this.Factory.CreateRibbonSeparator();
            this.CombineTablesDataBtn = this.Factory.CreateRibbonButton();
            this.CombineGroupInSourceFileBtn = this.Factory.CreateRibbonButton();
            this.separator14 = this.Factory.CreateRibbonSeparator();
            this.ResolveCellDataBtn = this.Factory.CreateRibbonButton();
            this.ArchivesGrp = this.Factory.CreateRibbonGroup();
            this.SerialNoDealMenu = this.Factory.CreateRibbonMenu();
            this.NumberSerialNoBtn = this.Factory.CreateRibbonButton();
            this.ABCSerialNoBtn = this.Factory.CreateRibbonButton();
            this.LMSerialNoBtn = this.Factory.CreateRibbonButton();
            this.separator5 = this.Factory.CreateRibbonSeparator();
            this.TimeSerialNoBtn = this.Factory.CreateRibbonButton();
            this.separator6 = this.Factory.CreateRibbonSeparator();
            this.UserDefineSerialNoBtn = this.Factory.CreateRibbonButton();
            this.group2 = this.Factory.CreateRibbonGroup();
            this.CombineAndResolveMenu = this.Factory.CreateRibbonMenu();
            this.CombineDataBtn = this.Factory.CreateRibbonButton();
            this.ResolveDataBtn = this.Factory.CreateRibbonButton();
            this.separator8 = this.Factory.CreateRibbonSeparator();
            this.InsertSymbolSbtn = this.Factory.CreateRibbonSplitButton();
            this.separator7 = this.Factory.CreateRibbonSeparator();
            this.UpArrowBtn = this.Factory.CreateRibbonButton();
            this.DownArrowBtn = this.Factory.CreateRibbonButton();
            this.ConditionArrowBtn = this.Factory.CreateRibbonButton();
            this.separator10 = this.Factory.CreateRibbonSeparator();
            this.ConditionSymbolShowBtn = this.Factory.CreateRibbonButton();
            this.ContinueOperatorSBt = this.Factory.CreateRibbonSplitButton();
            this.separator9 = this.Factory.CreateRibbonSeparator();
            this.MergeCellsBtn = this.Factory.CreateRibbonButton();
            this.UnMergeCellsBtn = this.Factory.CreateRibbonButton();
            this.DataVerifyGroup = this.Factory.CreateRibbonGroup();
            this.UserIDCardMenu = this.Factory.CreateRibbonMenu();
            this.separator11 = this.Factory.CreateRibbonSeparator();
            this.IDCardVerifyBtn = this.Factory.CreateRibbonButton();
            this.IDCardBirthDayBtn = this.Factory.CreateRibbonButton();
            this.GetSexualFromIDNumberBtn = this.Factory.CreateRibbonButton();
            this.IDCardAgeBtn = this.Factory.CreateRibbonButton();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.SameDataValidateBtn = this.Factory.CreateRibbonButton();
            this.OneToOneBtn = this.Factory.CreateRibbonButton();
            this.separator12 = this.Factory.CreateRibbonSeparator();
            this.AddrVerifyBtn = this.Factory.CreateRibbonButton();
            this.DataDealGrp = this.Factory.CreateRibbonGroup();
            this.CompleteTextSMenu = this.Factory.CreateRibbonMenu();
            this.AddLeftBtn = this.Factory.CreateRibbonButton();
            this.AddRightBtn = this.Factory.CreateRibbonButton();
            this.DataDealMenu = this.Factory.CreateRibbonMenu();
            this.DataSecretBtn = this.Factory.CreateRibbonButton();
            this.AddCharToSelectedDataBtn = this.Factory.CreateRibbonButton();
            this.ReplaceTextBtn = this.Factory.CreateRibbonButton();
            this.separator2 = this.Factory.CreateRibbonSeparator();
            this.Number2StringBtn = this.Factory.CreateRibbonButton();
            this.String2NumberBtn = this.Factory.CreateRibbonButton();
            this.Formula2TextBtn = this.Factory.CreateRibbonButton();
            this.Formula2DoubleBtn = this.Factory.CreateRibbonButton();
            this.ClearSpaceMenu = this.Factory.CreateRibbonMenu();
            this.ClearLeftSpaceBtn = this.Factory.CreateRibbonButton();
            this.ClearRightSpaceBtn = this.Factory.CreateRibbonButton();
            this.TrimAllBtn = this.Factory.CreateRibbonButton();
            this.ClearAllSpaceBtn = this.Factory.CreateRibbonButton();
            this.ChineseConvertMenu = this.Factory.CreateRibbonMenu();
            this.Arabic2ChineseNumberBtn = this.Factory.CreateRibbonButton();
            this.ChineseH2Btn = this.Factory.CreateRibbonButton();
            this.ChinesePayBtn = this.Factory.CreateRibbonButton();
            this.ToolsGrp = this.Factory.CreateRibbonGroup();
            this.VisionAssistMenu = this.Factory.CreateRibbonMenu();
            this.PointPosTBtn = this.Factory.CreateRibbonToggleButton();
            this.CellIndicatorSetParamBtn = this.Factory.CreateRibbonButton();
            this.NortaBexATTab = this.Factory.CreateRibbonTab();
            this.BasicFunctionGrp = this.Factory.CreateRibbonGroup();
            this.PasswordBtn = this.Factory.CreateRibbonButton();
            this.DataRefreshBtn = this.Factory.CreateRibbonButton();
            this.checkBox1 = this.Factory.CreateRibbonCheckBox();
            this.GetRecordGrp = this.Factory.CreateRibbonGroup();
            this.AddPersonnelFromETBtn = this.Factory.CreateRibbonButton();
            this.AddTagsFromETBtn = this.Factory.CreateRibbonButton();
            this.RelatePersonnelAndTagsBtn = this.Factory.CreateRibbonButton();
            this.PersonnelManageGrp = this.Factory.CreateRibbonGroup();
            this.AddTitleBtn = this.Factory.CreateRibbonButton();
            this.FPManageGrp = this.Factory.CreateRibbonGroup();
            this.FluidPopulationBtn = this.Factory.CreateRibbonButton();
            this.KPManage = this.Factory.CreateRibbonGroup();
            this.KeyPersonBtn = this.Factory.CreateRibbonButton();
            this.ETAssistantBasicTab.SuspendLayout();
            this.SysInfoGrp.SuspendLayout();
            this.GroupingGrp.SuspendLayout();
            this.ArchivesGrp.SuspendLayout();
            this.group2.SuspendLayout();
            this.DataVerifyGroup.SuspendLayout();
            this.DataDealGrp.SuspendLayout();
            this.ToolsGrp.SuspendLayout();
            this.NortaBexATTab.SuspendLayout();
            this.BasicFunctionGrp.SuspendLayout();
            this.GetRecordGrp.SuspendLayout();
            this.PersonnelManageGrp.SuspendLayout();
            this.FPManageGrp.SuspendLayout();
            this.KPManage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ETAssistantBasicTab
            // 
            this.ETAssistantBasicTab.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.ETAssistantBasicTab.Groups.Add(this.SysInfoGrp);
            this.ETAssistantBasicTab.Groups.Add(this.GroupingGrp);
            this.ETAssistantBasicTab.Groups.Add(this.ArchivesGrp);
            this.ETAssistantBasicTab.Groups.Add(this.group2);
            this.ETAssistantBasicTab.Groups.Add(this.DataVerifyGroup);
            this.ETAssistantBasicTab.Groups.Add(this.DataDealGrp);
            this.ETAssistantBasicTab.Groups.Add(this.ToolsGrp);
            this.ETAssistantBasicTab.Label = "永峰表格助手";
            this.ETAssistantBasicTab.Name = "ETAssistantBasicTab";
            // 
            // SysInfoGrp
            // 
            this.SysInfoGrp.Items.Add(this.SysRegeditBtn);
            this.SysInfoGrp.Items.Add(this.SysAboutBtn);
            this.SysInfoGrp.Label = "软件信息";
            this.SysInfoGrp.Name = "SysInfoGrp";
            // 
            // SysRegeditBtn
            // 
            this.SysRegeditBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.SysRegeditBtn.Image = ((System.Drawing.Image)(resources.GetObject("SysRegeditBtn.Image")));
            this.SysRegeditBtn.Label = "未注册";
            this.SysRegeditBtn.Name = "SysRegeditBtn";
            this.SysRegeditBtn.ShowImage = true;
            this.SysRegeditBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SysRegeditBtn_Click);
            // 
            // SysAboutBtn
            // 
            this.SysAboutBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.SysAboutBtn.Image = ((System.Drawing.Image)(resources.GetObject("SysAboutBtn.Image")));
            this.SysAboutBtn.Label = "关于";
            this.SysAboutBtn.Name = "SysAboutBtn";
            this.SysAboutBtn.ShowImage = true;
            this.SysAboutBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SysAboutBtn_Click);
            // 
            // GroupingGrp
            // 
            this.GroupingGrp.Items.Add(this.StandardTableMenu);
            this.GroupingGrp.Items.Add(this.TableDealMenu);
            this.GroupingGrp.Label = "表格处理";
            this.GroupingGrp.Name = "GroupingGrp";
            // 
            // StandardTableMenu
            // 
            this.StandardTableMenu.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.StandardTableMenu.Image = global::NortaBex.Properties.Resources.excel_table;
            this.StandardTableMenu.Items.Add(this.CreateScheduleTableBtn);
            this.StandardTableMenu.Items.Add(this.CreateAttendanceTableBtn);
            this.StandardTableMenu.Label = "制式表格";
            this.StandardTableMenu.Name = "StandardTableMenu";
            this.StandardTableMenu.ShowImage = true;
            // 
            // CreateScheduleTableBtn
            // 
            this.CreateScheduleTableBtn.Image = global::NortaBex.Properties.Resources.timeline;
            this.CreateScheduleTableBtn.Label = "项目计划表";
            this.CreateScheduleTableBtn.Name = "CreateScheduleTableBtn";
            this.CreateScheduleTableBtn.ShowImage = true;
            this.CreateScheduleTableBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CreateScheduleTableBtn_Click);
            // 
            // CreateAttendanceTableBtn
            // 
            this.CreateAttendanceTableBtn.Image = global::NortaBex.Properties.Resources.inspection;
            this.CreateAttendanceTableBtn.Label = "人员考勤表";
            this.CreateAttendanceTableBtn.Name = "CreateAttendanceTableBtn";
            this.CreateAttendanceTableBtn.ShowImage = true;
            this.CreateAttendanceTableBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CreateAttendanceTableBtn_Click);
            // 
            // TableDealMenu
            // 
            this.TableDealMenu.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.TableDealMenu.Image = global::NortaBex.Properties.Resources.table_file;
            this.TableDealMenu.Items.Add(this.separator13);
            this.TableDealMenu.Items.Add(this.DivideGroupBtn);
            this.TableDealMenu.Items.Add(this.CancelGroupBtn);
            this.TableDealMenu.Items.Add(this.separator3);
            this.TableDealMenu.Items.Add(this.GroupArchiveBtn);
            this.TableDealMenu.Items.Add(this.RowArchiveBtn);
            this.TableDealMenu.Items.Add(this.separator4);
            this.TableDealMenu.Items.Add(this.CombineTablesDataBtn);
            this.TableDealMenu.Items.Add(this.CombineGroupInSourceFileBtn);
            this.TableDealMenu.Items.Add(this.separator14);
            this.TableDealMenu.Items.Add(this.ResolveCellDataBtn);
            this.TableDealMenu.Label = "表格处理";
            this.TableDealMenu.Name = "TableDealMenu";
            this.TableDealMenu.ShowImage = true;
            // 
            // separator13
            // 
            this.separator13.Name = "separator13";
            this.separator13.Title = "按组处理";
            // 
            // DivideGroupBtn
            // 
            this.DivideGroupBtn.Image = global::NortaBex.Properties.Resources.GroupArchiveSelectItem;
            this.DivideGroupBtn.Label = "记录分组";
            this.DivideGroupBtn.Name = "DivideGroupBtn";
            this.DivideGroupBtn.ShowImage = true;
            this.DivideGroupBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DivideGroupBtn_Click);
            // 
            // CancelGroupBtn
            // 
            this.CancelGroupBtn.Image = ((System.Drawing.Image)(resources.GetObject("CancelGroupBtn.Image")));
            this.CancelGroupBtn.Label = "取消分组";
            this.CancelGroupBtn.Name = "CancelGroupBtn";
            this.CancelGroupBtn.ShowImage = true;
            this.CancelGroupBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CancelGroupBtn_Click);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            this.separator3.Title = "生成档案";
            // 
            // GroupArchiveBtn
            // 
            this.GroupArchiveBtn.Image = global::NortaBex.Properties.Resources.mindmap_map;
            this.GroupArchiveBtn.Label = "一组一档";
            this.GroupArchiveBtn.Name = "GroupArchiveBtn";
            this.GroupArchiveBtn.ShowImage = true;
            this.GroupArchiveBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.GroupArchiveBtn_Click);
            // 
            // RowArchiveBtn
            // 
            this.RowArchiveBtn.Image = global::NortaBex.Properties.Resources.mindmap_list;
            this.RowArchiveBtn.Label = "一行一档";
            this.RowArchiveBtn.Name = "RowArchiveBtn";
            this.RowArchiveBtn.ShowImage = true;
            this.RowArchiveBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.RowArchiveBtn_Click);
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            this.separator4.Title = "合并与拆分";
            // 
            // CombineTablesDataBtn
            // 
            this.CombineTablesDataBtn.Image = ((System.Drawing.Image)(resources.GetObject("CombineTablesDataBtn.Image")));
            this.CombineTablesDataBtn.Label = "表间组合";
            this.CombineTablesDataBtn.Name = "CombineTablesDataBtn";
            this.CombineTablesDataBtn.ShowImage = true;
            this.CombineTablesDataBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CombineTablesDataBtn_Click);
            // 
            // CombineGroupInSourceFileBtn
            // 
            this.CombineGroupInSourceFileBtn.Image = ((System.Drawing.Image)(resources.GetObject("CombineGroupInSourceFileBtn.Image")));
            this.CombineGroupInSourceFileBtn.Label = "表内组合";
            this.CombineGroupInSourceFileBtn.Name = "CombineGroupInSourceFileBtn";
            this.CombineGroupInSourceFileBtn.ShowImage = true;
            this.CombineGroupInSourceFileBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CombineGroupInSourceFileBtn_Click);
            // 
            // separator14
            // 
            this.separator14.Name = "separator14";
            this.separator14.Title = "拆分单元格";
            // 
            // ResolveCellDataBtn
            // 
            this.ResolveCellDataBtn.Image = global::NortaBex.Properties.Resources.exchange;
            this.ResolveCellDataBtn.Label = "数据分解";
            this.ResolveCellDataBtn.Name = "ResolveCellDataBtn";
            this.ResolveCellDataBtn.ShowImage = true;
            this.ResolveCellDataBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ResolveCellDataBtn_Click);
            // 
            // ArchivesGrp
            // 
            this.ArchivesGrp.Items.Add(this.SerialNoDealMenu);
            this.ArchivesGrp.Label = "档案生成";
            this.ArchivesGrp.Name = "ArchivesGrp";
            // 
            // SerialNoDealMenu
            // 
            this.SerialNoDealMenu.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.SerialNoDealMenu.Image = global::NortaBex.Properties.Resources.pull_requests;
            this.SerialNoDealMenu.Items.Add(this.NumberSerialNoBtn);
            this.SerialNoDealMenu.Items.Add(this.ABCSerialNoBtn);
            this.SerialNoDealMenu.Items.Add(this.LMSerialNoBtn);
            this.SerialNoDealMenu.Items.Add(this.separator5);
            this.SerialNoDealMenu.Items.Add(this.TimeSerialNoBtn);
            this.SerialNoDealMenu.Items.Add(this.separator6);
            this.SerialNoDealMenu.Items.Add(this.UserDefineSerialNoBtn);
            this.SerialNoDealMenu.Label = "插入序列";
            this.SerialNoDealMenu.Name = "SerialNoDealMenu";
            this.SerialNoDealMenu.ShowImage = true;
            // 
            // NumberSerialNoBtn
            // 
            this.NumberSerialNoBtn.Image = global::NortaBex.Properties.Resources._123;
            this.NumberSerialNoBtn.Label = "数字序号";
            this.NumberSerialNoBtn.Name = "NumberSerialNoBtn";
            this.NumberSerialNoBtn.ShowImage = true;
            this.NumberSerialNoBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.NumberSerialNoBtn_Click);
            // 
            // ABCSerialNoBtn
            // 
            this.ABCSerialNoBtn.Image = global::NortaBex.Properties.Resources.ABC;
            this.ABCSerialNoBtn.Label = "字母序号";
            this.ABCSerialNoBtn.Name = "ABCSerialNoBtn";
            this.ABCSerialNoBtn.ShowImage = true;
            this.ABCSerialNoBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ABCSerialNoBtn_Click);
            // 
            // LMSerialNoBtn
            // 
            this.LMSerialNoBtn.Image = global::NortaBex.Properties.Resources.IVX;
            this.LMSerialNoBtn.Label = "罗马数字";
            this.LMSerialNoBtn.Name = "LMSerialNoBtn";
            this.LMSerialNoBtn.ShowImage = true;
            this.LMSerialNoBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.LMSerialNoBtn_Click);
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            // 
            // TimeSerialNoBtn
            // 
            this.TimeSerialNoBtn.Image = global::NortaBex.Properties.Resources.calendar_thirty_two;
            this.TimeSerialNoBtn.Label = "时间序列";
            this.TimeSerialNoBtn.Name = "TimeSerialNoBtn";
            this.TimeSerialNoBtn.ShowImage = true;
            this.TimeSerialNoBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.TimeSerialNoBtn_Click);
            // 
            // separator6
            // 
            this.separator6.Name = "separator6";
            // 
            // UserDefineSerialNoBtn
            // 
            this.UserDefineSerialNoBtn.Image = global::NortaBex.Properties.Resources.repositioning;
            this.UserDefineSerialNoBtn.Label = "其它常见序列";
            this.UserDefineSerialNoBtn.Name = "UserDefineSerialNoBtn";
            this.UserDefineSerialNoBtn.ShowImage = true;
            this.UserDefineSerialNoBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.UserDefineSerialNoBtn_Click);
            // 
            // group2
            // 
            this.group2.Items.Add(this.CombineAndResolveMenu);
            this.group2.Items.Add(this.InsertSymbolSbtn);
            this.group2.Items.Add(this.ContinueOperatorSBt);
            this.group2.Label = "组合数据";
            this.group2.Name = "group2";
            // 
            // CombineAndResolveMenu
            // 
            this.CombineAndResolveMenu.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.CombineAndResolveMenu.Image = global::NortaBex.Properties.Resources.graphic_stitching;
            this.CombineAndResolveMenu.Items.Add(this.CombineDataBtn);
            this.CombineAndResolveMenu.Items.Add(this.ResolveDataBtn);
            this.CombineAndResolveMenu.Items.Add(this.separator8);
            this.CombineAndResolveMenu.Label = "组合分解";
            this.CombineAndResolveMenu.Name = "CombineAndResolveMenu";
            this.CombineAndResolveMenu.ShowImage = true;
            // 
            // CombineDataBtn
            // 
            this.CombineDataBtn.Image = global::NortaBex.Properties.Resources.link_three;
            this.CombineDataBtn.Label = "组合数据（计算累计和）";
            this.CombineDataBtn.Name = "CombineDataBtn";
            this.CombineDataBtn.ScreenTip = "在选中列中，将前面所有行的和作为的累积和作为当前行的数据";
            this.CombineDataBtn.ShowImage = true;
            this.CombineDataBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CombineDataBtn_Click);
            // 
            // ResolveDataBtn
            // 
            this.ResolveDataBtn.Image = global::NortaBex.Properties.Resources.unlink;
            this.ResolveDataBtn.Label = "分解数据（取消累积和）";
            this.ResolveDataBtn.Name = "ResolveDataBtn";
            this.ResolveDataBtn.ScreenTip = "若本列中的每个数据都是由之前的数据累积组合而来，那么本操作将其分解为自身数据";
            this.ResolveDataBtn.ShowImage = true;
            this.ResolveDataBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ResolveDataBtn_Click);
            // 
            // separator8
            // 
            this.separator8.Name = "separator8";
            // 
            // InsertSymbolSbtn
            // 
            this.InsertSymbolSbtn.Image = global::NortaBex.Properties.Resources.switching_done;
            this.InsertSymbolSbtn.Items.Add(this.separator7);
            this.InsertSymbolSbtn.Items.Add(this.UpArrowBtn);
            this.InsertSymbolSbtn.Items.Add(this.DownArrowBtn);
            this.InsertSymbolSbtn.Items.Add(this.ConditionArrowBtn);
            this.InsertSymbolSbtn.Items.Add(this.separator10);
            this.InsertSymbolSbtn.Items.Add(this.ConditionSymbolShowBtn);
            this.InsertSymbolSbtn.Label = "条件格式";
            this.InsertSymbolSbtn.Name = "InsertSymbolSbtn";
            // 
            // separator7
            // 
            this.separator7.Name = "separator7";
            this.separator7.Title = "符号前缀";
            // 
            // UpArrowBtn
            // 
            this.UpArrowBtn.Image = global::NortaBex.Properties.Resources.arrow_up;
            this.UpArrowBtn.Label = "插入向上箭头";
            this.UpArrowBtn.Name = "UpArrowBtn";
            this.UpArrowBtn.ShowImage = true;
            this.UpArrowBtn.Visible = false;
            this.UpArrowBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.UpArrowBtn_Click);
            // 
            // DownArrowBtn
            // 
            this.DownArrowBtn.Image = global::NortaBex.Properties.Resources.arrow_down;
            this.DownArrowBtn.Label = "插入向下箭头";
            this.DownArrowBtn.Name = "DownArrowBtn";
            this.DownArrowBtn.ShowImage = true;
            this.DownArrowBtn.Visible = false;
            this.DownArrowBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DownArrowBtn_Click);
            // 
            // ConditionArrowBtn
            // 
            this.ConditionArrowBtn.Image = global::NortaBex.Properties.Resources.arraw_updown;
            this.ConditionArrowBtn.Label = "根据条件插入符号";
            this.ConditionArrowBtn.Name = "ConditionArrowBtn";
            this.ConditionArrowBtn.ShowImage = true;
            this.ConditionArrowBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ConditionArrowBtn_Click);
            // 
            // separator10
            // 
            this.separator10.Name = "separator10";
            this.separator10.Title = "符号替换";
            // 
            // ConditionSymbolShowBtn
            // 
            this.ConditionSymbolShowBtn.Image = global::NortaBex.Properties.Resources.exchange;
            this.ConditionSymbolShowBtn.Label = "根据条件显示替代符号";
            this.ConditionSymbolShowBtn.Name = "ConditionSymbolShowBtn";
            this.ConditionSymbolShowBtn.ShowImage = true;
            this.ConditionSymbolShowBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ConditionSymbolShowBtn_Click);
            // 
            // ContinueOperatorSBt
            // 
            this.ContinueOperatorSBt.Image = global::NortaBex.Properties.Resources.cycle;
            this.ContinueOperatorSBt.Items.Add(this.separator9);
            this.ContinueOperatorSBt.Items.Add(this.MergeCellsBtn);
            this.ContinueOperatorSBt.Items.Add(this.UnMergeCellsBtn);
            this.ContinueOperatorSBt.Label = "连续操作";
            this.ContinueOperatorSBt.Name = "ContinueOperatorSBt";
            // 
            // separator9
            // 
            this.separator9.Name = "separator9";
            this.separator9.Title = "单元格操作";
            // 
            // MergeCellsBtn
            // 
            this.MergeCellsBtn.Image = global::NortaBex.Properties.Resources.merge_cells;
            this.MergeCellsBtn.Label = "开启连续合并";
            this.MergeCellsBtn.Name = "MergeCellsBtn";
            this.MergeCellsBtn.ShowImage = true;
            this.MergeCellsBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.MergeCellsBtn_Click);
            // 
            // UnMergeCellsBtn
            // 
            this.UnMergeCellsBtn.Image = global::NortaBex.Properties.Resources.split_branch;
            this.UnMergeCellsBtn.Label = "开启连续取消合并";
            this.UnMergeCellsBtn.Name = "UnMergeCellsBtn";
            this.UnMergeCellsBtn.ShowImage = true;
            this.UnMergeCellsBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.UnMergeCellsBtn_Click);
            // 
            // DataVerifyGroup
            // 
            this.DataVerifyGroup.Items.Add(this.UserIDCardMenu);
            this.DataVerifyGroup.Label = "数据验证";
            this.DataVerifyGroup.Name = "DataVerifyGroup";
            // 
            // UserIDCardMenu
            // 
            this.UserIDCardMenu.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.UserIDCardMenu.Image = global::NortaBex.Properties.Resources.checklist;
            this.UserIDCardMenu.Items.Add(this.separator11);
            this.UserIDCardMenu.Items.Add(this.IDCardVerifyBtn);
            this.UserIDCardMenu.Items.Add(this.IDCardBirthDayBtn);
            this.UserIDCardMenu.Items.Add(this.GetSexualFromIDNumberBtn);
            this.UserIDCardMenu.Items.Add(this.IDCardAgeBtn);
            this.UserIDCardMenu.Items.Add(this.separator1);
            this.UserIDCardMenu.Items.Add(this.SameDataValidateBtn);
            this.UserIDCardMenu.Items.Add(this.OneToOneBtn);
            this.UserIDCardMenu.Items.Add(this.separator12);
            this.UserIDCardMenu.Items.Add(this.AddrVerifyBtn);
            this.UserIDCardMenu.Label = "数据验证";
            this.UserIDCardMenu.Name = "UserIDCardMenu";
            this.UserIDCardMenu.ShowImage = true;
            // 
            // separator11
            // 
            this.separator11.Name = "separator11";
            this.separator11.Title = "身份证相关";
            // 
            // IDCardVerifyBtn
            // 
            this.IDCardVerifyBtn.Image = ((System.Drawing.Image)(resources.GetObject("IDCardVerifyBtn.Image")));
            this.IDCardVerifyBtn.Label = "号码验证";
            this.IDCardVerifyBtn.Name = "IDCardVerifyBtn";
            this.IDCardVerifyBtn.ShowImage = true;
            this.IDCardVerifyBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.IDCardVerifyBtn_Click);
            // 
            // IDCardBirthDayBtn
            // 
            this.IDCardBirthDayBtn.Image = ((System.Drawing.Image)(resources.GetObject("IDCardBirthDayBtn.Image")));
            this.IDCardBirthDayBtn.Label = "获取出生日期";
            this.IDCardBirthDayBtn.Name = "IDCardBirthDayBtn";
            this.IDCardBirthDayBtn.ShowImage = true;
            this.IDCardBirthDayBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.IDCardBirthDayBtn_Click);
            // 
            // GetSexualFromIDNumberBtn
            // 
            this.GetSexualFromIDNumberBtn.Image = ((System.Drawing.Image)(resources.GetObject("GetSexualFromIDNumberBtn.Image")));
            this.GetSexualFromIDNumberBtn.Label = "获取性别";
            this.GetSexualFromIDNumberBtn.Name = "GetSexualFromIDNumberBtn";
            this.GetSexualFromIDNumberBtn.ScreenTip = "通过身份证号码识别性别";
            this.GetSexualFromIDNumberBtn.ShowImage = true;
            this.GetSexualFromIDNumberBtn.SuperTip = "从身份证号码上识别出人员性别，需要首先确保身份证的号码的有效性，识别的性别将填入指定的单元格中";
            this.GetSexualFromIDNumberBtn.Tag = "";
            this.GetSexualFromIDNumberBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.GetSexualFromIDNumberBtn_Click);
            // 
            // IDCardAgeBtn
            // 
            this.IDCardAgeBtn.Image = ((System.Drawing.Image)(resources.GetObject("IDCardAgeBtn.Image")));
            this.IDCardAgeBtn.Label = "获取年龄";
            this.IDCardAgeBtn.Name = "IDCardAgeBtn";
            this.IDCardAgeBtn.ShowImage = true;
            this.IDCardAgeBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.IDCardAgeBtn_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            this.separator1.Title = "逻辑验证";
            // 
            // SameDataValidateBtn
            // 
            this.SameDataValidateBtn.Image = global::NortaBex.Properties.Resources.contrast_view;
            this.SameDataValidateBtn.Label = "同一验证";
            this.SameDataValidateBtn.Name = "SameDataValidateBtn";
            this.SameDataValidateBtn.ShowImage = true;
            this.SameDataValidateBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.SameDataValidateBtn_Click);
            // 
            // OneToOneBtn
            // 
            this.OneToOneBtn.Image = ((System.Drawing.Image)(resources.GetObject("OneToOneBtn.Image")));
            this.OneToOneBtn.Label = "对应验证";
            this.OneToOneBtn.Name = "OneToOneBtn";
            this.OneToOneBtn.ShowImage = true;
            this.OneToOneBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.OneToOneBtn_Click);
            // 
            // separator12
            // 
            this.separator12.Name = "separator12";
            this.separator12.Title = "地址区划验证";
            // 
            // AddrVerifyBtn
            // 
            this.AddrVerifyBtn.Image = ((System.Drawing.Image)(resources.GetObject("AddrVerifyBtn.Image")));
            this.AddrVerifyBtn.Label = "地址查询";
            this.AddrVerifyBtn.Name = "AddrVerifyBtn";
            this.AddrVerifyBtn.ShowImage = true;
            this.AddrVerifyBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AddrVerifyBtn_Click);
            // 
            // DataDealGrp
            // 
            this.DataDealGrp.Items.Add(this.CompleteTextSMenu);
            this.DataDealGrp.Items.Add(this.DataDealMenu);
            this.DataDealGrp.Items.Add(this.ClearSpaceMenu);
            this.DataDealGrp.Items.Add(this.ChineseConvertMenu);
            this.DataDealGrp.Label = "数据处理";
            this.DataDealGrp.Name = "DataDealGrp";
            // 
            // CompleteTextSMenu
            // 
            this.CompleteTextSMenu.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.CompleteTextSMenu.Image = global::NortaBex.Properties.Resources.add_two;
            this.CompleteTextSMenu.Items.Add(this.AddLeftBtn);
            this.CompleteTextSMenu.Items.Add(this.AddRightBtn);
            this.CompleteTextSMenu.Label = "文字补全";
            this.CompleteTextSMenu.Name = "CompleteTextSMenu";
            this.CompleteTextSMenu.ShowImage = true;
            // 
            // AddLeftBtn
            // 
            this.AddLeftBtn.Image = global::NortaBex.Properties.Resources.text_rotation_none;
            this.AddLeftBtn.Label = "添加前缀";
            this.AddLeftBtn.Name = "AddLeftBtn";
            this.AddLeftBtn.ShowImage = true;
            this.AddLeftBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AddLeftBtn_Click);
            // 
            // AddRightBtn
            // 
            this.AddRightBtn.Image = global::NortaBex.Properties.Resources.text_rotation_left;
            this.AddRightBtn.Label = "添加后缀";
            this.AddRightBtn.Name = "AddRightBtn";
            this.AddRightBtn.ShowImage = true;
            this.AddRightBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AddRightBtn_Click);
            // 
            // DataDealMenu
            // 
            this.DataDealMenu.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.DataDealMenu.Image = global::NortaBex.Properties.Resources.edit_one;
            this.DataDealMenu.Items.Add(this.DataSecretBtn);
            this.DataDealMenu.Items.Add(this.AddCharToSelectedDataBtn);
            this.DataDealMenu.Items.Add(this.ReplaceTextBtn);
            this.DataDealMenu.Items.Add(this.separator2);
            this.DataDealMenu.Items.Add(this.Number2StringBtn);
            this.DataDealMenu.Items.Add(this.String2NumberBtn);
            this.DataDealMenu.Items.Add(this.Formula2TextBtn);
            this.DataDealMenu.Items.Add(this.Formula2DoubleBtn);
            this.DataDealMenu.Label = "文本处理";
            this.DataDealMenu.Name = "DataDealMenu";
            this.DataDealMenu.ShowImage = true;
            // 
            // DataSecretBtn
            // 
            this.DataSecretBtn.Image = ((System.Drawing.Image)(resources.GetObject("DataSecretBtn.Image")));
            this.DataSecretBtn.Label = "保密处理";
            this.DataSecretBtn.Name = "DataSecretBtn";
            this.DataSecretBtn.ShowImage = true;
            this.DataSecretBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.DataSecretBtn_Click);
            // 
            // AddCharToSelectedDataBtn
            // 
            this.AddCharToSelectedDataBtn.Description = "向指定的位置加入特定串";
            this.AddCharToSelectedDataBtn.Image = ((System.Drawing.Image)(resources.GetObject("AddCharToSelectedDataBtn.Image")));
            this.AddCharToSelectedDataBtn.Label = "插入文本";
            this.AddCharToSelectedDataBtn.Name = "AddCharToSelectedDataBtn";
            this.AddCharToSelectedDataBtn.ScreenTip = "向指定的位置加入特定串";
            this.AddCharToSelectedDataBtn.ShowImage = true;
            this.AddCharToSelectedDataBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AddCharToSelectedDataBtn_Click);
            // 
            // ReplaceTextBtn
            // 
            this.ReplaceTextBtn.Image = ((System.Drawing.Image)(resources.GetObject("ReplaceTextBtn.Image")));
            this.ReplaceTextBtn.Label = "替换文本";
            this.ReplaceTextBtn.Name = "ReplaceTextBtn";
            this.ReplaceTextBtn.ShowImage = true;
            this.ReplaceTextBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ReplaceTextBtn_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // Number2StringBtn
            // 
            this.Number2StringBtn.Image = global::NortaBex.Properties.Resources.list_alphabet;
            this.Number2StringBtn.Label = "数字转文本";
            this.Number2StringBtn.Name = "Number2StringBtn";
            this.Number2StringBtn.ShowImage = true;
            this.Number2StringBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Number2StringBtn_Click);
            // 
            // String2NumberBtn
            // 
            this.String2NumberBtn.Image = global::NortaBex.Properties.Resources.GroupDivide;
            this.String2NumberBtn.Label = "文本转数字";
            this.String2NumberBtn.Name = "String2NumberBtn";
            this.String2NumberBtn.ShowImage = true;
            this.String2NumberBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.String2NumberBtn_Click);
            // 
            // Formula2TextBtn
            // 
            this.Formula2TextBtn.Image = ((System.Drawing.Image)(resources.GetObject("Formula2TextBtn.Image")));
            this.Formula2TextBtn.Label = "公式转文本";
            this.Formula2TextBtn.Name = "Formula2TextBtn";
            this.Formula2TextBtn.ShowImage = true;
            this.Formula2TextBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Formula2TextBtn_Click);
            // 
            // Formula2DoubleBtn
            // 
            this.Formula2DoubleBtn.Image = global::NortaBex.Properties.Resources.play_once;
            this.Formula2DoubleBtn.Label = "公式转数值";
            this.Formula2DoubleBtn.Name = "Formula2DoubleBtn";
            this.Formula2DoubleBtn.ShowImage = true;
            this.Formula2DoubleBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Formula2DoubleBtn_Click);
            // 
            // ClearSpaceMenu
            // 
            this.ClearSpaceMenu.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ClearSpaceMenu.Image = global::NortaBex.Properties.Resources.clear;
            this.ClearSpaceMenu.Items.Add(this.ClearLeftSpaceBtn);
            this.ClearSpaceMenu.Items.Add(this.ClearRightSpaceBtn);
            this.ClearSpaceMenu.Items.Add(this.TrimAllBtn);
            this.ClearSpaceMenu.Items.Add(this.ClearAllSpaceBtn);
            this.ClearSpaceMenu.Label = "清除空格";
            this.ClearSpaceMenu.Name = "ClearSpaceMenu";
            this.ClearSpaceMenu.ShowImage = true;
            // 
            // ClearLeftSpaceBtn
            // 
            this.ClearLeftSpaceBtn.Image = global::NortaBex.Properties.Resources.indent_left;
            this.ClearLeftSpaceBtn.Label = "清理左侧空格";
            this.ClearLeftSpaceBtn.Name = "ClearLeftSpaceBtn";
            this.ClearLeftSpaceBtn.ShowImage = true;
            this.ClearLeftSpaceBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ClearLeftSpaceBtn_Click);
            // 
            // ClearRightSpaceBtn
            // 
            this.ClearRightSpaceBtn.Image = global::NortaBex.Properties.Resources.indent_right;
            this.ClearRightSpaceBtn.Label = "清理右侧空格";
            this.ClearRightSpaceBtn.Name = "ClearRightSpaceBtn";
            this.ClearRightSpaceBtn.ShowImage = true;
            this.ClearRightSpaceBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ClearRightSpaceBtn_Click);
            // 
            // TrimAllBtn
            // 
            this.TrimAllBtn.Image = global::NortaBex.Properties.Resources.horizontally_centered;
            this.TrimAllBtn.Label = "清理左右空格";
            this.TrimAllBtn.Name = "TrimAllBtn";
            this.TrimAllBtn.ShowImage = true;
            this.TrimAllBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.TrimAllBtn_Click);
            // 
            // ClearAllSpaceBtn
            // 
            this.ClearAllSpaceBtn.Image = global::NortaBex.Properties.Resources.expand_left_and_right;
            this.ClearAllSpaceBtn.Label = "清理全部空格";
            this.ClearAllSpaceBtn.Name = "ClearAllSpaceBtn";
            this.ClearAllSpaceBtn.ShowImage = true;
            this.ClearAllSpaceBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ClearAllSpaceBtn_Click);
            // 
            // ChineseConvertMenu
            // 
            this.ChineseConvertMenu.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ChineseConvertMenu.Image = global::NortaBex.Properties.Resources.chinese;
            this.ChineseConvertMenu.Items.Add(this.Arabic2ChineseNumberBtn);
            this.ChineseConvertMenu.Items.Add(this.ChineseH2Btn);
            this.ChineseConvertMenu.Items.Add(this.ChinesePayBtn);
            this.ChineseConvertMenu.Label = "中文转换";
            this.ChineseConvertMenu.Name = "ChineseConvertMenu";
            this.ChineseConvertMenu.ShowImage = true;
            // 
            // Arabic2ChineseNumberBtn
            // 
            this.Arabic2ChineseNumberBtn.Image = global::NortaBex.Properties.Resources.h1;
            this.Arabic2ChineseNumberBtn.Label = "中文大写";
            this.Arabic2ChineseNumberBtn.Name = "Arabic2ChineseNumberBtn";
            this.Arabic2ChineseNumberBtn.ShowImage = true;
            this.Arabic2ChineseNumberBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Arabic2ChineseNumberBtn_Click);
            // 
            // ChineseH2Btn
            // 
            this.ChineseH2Btn.Image = global::NortaBex.Properties.Resources.h2;
            this.ChineseH2Btn.Label = "中文小写";
            this.ChineseH2Btn.Name = "ChineseH2Btn";
            this.ChineseH2Btn.ShowImage = true;
            this.ChineseH2Btn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ChineseH2Btn_Click);
            // 
            // ChinesePayBtn
            // 
            this.ChinesePayBtn.Image = global::NortaBex.Properties.Resources.payment_method;
            this.ChinesePayBtn.Label = "人民币大写";
            this.ChinesePayBtn.Name = "ChinesePayBtn";
            this.ChinesePayBtn.ShowImage = true;
            this.ChinesePayBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ChinesePayBtn_Click);
            // 
            // ToolsGrp
            // 
            this.ToolsGrp.Items.Add(this.VisionAssistMenu);
            this.ToolsGrp.Label = "辅助工具";
            this.ToolsGrp.Name = "ToolsGrp";
            // 
            // VisionAssistMenu
            // 
            this.VisionAssistMenu.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.VisionAssistMenu.Image = global::NortaBex.Properties.Resources.virtual_reality_glasses;
            this.VisionAssistMenu.Items.Add(this.PointPosTBtn);
            this.VisionAssistMenu.Items.Add(this.CellIndicatorSetParamBtn);
            this.VisionAssistMenu.Label = "视觉辅助";
            this.VisionAssistMenu.Name = "VisionAssistMenu";
            this.VisionAssistMenu.ShowImage = true;
            // 
            // PointPosTBtn
            // 
            this.PointPosTBtn.Label = "启用";
            this.PointPosTBtn.Name = "PointPosTBtn";
            this.PointPosTBtn.ShowImage = true;
            this.PointPosTBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.PointPosTBtn_Click);
            // 
            // CellIndicatorSetParamBtn
            // 
            this.CellIndicatorSetParamBtn.Image = global::NortaBex.Properties.Resources.setting_two;
            this.CellIndicatorSetParamBtn.Label = "参数设置";
            this.CellIndicatorSetParamBtn.Name = "CellIndicatorSetParamBtn";
            this.CellIndicatorSetParamBtn.ShowImage = true;
            this.CellIndicatorSetParamBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.CellIndicatorSetParamBtn_Click);
            // 
            // NortaBexATTab
            // 
            this.NortaBexATTab.Groups.Add(this.BasicFunctionGrp);
            this.NortaBexATTab.Groups.Add(this.GetRecordGrp);
            this.NortaBexATTab.Groups.Add(this.PersonnelManageGrp);
            this.NortaBexATTab.Groups.Add(this.FPManageGrp);
            this.NortaBexATTab.Groups.Add(this.KPManage);
            this.NortaBexATTab.Label = "永峰表格助手研判系统";
            this.NortaBexATTab.Name = "NortaBexATTab";
            this.NortaBexATTab.Visible = false;
            // 
            // BasicFunctionGrp
            // 
            this.BasicFunctionGrp.Items.Add(this.PasswordBtn);
            this.BasicFunctionGrp.Items.Add(this.DataRefreshBtn);
            this.BasicFunctionGrp.Items.Add(this.checkBox1);
            this.BasicFunctionGrp.Label = "系统管理";
            this.BasicFunctionGrp.Name = "BasicFunctionGrp";
            // 
            // PasswordBtn
            // 
            this.PasswordBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.PasswordBtn.Image = global::NortaBex.Properties.Resources.electronic_door_lock;
            this.PasswordBtn.Label = "修改密码";
            this.PasswordBtn.Name = "PasswordBtn";
            this.PasswordBtn.ShowImage = true;
            this.PasswordBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.PasswordBtn_Click);
            // 
            // DataRefreshBtn
            // 
            this.DataRefreshBtn.Image = global::NortaBex.Properties.Resources.repositioning;
            this.DataRefreshBtn.Label = "数据同步";
            this.DataRefreshBtn.Name = "DataRefreshBtn";
            this.DataRefreshBtn.ShowImage = true;
            // 
            // checkBox1
            // 
            this.checkBox1.Label = "自动同步";
            this.checkBox1.Name = "checkBox1";
            // 
            // GetRecordGrp
            // 
            this.GetRecordGrp.Items.Add(this.AddPersonnelFromETBtn);
            this.GetRecordGrp.Items.Add(this.AddTagsFromETBtn);
            this.GetRecordGrp.Items.Add(this.RelatePersonnelAndTagsBtn);
            this.GetRecordGrp.Label = "信息导入";
            this.GetRecordGrp.Name = "GetRecordGrp";
            // 
            // AddPersonnelFromETBtn
            // 
            this.AddPersonnelFromETBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.AddPersonnelFromETBtn.Image = global::NortaBex.Properties.Resources.every_user;
            this.AddPersonnelFromETBtn.Label = "导入人员信息";
            this.AddPersonnelFromETBtn.Name = "AddPersonnelFromETBtn";
            this.AddPersonnelFromETBtn.ShowImage = true;
            this.AddPersonnelFromETBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AddPersonnelFromETBtn_Click);
            // 
            // AddTagsFromETBtn
            // 
            this.AddTagsFromETBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.AddTagsFromETBtn.Image = global::NortaBex.Properties.Resources.tags;
            this.AddTagsFromETBtn.Label = "导入标签信息";
            this.AddTagsFromETBtn.Name = "AddTagsFromETBtn";
            this.AddTagsFromETBtn.ShowImage = true;
            this.AddTagsFromETBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AddTagsFromETBtn_Click);
            // 
            // RelatePersonnelAndTagsBtn
            // 
            this.RelatePersonnelAndTagsBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.RelatePersonnelAndTagsBtn.Image = global::NortaBex.Properties.Resources.user_positioning;
            this.RelatePersonnelAndTagsBtn.Label = "导入人员标签";
            this.RelatePersonnelAndTagsBtn.Name = "RelatePersonnelAndTagsBtn";
            this.RelatePersonnelAndTagsBtn.ShowImage = true;
            // 
            // PersonnelManageGrp
            // 
            this.PersonnelManageGrp.Items.Add(this.AddTitleBtn);
            this.PersonnelManageGrp.Label = "人员画像";
            this.PersonnelManageGrp.Name = "PersonnelManageGrp";
            // 
            // AddTitleBtn
            // 
            this.AddTitleBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.AddTitleBtn.Image = global::NortaBex.Properties.Resources.edit_name;
            this.AddTitleBtn.Label = "人员画像";
            this.AddTitleBtn.Name = "AddTitleBtn";
            this.AddTitleBtn.ShowImage = true;
            this.AddTitleBtn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.AddTitleBtn_Click);
            // 
            // FPManageGrp
            // 
            this.FPManageGrp.Items.Add(this.FluidPopulationBtn);
            this.FPManageGrp.Label = "流动人员管理";
            this.FPManageGrp.Name = "FPManageGrp";
            // 
            // FluidPopulationBtn
            // 
            this.FluidPopulationBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.FluidPopulationBtn.Image = global::NortaBex.Properties.Resources.turn_around;
            this.FluidPopulationBtn.Label = "流动人口";
            this.FluidPopulationBtn.Name = "FluidPopulationBtn";
            this.FluidPopulationBtn.ShowImage = true;
            // 
            // KPManage
            // 
            this.KPManage.Items.Add(this.KeyPersonBtn);
            this.KPManage.Label = "重点人员管理";
            this.KPManage.Name = "KPManage";
            // 
            // KeyPersonBtn
            // 
            this.KeyPersonBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.KeyPersonBtn.Image = global::NortaBex.Properties.Resources.people_safe;
            this.KeyPersonBtn.Label = "重点人员";
            this.KeyPersonBtn.Name = "KeyPersonBtn";
            this.KeyPersonBtn.ShowImage = true;
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.ETAssistantBasicTab);
            this.Tabs.Add(this.NortaBexATTab);
            this.ETAssistantBasicTab.ResumeLayout(false);
            this.ETAssistantBasicTab.PerformLayout();
            this.SysInfoGrp.ResumeLayout(false);
            this.SysInfoGrp.PerformLayout();
            this.GroupingGrp.ResumeLayout(false);
            this.GroupingGrp.PerformLayout();
            this.ArchivesGrp.ResumeLayout(false);
            this.ArchivesGrp.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.DataVerifyGroup.ResumeLayout(false);
            this.DataVerifyGroup.PerformLayout();
            this.DataDealGrp.ResumeLayout(false);
            this.DataDealGrp.PerformLayout();
            this.ToolsGrp.ResumeLayout(false);
            this.ToolsGrp.PerformLayout();
            this.NortaBexATTab.ResumeLayout(false);
            this.NortaBexATTab.PerformLayout();
            this.BasicFunctionGrp.ResumeLayout(false);
            this.BasicFunctionGrp.PerformLayout();
            this.GetRecordGrp.ResumeLayout(false);
            this.GetRecordGrp.PerformLayout();
            this.PersonnelManageGrp.ResumeLayout(false);
            this.PersonnelManageGrp.PerformLayout();
            this.FPManageGrp.ResumeLayout(false);
            this.FPManageGrp.PerformLayout();
            this.KPManage.ResumeLayout(false);
            this.KPManage.PerformLayout();
            this.ResumeLayout(false);
        }

        internal Microsoft.Office.Tools.Ribbon.RibbonTab ETAssistantBasicTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup SysInfoGrp;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup GroupingGrp;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup ArchivesGrp;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup DataDealGrp;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup DataVerifyGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonTab NortaBexATTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup BasicFunctionGrp;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup PersonnelManageGrp;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup FPManageGrp;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup KPManage;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup GetRecordGrp;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup ToolsGrp;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton PointPosTBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator2;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator3;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator4;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator5;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator6;
        internal Microsoft.Office.Tools.Ribbon.RibbonSplitButton InsertSymbolSbtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator7;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator8;
        internal Microsoft.Office.Tools.Ribbon.RibbonSplitButton ContinueOperatorSBt;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator9;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator10;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator11;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator12;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator13;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator14;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SysRegeditBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SysAboutBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu StandardTableMenu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CreateScheduleTableBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CreateAttendanceTableBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu TableDealMenu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DivideGroupBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CancelGroupBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton GroupArchiveBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton RowArchiveBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CombineTablesDataBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CombineGroupInSourceFileBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ResolveCellDataBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu SerialNoDealMenu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton NumberSerialNoBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ABCSerialNoBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton LMSerialNoBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton TimeSerialNoBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton UserDefineSerialNoBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu CombineAndResolveMenu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CombineDataBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ResolveDataBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton UpArrowBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DownArrowBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ConditionArrowBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ConditionSymbolShowBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton MergeCellsBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton UnMergeCellsBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu UserIDCardMenu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton IDCardVerifyBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton IDCardBirthDayBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton GetSexualFromIDNumberBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton IDCardAgeBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SameDataValidateBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton OneToOneBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AddrVerifyBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu CompleteTextSMenu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AddLeftBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AddRightBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu DataDealMenu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DataSecretBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AddCharToSelectedDataBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ReplaceTextBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Number2StringBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton String2NumberBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Formula2TextBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Formula2DoubleBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu ClearSpaceMenu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ClearLeftSpaceBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ClearRightSpaceBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton TrimAllBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ClearAllSpaceBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu ChineseConvertMenu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Arabic2ChineseNumberBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ChineseH2Btn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ChinesePayBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu VisionAssistMenu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CellIndicatorSetParamBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton PasswordBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DataRefreshBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AddPersonnelFromETBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AddTagsFromETBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton RelatePersonnelAndTagsBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AddTitleBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton FluidPopulationBtn;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton KeyPersonBtn;
    }
}
