using System;
using JalnoRex.Log;
using System.Diagnostics;

internal static class LogPathConfigurator
{
    private static void InitializeLogPaths()
    {
        try
        {
            // Both paths sit under the user's documents folder. A failure to resolve them is only
            // written to debug output, so the log paths keep their earlier values.
            LogWriter.UserLogPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Forex Mini DB\\Logs\\User.log";
            LogWriter.SystemLogPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Forex Mini DB\\Logs\\System.log";
        }
        catch (Exception e)
        {
            Debug.WriteLine(e.ToString());
        }
    }
}
