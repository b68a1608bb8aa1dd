using System.Windows.Forms;

namespace Materias_Escolar
{
    public class FrmRequisitos : Form
    {
        public FrmRequisitos(Objetos.MateriaPaneles materia)
        {
        }
    }
}
