using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using System.Text;
using System.IO;

// The names the windows show (Application.ProductName, CompanyName); without them the entry class's name shows.
[assembly: System.Reflection.AssemblyProduct("RenmeVex")]
[assembly: System.Reflection.AssemblyCompany("Lantevex")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

internal sealed class StartupApplication : WindowsFormsApplicationBase
{
    #region Constructor

    /// <summary>
    /// The program's entry: the application base shows the splash, builds MainForm and runs it.
    /// </summary>
    [STAThread]
    public static void Main(string[] args)
    {
        new StartupApplication().Run(args);
    }

    public StartupApplication()
    {
        //应用程序域程序集载入完成引发事件
        AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(OnAssemblyLoaded);
    }
    #endregion
    #region Method
    protected override void OnCreateSplashScreen()
    {
        this.SplashScreen = new AboutForm();

        // The splash is created before the main form, so status can show during its construction.
        UpdateSplash(Localizer.Instance().ResolveUIString("STARTING"), null);
    }

    protected override void OnCreateMainForm()
    {
        // The main form reports its loading progress back through this callback to the splash.
        MainForm mf = new MainForm(new EventHandler<ChangeArgs>(OnProgressChanged));

        this.MainForm = mf;
    }

    protected void UpdateSplash(String status, String detail)
    {
        AboutForm splash = this.SplashScreen as AboutForm;

        // Once the splash is gone the cast yields null and updates are dropped.
        if (splash != null)
        {
            splash.SetStatusText(status);
            splash.SetMessageText(detail);
        }
    }

    //主窗体进度指示事件
    protected void OnProgressChanged(Object sender, ChangeArgs e)
    {
        UpdateSplash(e.Message, e.Detail);
    }

    //程序集载入事件
    protected void OnAssemblyLoaded(Object sender, AssemblyLoadEventArgs e)
    {
        // Location is empty for assemblies loaded from bytes, and emitted assemblies have none (it
        // throws), giving an empty file name.
        UpdateSplash(string.Format(Localizer.Instance().ResolveUIString("LOADING_ASSEMBLY"), e.LoadedAssembly.IsDynamic ? string.Empty : Path.GetFileName(e.LoadedAssembly.Location)), null);
    }
    #endregion
}
