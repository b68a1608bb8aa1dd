/*
 * Groups the data of a subject within one career's study plan. A Detalles object pairs the plan
 * key, level, credits and flags with small key-and-name catalog objects and an Examenes record of
 * exam counts. The constructors only copy their arguments, with no checks, so null references and
 * any numeric values pass through unchanged.
 */
namespace Materias_Escolar.Objetos
{
    // Datos de la materia en un plan de estudios de una carrera
    public class Detalles
    {
        public Tipologia Tipologia { get; set; }
        public Carrera Carrera { get; set; }
        public int Plan { get; set; }
        public short Nivel { get; set; }
        public short Creditos { get; set; }
        public Tipo Tipo { get; set; }
        public Examenes Examenes { get; set; }
        public bool Regularizacion { get; set; }
        public bool Pasantia { get; set; }
        public bool SeleccionLibre { get; set; }
        /// <summary>
        /// A plain int with no range check; nothing here keeps positions unique among the subjects
        /// of a plan.
        /// </summary>
        public int PosicionMapa { get; set; }
        public AreaEspecializacion AreaEspecializacion { get; set; }
        public bool Modular { get; set; }
        public bool ImparticionAnual { get; set; }
        public bool PonderacionAnual { get; set; }

        /// <summary>
        /// Arguments are taken positionally, and neighbouring parameters often share a type (two
        /// shorts, then runs of three bools), so swapped arguments still compile.
        /// </summary>
        public Detalles(Tipologia tipologia, Carrera carrera, int plan, short nivel, short creditos, Tipo tipo, Examenes examenes,
                        bool regularizacion, bool pasantia, bool seleccionLibre, int posicionMapa, AreaEspecializacion areaEspecializacion,
                        bool modular, bool imparticionAnual, bool ponderacionAnual)
        {
            Tipologia = tipologia;
            Carrera = carrera;
            Plan = plan;
            Nivel = nivel;
            Creditos = creditos;
            Tipo = tipo;
            Examenes = examenes;
            Regularizacion = regularizacion;
            Pasantia = pasantia;
            SeleccionLibre = seleccionLibre;
            PosicionMapa = posicionMapa;
            AreaEspecializacion = areaEspecializacion;
            Modular = modular;
            ImparticionAnual = imparticionAnual;
            PonderacionAnual = ponderacionAnual;
        }
    }

    public class Tipologia
    {
        public int Clave { get; set; }
        public string Nombre { get; set; }

        public Tipologia(int clave, string nombre)
        {
            Clave = clave;
            Nombre = nombre;
        }
    }

    public class Carrera
    {
        /// <summary>
        /// The career key is a string, unlike the integer keys of the other catalog objects.
        /// </summary>
        public string Clave { get; set; }
        public string Nombre { get; set; }

        public Carrera(string clave, string nombre)
        {
            Clave = clave;
            Nombre = nombre;
        }
    }

    public class Tipo
    {
        public int Clave { get; set; }
        public string Nombre { get; set; }

        public Tipo(int clave, string nombre)
        {
            Clave = clave;
            Nombre = nombre;
        }
    }

    /// <summary>
    /// Holds two exam counts, Finales and Paciales, and the AceptaLiterales flag; the counts are
    /// plain ints with no range check.
    /// </summary>
    public class Examenes
    {
        public int Finales { get; set; }
        public int Paciales { get; set; }
        public bool AceptaLiterales { get; set; }

        public Examenes(int finales, int paciales, bool aceptaLiterales)
        {
            Finales = finales;
            Paciales = paciales;
            AceptaLiterales = aceptaLiterales;
        }
    }

    public class AreaEspecializacion
    {
        public int Clave { get; set; }
        public string Nombre { get; set; }

        public AreaEspecializacion(int clave, string nombre)
        {
            Clave = clave;
            Nombre = nombre;
        }
    }
}
