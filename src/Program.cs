/*
 * Starts the Windows Forms application with visual styles and runs main_form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Learnings_words
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new main_form());
        }
    }
}
