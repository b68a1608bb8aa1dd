using System.Windows.Forms;

namespace Materias_Escolar
{
    public class FrmLaboratorios : Form
    {
        public FrmLaboratorios(Objetos.MateriaPaneles materia)
        {
        }
    }
}
