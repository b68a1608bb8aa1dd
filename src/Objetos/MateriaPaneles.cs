/*
 * Flattens a subject and one of its plans into a single object. Type, partial count and
 * specialization area are bare integer keys, unlike the catalog objects in Detalles, while the
 * career stays an object holding both key and name.
 */
namespace Materias_Escolar.Objetos
{
    // Datos de la materia y del plan seleccionado que reciben los formularios del menú de materia
    public class MateriaPaneles
    {
        public int Clave { get; set; }
        public string Nombre { get; set; }
        public short Nivel { get; set; }
        public int Tipo { get; set; }
        public int Parciales { get; set; }
        public Carrera Carrera { get; set; }
        public int Plan { get; set; }
        public int AreaEspecializacion { get; set; }

        public MateriaPaneles(int clave, string nombre, short nivel, int tipo, int parciales, Carrera carrera, int plan, int areaEspecializacion)
        {
            Clave = clave;
            Nombre = nombre;
            Nivel = nivel;
            Tipo = tipo;
            Parciales = parciales;
            Carrera = carrera;
            Plan = plan;
            AreaEspecializacion = areaEspecializacion;
        }
    }
}
