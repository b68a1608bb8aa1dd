using System.Windows.Forms;

namespace Materias_Escolar
{
    public class FrmReporteMaterias : Form
    {
    }
}
