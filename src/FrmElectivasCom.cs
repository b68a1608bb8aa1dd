using System.Windows.Forms;

namespace Materias_Escolar
{
    public class FrmElectivasCom : Form
    {
        public FrmElectivasCom(Objetos.MateriaPaneles materia)
        {
        }
    }
}
