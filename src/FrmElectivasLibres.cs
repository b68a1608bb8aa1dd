using System.Windows.Forms;

namespace Materias_Escolar
{
    public class FrmElectivasLibres : Form
    {
        public FrmElectivasLibres(Objetos.MateriaPaneles materia)
        {
        }
    }
}
