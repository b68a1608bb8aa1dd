using System.Windows.Forms;

namespace Materias_Escolar
{
    public class FrmEquivalencias : Form
    {
        public FrmEquivalencias(Objetos.MateriaPaneles materia)
        {
        }
    }
}
