using System.Windows.Forms;

namespace Materias_Escolar
{
    public class FrmPonderacion : Form
    {
        public FrmPonderacion(Objetos.MateriaPaneles materia)
        {
        }
    }
}
