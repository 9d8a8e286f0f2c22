/*
 * Lets the user pick a ".UserData.dll" data file from the install folder's Data directory and
 * loads its tags and personnel into the form's lists. It can also open an import form that adds
 * personnel from the open Excel workbook. On load, InitDlgItems resolves the file path into
 * strGlobalSourcePathName, fills the filter combo, and then reads tags and personnel through
 * PersonnelManager. Every later read uses strGlobalSourcePathName: ReadAllDataFromDB, which runs
 * when the import form closes, and the existence check before importing. Each read overwrites the
 * public arrays with the current file's contents.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    public partial class PersonanTagsFrm : Form
    {
        /// <summary>
        /// Path of the data file in use. It stays empty until InitSourceFilePathName sets it, and
        /// the combo's change handler replaces it later.
        /// </summary>
        string strGlobalSourcePathName = "";
        /// <summary>
        /// The public arrays are filled by the last read. Entries that share an index belong
        /// together: strTags with nTagIds, and the four personnel arrays with each other.
        /// </summary>
        public string[] strTags;
        public int[] nTagIds;
        public int[] nPersonnelTableId;
        public string[] strPersonnelId;
        public string[] strPersonnelName;
        public int[] styleId;
        public string[] strAllTags;

        public PersonanTagsFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the filter combo with eight fixed option labels and selects the first one. Nothing
        /// here reacts to the selection.
        /// </summary>
        private void InitScreenPersonnelCbx()
        {
            string[] strTemp = { "显示全部，按标签排序", "显示仅包含1个标签的人员", "显示仅包含1-2个标签的人员",
                                 "显示仅包含2个标签的人员", "显示仅包含1-3个标签的人员", "显示仅包含2-3个标签的人员",
                                 "显示仅包含3个标签的人员", "显示包含4个标签以上的人员" };
            ScreenPersonnelCbx.Items.Clear();
            for (int i = 0; i < strTemp.Length; ++i)
            {
                ScreenPersonnelCbx.Items.Add(strTemp[i]);
            }
            ScreenPersonnelCbx.SelectedIndex = 0;
        }

        /// <summary>
        /// Chooses the data file. Default.UserData.dll wins wherever it sits in the listing;
        /// otherwise the first match is used; if there is no match, the default file is created.
        /// Example: with A.UserData.dll and Default.UserData.dll present, both are listed and
        /// Default is selected.
        /// </summary>
        private void InitSourceFilePathName()
        {
            string strDataPath = ETAssistant.Default.InstallPath + "\\Data";
            string strDefaultUserDataFilePathName = ETAssistant.Default.InstallPath + "\\Data\\Default.UserData.dll";
            // Creating the folder first keeps GetFiles from failing on a fresh install; the empty
            // folder then falls through to the create branch.
            if (!System.IO.Directory.Exists(strDataPath))
            {
                System.IO.Directory.CreateDirectory(strDataPath);
            }
            System.IO.DirectoryInfo dir_info = new System.IO.DirectoryInfo(strDataPath);
            Int32 nIndex = -1;
            bool bFindDefaultFile = false;
            foreach (System.IO.FileInfo fnext in dir_info.GetFiles())
            {
                // EndsWith here is case-sensitive, so a file ending in ".userdata.dll" is not
                // listed.
                if (fnext.Name.EndsWith(".UserData.dll"))
                {
                    nIndex = SourceFilePathNameCbx.Items.Add(fnext.FullName);
                    if (fnext.Name == "Default.UserData.dll")
                    {
                        bFindDefaultFile = true;
                        SourceFilePathNameCbx.SelectedIndex = nIndex;
                    }
                }
            }
            if (bFindDefaultFile)
            {
                // With DropDownList style, Text is the selected item, which here is a full path.
                strGlobalSourcePathName = SourceFilePathNameCbx.Text.Trim();
            }
            else
            {
                if (SourceFilePathNameCbx.Items.Count > 0)
                {
                    SourceFilePathNameCbx.SelectedIndex = 0;
                    strGlobalSourcePathName = SourceFilePathNameCbx.Text.Trim();
                }
                else
                {
                    // Creates the file before listing it, so the path stored below refers to a
                    // file that exists.
                    FileManager.CreateBaseFile(strDefaultUserDataFilePathName);
                    nIndex = SourceFilePathNameCbx.Items.Add(strDefaultUserDataFilePathName);
                    SourceFilePathNameCbx.SelectedIndex = nIndex;
                    strGlobalSourcePathName = strDefaultUserDataFilePathName;
                }
            }
        }

        /// <summary>
        /// Rereads the current file: it clears both lists, then shows tags as "(id)name" and
        /// personnel as "ID(name)". If GetAllTags returns false, the tag list stays empty.
        /// </summary>
        private void ReadAllDataFromDB()
        {
            bool bNoPersonnel = false;
            using (PersonnelManager userDataMgr = new PersonnelManager(strGlobalSourcePathName))
            {
                TagsCLB.Items.Clear();
                IDCardNumberLbx.Items.Clear();      //文件中没有人员时不再列出此前读取的人员
                if (userDataMgr.GetAllTags(out nTagIds, out strTags))
                {
                    for (int i = 0; i < strTags.Length; ++i)
                    {
                        TagsCLB.Items.Add("(" + nTagIds[i] + ")" + strTags[i]);
                    }
                }
                bNoPersonnel = false;
                // When the table has no rows, GetPersonnelInfo is not called. The list stays
                // cleared, but the public personnel arrays keep the previous read's values.
                if (userDataMgr.GetRecordCount("personnelInfo") == 0)
                {
                    bNoPersonnel = true;
                }
                if (!bNoPersonnel)
                {
                    if (!userDataMgr.GetPersonnelInfo(out nPersonnelTableId, out strPersonnelId, out strPersonnelName, out styleId))
                    {
                        MessageBox.Show("无法获取用户信息，人员信息列表填充失败！", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        IDCardNumberLbx.Items.Clear();
                        for (int i = 0; i < strPersonnelId.Length; ++i)
                        {
                            IDCardNumberLbx.Items.Add(strPersonnelId[i] + "(" + strPersonnelName[i] + ")");
                        }
                    }
                }

                // Repeats the count and read. On success it clears and refills the list again; on
                // failure it shows the error again and returns.
                bNoPersonnel = false;
                if (userDataMgr.GetRecordCount("personnelInfo") == 0)
                {
                    bNoPersonnel = true;
                }
                if (!bNoPersonnel)
                {
                    if (!userDataMgr.GetPersonnelInfo(out nPersonnelTableId, out strPersonnelId, out strPersonnelName, out styleId))
                    {
                        MessageBox.Show("无法获取用户信息，人员信息列表填充失败！", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    IDCardNumberLbx.Items.Clear();
                    for (int i = 0; i < strPersonnelId.Length; ++i)
                    {
                        IDCardNumberLbx.Items.Add(strPersonnelId[i] + "(" + strPersonnelName[i] + ")");
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: the path must be resolved before any reader is opened, and the filter
        /// combo is filled before the empty-path check, so it is populated even when loading stops.
        /// </summary>
        private void InitDlgItems()
        {
            InitSourceFilePathName();
            InitScreenPersonnelCbx();
            if (strGlobalSourcePathName == null || strGlobalSourcePathName.Length == 0)
            {
                MessageBox.Show("无法获取数据文件，界面初始化失败！", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The PersonnelManager is opened on the FileManager's FileName, and both are disposed
            // when the block ends.
            using (FileManager fileMgr = new FileManager(strGlobalSourcePathName))
            using (PersonnelManager personnelMgr = new PersonnelManager(fileMgr.FileName))
            {
                TagsCLB.Items.Clear();
                bool bNoPersonnel;
                
                // PersonnelManager.GetAllTags takes the indexes first and the tag names second.
                if (personnelMgr.GetAllTags(out nTagIds, out strTags))
                {
                    for (int i = 0; i < strTags.Length; ++i)
                    {
                        TagsCLB.Items.Add("(" + nTagIds[i] + ")" + strTags[i]);
                    }
                }
                bNoPersonnel = false;
                if (personnelMgr.GetRecordCount("personnelInfo") == 0)
                {
                    bNoPersonnel = true;
                }
                if (!bNoPersonnel)
                {
                    if (!personnelMgr.GetPersonnelInfo(out nPersonnelTableId, out strPersonnelId, out strPersonnelName, out styleId))
                    {
                        MessageBox.Show("无法获取用户信息，人员信息列表填充失败！", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning here leaves the tag list filled but the personnel list
                        // unfilled.
                        return;
                    }
                    IDCardNumberLbx.Items.Clear();
                    for (int i = 0; i < strPersonnelId.Length; ++i)
                    {
                        // Each entry is shown as "ID(name)". The list position is the same as the
                        // index into nPersonnelTableId and styleId.
                        IDCardNumberLbx.Items.Add(strPersonnelId[i] + "(" + strPersonnelName[i] + ")");
                    }
                } 
            }
        }

        private void AddTagFrm_Load(object sender, EventArgs e)
        {
            InitDlgItems();
        }

        private void RelevanceIDcardNumWithTagBtn_Click(object sender, EventArgs e)
        {
            string strPathName = ETAssistant.Default.InstallPath + "\\Data";
            using (PersonnelManager personnelMgr = new PersonnelManager(ETAssistant.Default.InstallPath + "\\Data\\Default.UserData.dll"))
            {
            }
        }

        /// <summary>
        /// Needs the selected file to exist on disk, not just a non-empty path, before the import
        /// form gets it through DBFilePathName.
        /// </summary>
        private void SetIDCardETBtn_Click(object sender, EventArgs e)
        {
            string strTempDbPathName = strGlobalSourcePathName;
            if (strTempDbPathName == null || strTempDbPathName.Length == 0 || !System.IO.File.Exists(strTempDbPathName))
            {
                MessageBox.Show("必须首先选定实际存在的待处理数据文件，才能进行人员信息插入操作", NortaBex.Properties.Resources.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            GetIdCardNumberFromETFrm frm = new GetIdCardNumberFromETFrm();
            frm.DBFilePathName = strTempDbPathName;
            // Wraps the handle of Excel's active window so it can be passed as the owner to Show.
            WinWrap wrap = new WinWrap(Globals.ThisAddIn.Application.ActiveWindow.Hwnd);
            frm.FormClosed += delegate { RefreshIDCardNumberData(); };     //导入窗口关闭后重新读取标签和人员

            // Show is non-modal, so this method returns at once; the lists refresh only through
            // the FormClosed handler.
            frm.Show(wrap);
        }
        /// <summary>
        /// Public entry point for rereading the current file; it runs ReadAllDataFromDB against
        /// strGlobalSourcePathName.
        /// </summary>
        public void RefreshIDCardNumberData()
        {
            ReadAllDataFromDB();
        }
        
        /// <summary>
        /// Only stores the new path. The lists keep the old file's data until ReadAllDataFromDB
        /// runs.
        /// </summary>
        private void SourceFilePathNameCbx_SelectedValueChanged(object sender, EventArgs e)
        {
            strGlobalSourcePathName = SourceFilePathNameCbx.Text.Trim();
        }
    }
}
