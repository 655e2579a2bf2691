using System;
using System.Collections.Generic;
using System.IO;
using JalnoRex.Log;
using System.Diagnostics;

internal static partial class LogPathConfigurator
{
    private static void InitializeLogPaths()
    {
        try
        {
            // Both paths sit under the user's documents folder. The folder is created first, since
            // the log writer only creates the files. A failure to resolve them is only written to
            // debug output, so the log paths keep their earlier values.
            string logFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Forex Mini DB", "Logs");
            Directory.CreateDirectory(logFolder);
            LogWriter.UserLogPath = Path.Combine(logFolder, "User.log");
            LogWriter.SystemLogPath = Path.Combine(logFolder, "System.log");
        }
        catch (Exception e)
        {
            Debug.WriteLine(e.ToString());
        }
    }

    internal sealed partial class LaunchOptions
    {
        private bool startupHide;

        /// <summary>Sets the defaults: no login given, a demo account, the window shown.</summary>
        private void Initialize(bool useDefaults)
        {
            useDefaultAccount = useDefaults;
            rememberLogin = useDefaults;
            userName = string.Empty;
            passwordValue = string.Empty;
            accountType = AddInFramework.AccountType.Demo;
            startupHide = false;
        }

        /// <summary>
        /// Reads the -name:value options: -user:NAME -password:PASS -account:Demo|LiveUs|LiveUk and
        /// -hide. Unknown options are skipped; an unknown account keeps the demo account.
        /// </summary>
        private void Initialize(IEnumerable<string> args)
        {
            foreach (string arg in args)
            {
                int colon = arg.IndexOf(':');
                string name = colon < 0 ? arg : arg.Substring(0, colon);
                string value = colon < 0 ? string.Empty : arg.Substring(colon + 1);
                switch (name.ToLowerInvariant())
                {
                    case "-user":
                        userName = value;
                        useDefaultAccount = false;
                        break;
                    case "-password":
                        passwordValue = value;
                        break;
                    case "-account":
                        // A failed parse leaves the default value, the demo account.
                        Enum.TryParse(value, true, out accountType);
                        break;
                    case "-hide":
                        startupHide = true;
                        break;
                }
            }
        }

        internal string GetUserName()
        {
            return userName;
        }

        internal string GetPassword()
        {
            return passwordValue;
        }

        internal AddInFramework.AccountType GetAccountType()
        {
            return accountType;
        }

        /// <summary>True when the window starts minimized and without a taskbar button.</summary>
        internal bool StartupHide()
        {
            return startupHide;
        }
    }
}
