using System;
using System.Windows.Forms;

namespace WindowsApplication3
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception that leaves an event handler, Form1_Load's among them, is printed and the program goes on,
            // as after Windows' "Continue"; under Mono the window would not show after such an exception.
            Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception);
            Application.Run(new Form1());
        }
    }
}
