/*
 * Models a subject with its own data, its hours, area, department and classroom catalog objects,
 * and an optional list of per-plan Detalles. The constructor fills everything except LDetalles, so
 * callers must assign that list before adding plan details.
 */
using System.Collections.Generic;

namespace Materias_Escolar.Objetos
{
    public class Materia
    {
        public int Clave { get; set; }
        public string ClaveInterna { get; set; }
        public string Nombre { get; set; }
        public string NombreConstancias { get; set; }
        public bool Comun { get; set; }
        public short DuracionExamen { get; set; }
        public Horas Horas { get; set; }
        public Area Area { get; set; }
        public Departamento Departamento { get; set; }
        public Aula Aula { get; set; }
        public string ClaveClasificacion { get; set; }
        public string ClaveEntidad { get; set; }
        // Planes de estudio de la materia; null mientras no tenga ninguno
        public List<Detalles> LDetalles { get; set; }

        /// <summary>
        /// Copies arguments without validation; Clave is an int while ClaveInterna,
        /// ClaveClasificacion and ClaveEntidad are strings, and null catalog objects are accepted.
        /// </summary>
        public Materia(int clave, string claveInterna, string nombre, string nombreConstancias, bool comun, short duracionExamen,
                       Horas horas, Area area, Departamento departamento, Aula aula, string claveClasificacion, string claveEntidad)
        {
            Clave = clave;
            ClaveInterna = claveInterna;
            Nombre = nombre;
            NombreConstancias = nombreConstancias;
            Comun = comun;
            DuracionExamen = duracionExamen;
            Horas = horas;
            Area = area;
            Departamento = departamento;
            Aula = aula;
            ClaveClasificacion = claveClasificacion;
            ClaveEntidad = claveEntidad;
        }
    }

    /// <summary>
    /// Three independent hour counts; nothing makes Semana equal Teoria plus Practica, so a value
    /// of 5 with 3 and 2 only adds up if the caller supplies it that way.
    /// </summary>
    public class Horas
    {
        public int Semana { get; set; }
        public int Teoria { get; set; }
        public int Practica { get; set; }

        public Horas(int semana, int teoria, int practica)
        {
            Semana = semana;
            Teoria = teoria;
            Practica = practica;
        }
    }

    public class Area
    {
        public int Clave { get; set; }
        public string Nombre { get; set; }

        public Area(int clave, string nombre)
        {
            Clave = clave;
            Nombre = nombre;
        }
    }

    public class Departamento
    {
        public int Clave { get; set; }
        public string Nombre { get; set; }

        public Departamento(int clave, string nombre)
        {
            Clave = clave;
            Nombre = nombre;
        }
    }

    /// <summary>
    /// The classroom text is stored in Descripcion rather than in Nombre, as the other catalog
    /// objects store theirs.
    /// </summary>
    public class Aula
    {
        public int Clave { get; set; }
        public string Descripcion { get; set; }

        public Aula(int clave, string descripcion)
        {
            Clave = clave;
            Descripcion = descripcion;
        }
    }
}
