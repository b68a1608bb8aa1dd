/*
 * Describes one ordinary evaluation scheme by key and description plus five weights stored as
 * doubles. The constructor stores them unchanged and checks neither their range nor that they add
 * up to any total.
 */
namespace Materias_Escolar.Objetos
{
    // Tipo de evaluación ordinaria y sus porcentajes
    public class TipoEvaluacionOrdinario
    {
        public int Clave { get; set; }
        public string Descripcion { get; set; }
        public double Ordinario { get; set; }
        public double Parciales { get; set; }
        public double Laboratorio { get; set; }
        public double Trabajo { get; set; }
        public double Proyecto { get; set; }

        public TipoEvaluacionOrdinario(int clave, string descripcion, double ordinario, double parciales, double laboratorio, double trabajo, double proyecto)
        {
            Clave = clave;
            Descripcion = descripcion;
            Ordinario = ordinario;
            Parciales = parciales;
            Laboratorio = laboratorio;
            Trabajo = trabajo;
            Proyecto = proyecto;
        }
    }
}
