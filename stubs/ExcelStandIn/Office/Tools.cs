// Stand-in for Excel and its Office libraries: Microsoft.Office.Tools, the base of a VSTO add-in and its factory.
using System;

namespace Microsoft.Office.Tools
{
    /// <summary>
    /// The base of ThisAddIn. The host constructs the add-in with a factory and a service provider that hands out
    /// its Application, then runs Initialize, FinishInitialization (Startup) and, on closing, OnShutdown.
    /// </summary>
    public class AddInBase
    {
        private readonly IServiceProvider services;

        protected AddInBase(Excel.ApplicationFactory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            services = serviceProvider;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected T GetHostItem<T>(Type type, string primaryCookie) => (T)services.GetService(type);

        protected virtual void Initialize() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
        protected virtual void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);

        internal void Start()
        {
            Initialize();
            FinishInitialization();
        }

        internal void Stop() => OnShutdown();
    }
}

namespace Microsoft.Office.Tools.Excel
{
    /// <summary>Globals.Factory: what the add-in asks the host to make.</summary>
    public class ApplicationFactory
    {
        private readonly Microsoft.Office.Tools.Ribbon.RibbonFactory ribbonFactory = new Microsoft.Office.Tools.Ribbon.RibbonFactory();

        internal ApplicationFactory() { }

        public Microsoft.Office.Tools.Ribbon.RibbonFactory GetRibbonFactory() => ribbonFactory;
    }
}
