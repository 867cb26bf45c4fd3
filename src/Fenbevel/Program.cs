/*
 * Starts the main form, allowing one running instance unless the first argument is "-debug".
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Fenbevel
{
    static class Program
    {
        /// <summary>
        /// Held in a static field so the named mutex stays referenced, and therefore exists, while
        /// the process runs.
        /// </summary>
        static private Mutex _mutex;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            // Проверка режима отладки
            bool debugSession = false;

            if ((args.Length > 0) && args[0].Equals("-debug"))
                debugSession = true;

             // InstanceExists runs first, so the mutex is created even in a debug session.
             if (InstanceExists() && !debugSession)
                 return;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain(debugSession));
        }

        /// <summary>
        /// True when a mutex with the configured program name already existed, meaning another
        /// process created it.
        /// </summary>
        static private bool InstanceExists()
        {
            bool createdNew;
            _mutex = new Mutex(false, Properties.Settings.Default.ProgName, out createdNew);
            return !createdNew;
        }
    }
}
