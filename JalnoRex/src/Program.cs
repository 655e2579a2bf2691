/*
 * Starts the application: it reads the command-line options, prepares logging, refuses to run a
 * second copy, builds the name and price services, connects, and then runs the main window's
 * message loop. The services, options, window and application object sit in static fields that
 * other code reads through the internal getters, while only this class sets them. Main's order
 * matters, because each setter runs before any step that reads that getter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

using JalnoRex.Log;

internal static partial class LogPathConfigurator
{
    private static InstrumentNameSource dataService;
    private static PriceServer connectionService;
    private static LaunchOptions launchOptions;
    private static Form mainForm;
    private static AddInFramework.IApplication application;

    internal static InstrumentNameSource GetDataService()
    {
        return dataService;
    }

    private static void SetDataService(InstrumentNameSource value)
    {
        dataService = value;
    }

    internal static PriceServer GetConnectionService()
    {
        return connectionService;
    }

    private static void SetConnectionService(PriceServer value)
    {
        connectionService = value;
    }

    internal static LaunchOptions GetLaunchOptions()
    {
        return launchOptions;
    }

    private static void SetLaunchOptions(LaunchOptions value)
    {
        launchOptions = value;
    }

    internal static Form GetMainForm()
    {
        return mainForm;
    }

    private static void SetMainForm(Form value)
    {
        mainForm = value;
    }

    internal static AddInFramework.IApplication GetApplication()
    {
        return application;
    }

    private static void SetApplication(AddInFramework.IApplication value)
    {
        application = value;
    }

    [STAThread]
    private static void Main(string[] args)
    {
        // Options and the application object are stored first because later steps, such as
        // ConnectToServer, read them back through the getters.
        SetLaunchOptions(new LaunchOptions(args));
        SetApplication(new AddInApplication());

        InitializeLogPaths();
        
        LogWriter.WriteUserLog("-key:" + args.Length);
            
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // Runs before any service is created, so a second copy exits before opening connections.
        EnsureSingleInstance();
        CreateDataService();
        CreateConnectionService();

        GetConnectionService().Start();

        ConnectToServer();

        try
        {
            // A failure here is only logged and the window still opens, unlike a connection
            // failure, which ends the process.
            GetDataService().Start();
        }
        catch (Exception e)
        {
            LogWriter.WriteUserLog(e.ToString());
        }

        var form = new MainForm();
        SetMainForm(form);
        // The form is stored before the loop starts so other code can reach it through
        // GetMainForm, and using disposes it once Application.Run returns.
        using (form)
            Application.Run(GetMainForm());
    }

    private static void EnsureSingleInstance()
    {
        // Starts as an empty array so that, if reading the module throws, the length check below
        // sees zero and startup continues.
        Process[] processes = new Process[0];
        try
        {
            if (Process.GetCurrentProcess().MainModule != null)
            {
                string moduleName = Process.GetCurrentProcess().MainModule.ModuleName;
                string processName = Path.GetFileNameWithoutExtension(moduleName);
                processes = Process.GetProcessesByName(processName);
            }
        }
        catch (Exception ex)
        {
            LogWriter.WriteUserLog("CheckSingleInstance() - Cause: " + ex);
        }

        // The list from GetProcessesByName includes this process, so a length above one means
        // another process with the same name is running.
        if (processes.Length > 1)
        {
            System.Windows.Forms.MessageBox.Show("You already run JalnoRex", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            Environment.Exit(0);
        }
    }

    private static void CreateDataService()
    {
        SetDataService(new InstrumentNameSource());
    }

    private static void ConnectToServer()
    {
        try
        {
            // Credentials are used only when both user name and password are non-empty, so a user
            // name with an empty password falls back to ConnectDefault.
            if (string.IsNullOrEmpty(GetLaunchOptions().GetUserName()) || string.IsNullOrEmpty(GetLaunchOptions().GetPassword()))
            {
                GetDataService().ConnectDefault();
            }
            else
            {
                GetDataService().Connect(GetLaunchOptions().GetUserName(), GetLaunchOptions().GetPassword(), GetLaunchOptions().GetAccountType());
            }
        }
        catch (Exception ex)
        {
            // Any connection error ends the process with exit code 0 after it is logged.
            LogWriter.WriteUserLog(ex.ToString());
            Environment.Exit(0);
        }
    }

    private static void CreateConnectionService()
    {
        var ipaddr = IPAddress.Parse(JalnoRex.Settings.Default.ConnectionIp);
        var port = JalnoRex.Settings.Default.ConnectionPort;
        SetConnectionService(new PriceServer(ipaddr, port));
    }

    internal sealed partial class LaunchOptions
    {
        private bool useDefaultAccount, rememberLogin;
        
        private string userName;
        private string passwordValue;
        private AddInFramework.AccountType accountType;
        public LaunchOptions(IEnumerable<string> args)
        {
            Initialize(true);
            Initialize(args);
        }
    }
}
