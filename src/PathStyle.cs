namespace NortaBex
{
    using System;
    using System.Diagnostics;
    using System.IO;

    /// <summary>
    /// Values start at 1, so default(PathStyle), which is 0, matches no member. A switch or lookup
    /// on this enum should handle 0 and any other unlisted number.
    /// </summary>
    internal enum PathStyle
    {
        /// <summary>
        ///    #==>路径   = Process.GetCurrentProcess().MainModule.FileName;
        /// </summary>
        MainModuleFilePath = 1,
        /// <summary>
        ///       #==>路径= Environment.CurrentDirectory;
        /// </summary>
        EnvironmentCurrentDirectory = 2,
        /// <summary>
        ///      #==>路径 = Directory.GetCurrentDirectory();
        /// </summary>
        DirectoryCurrentDirectory = 3,
        CurrentDomainBaseDirectory = 4,
        ApplicationBase = 5,
        /// <summary>
        ///    #==>路径 = System.Windows.Forms.Application.StartupPath;
        /// </summary>
        StartupPath = 6,
        /// <summary>
        ///    #==>路径   =   System.Windows.Forms.Application.ExecutablePath;
        /// </summary>
        ExecutablePath = 7,
        /// <summary>
        ///     #==>用于获取当前执行的代码文件路径   = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
        /// </summary>
        AssemblyDirectory = 8,
    }
}
