/*
 * Holds display options for one grid column; every flag starts false except Visible, which starts
 * true.
 */
namespace Materias_Escolar.Objetos
{
    // Configuración de una columna de datagridview
    public class ConfigColumna
    {
        public bool Visible { get; set; } = true;
        public bool Multilinea { get; set; }
        public bool Centrado { get; set; }
        public bool AnchoAjustado { get; set; }
        public bool Sorteable { get; set; }
    }
}
