/*
 * Runs FrmMaterias as the main form on an STA thread, giving it the Escolar connection string from
 * the application configuration.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Materias_Escolar
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMaterias(ConfigurationManager.ConnectionStrings["Escolar"].ConnectionString));
        }
    }
}
