/*
 * Builds domain objects from data-bound rows, either from the current row of a BindingSource or
 * from every row of the DataTable behind it. Every column read goes through ValidarContenido,
 * which returns a per-field default for DBNull and otherwise converts the stored value to the
 * default's type. The defaults -1, "", false and 0 stand for absent values. GenerarObjetoDatosPlan
 * does not return anything; it takes a Materia, such as one from GenerarObjetoMateria, and
 * replaces its LDetalles list with one Detalles per plan row.
 */
using Materias_Escolar.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Materias_Escolar.Modulos
{
    public static class GeneradorObjetos
    {
        /// <summary>
        /// Only the row at the BindingSource's current position is mapped; if Current is not a
        /// DataRowView the cast throws, and if it is null, reading Row throws.
        /// </summary>
        public static TipoEvaluacionOrdinario GenerarTipoEvaluacionOrdinario(BindingSource BSPonderacion)
        {
            DataRowView drv = (DataRowView)BSPonderacion.Current;
            DataRow fila = drv.Row;

            // Percentages are read as double with 0 meaning null, as GenerarTiposEvaluacion does.
            return new TipoEvaluacionOrdinario(
                ValidarContenido(fila, "clave",                     -1),
                ValidarContenido(fila, "descripcion",               ""),
                ValidarContenido(fila, "porcentajeOrdinario",       Convert.ToDouble(0)),
                ValidarContenido(fila, "porcentajeParciales",       Convert.ToDouble(0)),
                ValidarContenido(fila, "porcentajeLaboratorio",     Convert.ToDouble(0)),
                ValidarContenido(fila, "porcentajeTrabajo",         Convert.ToDouble(0)),
                ValidarContenido(fila, "porcentajeProyecto",        Convert.ToDouble(0)));
        }

        /// <summary>
        /// Maps the current row, and builds the nested Horas, Area, Departamento and Aula from
        /// their own columns. A row with a null area key still yields an Area, with key -1.
        /// duracion_examen's Int16 default makes the value convert to short, so a stored number
        /// outside the short range throws OverflowException.
        /// </summary>
        public static Materia GenerarObjetoMateria(BindingSource BSMateria)
        {
            DataRowView drv = (DataRowView)BSMateria.Current;
            DataRow fila = drv.Row;
            return new Materia(
                ValidarContenido(fila, "Clave_materia",                     -1),
                ValidarContenido(fila, "clave_habitat",                     ""),
                ValidarContenido(fila, "nombre",                            ""),
                ValidarContenido(fila, "Nombre_Materia_Constancias",        ""),
                ValidarContenido(fila, "materia_comun",                     false),
                ValidarContenido(fila, "duracion_examen",                   Convert.ToInt16(-1)),
                new Horas(ValidarContenido(fila, "horas_por_semana",        -1),
                          ValidarContenido(fila, "horas_teoria",            -1),
                          ValidarContenido(fila, "horas_practica",          -1)),
                new Area         (ValidarContenido(fila, "clave_area",          -1), ValidarContenido(fila, "NombreArea", "")),
                new Departamento (ValidarContenido(fila, "clave_departamento",  -1), ValidarContenido(fila, "NombreDepto", "")),
                new Aula         (ValidarContenido(fila, "tipo_aula",           -1), ValidarContenido(fila, "DescripcionAula", "")),
                ValidarContenido(fila, "clave_clasificacion",               ""),
                ValidarContenido(fila, "clave_entidad",                     ""));
        }

        /// <summary>
        /// Iterates DataTable.Rows directly, so any Filter or Sort set on the BindingSource is
        /// ignored and rows come in table order. DataSource must be a DataTable or the cast throws.
        /// </summary>
        public static void GenerarObjetoDatosPlan(BindingSource BSPlan, Materia materia)
        {
            DataTable DT = (DataTable)BSPlan.DataSource;
            List<Detalles> detalles = new List<Detalles>();
            foreach (DataRow fila in DT.Rows)
            {
                Detalles datosMateria = new Detalles(
                    new Tipologia(ValidarContenido(fila, "clave_tipologia",             -1), ValidarContenido(fila, "NombreTipologia", "")),
                    new Carrera(ValidarContenido(fila, "clave_carrera",                 "-1"), ValidarContenido(fila, "NombreCarrera", "")),
                    ValidarContenido(fila, "clave_plan_estudios",                       -1),
                    ValidarContenido(fila, "nivel",                                     Convert.ToInt16(-1)),
                    ValidarContenido(fila, "creditos",                                  Convert.ToInt16(-1)),
                    new Tipo(ValidarContenido(fila, "clave_tipo",                       -1), ValidarContenido(fila, "nombreTipo", "")),
                    new Examenes(ValidarContenido(fila, "numero_examenes",              -1), ValidarContenido(fila, "numero_parciales", -1), ValidarContenido(fila, "acepta_literales", false)),
                    ValidarContenido(fila, "aplica_regularizacion",                     false),
                    ValidarContenido(fila, "aplica_pasantia",                           false),
                    ValidarContenido(fila, "seleccionar_libre",                         false),
                    ValidarContenido(fila, "PosicionMapa",                              -1), 
                    new AreaEspecializacion(ValidarContenido(fila, "Clave_Area_Especializacion",   -1), ValidarContenido(fila, "NombreAreaEspecializacion", "")),
                    ValidarContenido(fila, "Modular",                                   false),
                    ValidarContenido(fila, "Imparticion_Anual",                         false),
                    ValidarContenido(fila, "ponderacion_anual",                         false));
                detalles.Add(datosMateria);
            }
            // The list is assigned even when empty, so an empty plan table clears any earlier
            // details on the Materia.
            materia.LDetalles = detalles;
        }

        /// <summary>
        /// Same mapping as GenerarTipoEvaluacionOrdinario but over every row of the underlying
        /// DataTable; an empty table returns an empty list.
        /// </summary>
        public static List<TipoEvaluacionOrdinario> GenerarTiposEvaluacion(BindingSource BS)
        {
            List<TipoEvaluacionOrdinario> ponderaciones = new List<TipoEvaluacionOrdinario>();

            DataTable DT = (DataTable)BS.DataSource;
            foreach (DataRow fila in DT.Rows)
            {
                int clave               = ValidarContenido(fila, "clave",                   -1);
                string descripcion      = ValidarContenido(fila, "descripcion",             "");
                double ordinario        = ValidarContenido(fila, "porcentajeOrdinario",     Convert.ToDouble(0));
                double parcial          = ValidarContenido(fila, "porcentajeParciales",     Convert.ToDouble(0));
                double laboratorio      = ValidarContenido(fila, "porcentajeLaboratorio",   Convert.ToDouble(0));
                double trabajo          = ValidarContenido(fila, "porcentajeTrabajo",       Convert.ToDouble(0));
                double proyecto         = ValidarContenido(fila, "porcentajeProyecto",      Convert.ToDouble(0));

                TipoEvaluacionOrdinario ponderacion = new TipoEvaluacionOrdinario(clave, descripcion, ordinario, parcial, laboratorio, trabajo, proyecto);

                ponderaciones.Add(ponderacion);
            }
            return ponderaciones;
        }



        /// <summary>
        /// T is inferred from defaultValue, so the default decides the result type. For example,
        /// with default -1 a decimal 3.7 becomes the int 4, and 2.5 becomes 2 because Convert
        /// rounds halves to even. A missing column throws ArgumentException, and a value that
        /// cannot be converted, such as text "abc" for an int, throws.
        /// </summary>
        public static T ValidarContenido<T>(DataRow row, string columnName, T defaultValue)
        {
            if (row.IsNull(columnName))
                return defaultValue;
            else
                return (T)Convert.ChangeType(row[columnName], typeof(T));
        }
    }
}
