using System;
using System.Windows.Forms;

namespace IxvaRo
{
    static class Program
    {
        /// <summary>
        /// The Loader asks for the help desk and ends with OK once connected; the toolbar then
        /// runs for the rest of the session.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (Loader loader = new Loader())
            {
                if (loader.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new Manager());
        }
    }
}
