// Stand-in for Excel and its Office libraries: Microsoft.Office.Tools, the base of a VSTO add-in and its factory.
using System;
using System.Linq;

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

        /// <summary>The add-in's ribbons; by default every RibbonBase class of the add-in's assembly.</summary>
        protected virtual Ribbon.IRibbonExtension[] CreateRibbonObjects() =>
            GetType().Assembly.GetTypes()
                .Where(t => typeof(Ribbon.RibbonBase).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (Ribbon.IRibbonExtension)Activator.CreateInstance(t, true))
                .ToArray();

        /// <summary>What Excel does when it loads the add-in: initializes it, asks for its ribbons, raises Startup, loads the ribbons.</summary>
        internal Ribbon.IRibbonExtension[] Start()
        {
            Initialize();
            Ribbon.IRibbonExtension[] ribbons = CreateRibbonObjects();
            FinishInitialization();
            foreach (Ribbon.RibbonBase ribbon in ribbons.OfType<Ribbon.RibbonBase>())
                ribbon.OnLoad();
            return ribbons;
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
