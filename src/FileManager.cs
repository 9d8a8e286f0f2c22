/*
 * Holds the absolute path of a SQLite user data file. The static CreateBaseFile makes the
 * containing folder and an empty database when they are missing. Dispose does nothing.
 */
using System;
using System.IO;
using System.Data.SQLite;

namespace NortaBex
{
    /// <summary>
    /// 用户数据文件（SQLite数据库）的文件管理
    /// </summary>
    class FileManager
        : IDisposable
    {
        private string _strFileName = "";       //数据文件的完整路径
        public string FileName
        {
            get { return _strFileName; }
        }
        public FileManager(string strFilePathName)
        {
            // The path is resolved against the current directory at construction time.
            _strFileName = Path.GetFullPath(strFilePathName);
        }
        public void Dispose()
        {
        }
        //创建数据文件所在的文件夹以及空的数据库，已经存在的文件保持不变
        public static void CreateBaseFile(string strFilePathName)
        {
            string strDir = Path.GetDirectoryName(Path.GetFullPath(strFilePathName));
            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
            // An existing file is left untouched, so any stored data survives.
            if (!File.Exists(strFilePathName))
            {
                SQLiteConnection.CreateFile(strFilePathName);
            }
        }
    }
}
