/*
 * Reads and writes the school's subject data on SQL Server: study plans, subjects, equivalences,
 * prerequisites, laboratories, grading weights and elective options. Each public method builds a
 * dictionary of named parameters and hands it, with a procedure name or SQL text, to one of three
 * private executors. One executor runs statements that return no rows and reports only success.
 * The other two turn a result set into a new BindingSource, or null when no rows came back. Every
 * executor reads the shared cadenaConexion and opens and closes its own connection per call.
 * Errors raised inside an executor are caught and reported as false, -1, or a null or unchanged
 * BindingSource, rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Materias_Escolar.Objetos;

namespace Materias_Escolar.Modulos
{
	/// <summary>
	/// The class keeps no state besides cadenaConexion, which every executor reads when it creates
	/// a SqlConnection. It must be assigned before the first call: with no connection string Open
	/// throws, the exception is caught, and the call reports failure. Calls share no transaction,
	/// so a lookup followed by an insert runs as two independent statements.
	/// </summary>
	static class ConsultasSQL
	{
		/// <summary>
        /// Guarda la cadena de conexion a SQL Server
        /// </summary>
        public static string cadenaConexion;



		/// <summary>
        /// Método genérico para ejecutar stored procedures o comandos con parámetros
        /// </summary>
        /// <param name="esProcedimiento">true si es un procedimiento almacenado</param>
        /// <param name="procedimiento">Nombre del procedimiento o query</param>
        /// <param name="parametros">Diccionario de parámetros</param>
        /// <returns>true si se ejecuta correctamente</returns>
        private static bool EjecutarProcedimiento(bool esProcedimiento, string procedimiento, Dictionary<string, object> parametros = null)
        {
            // Every exception inside this block, from opening the connection to running the
            // statement, ends in the catch and becomes false. The exception itself is discarded,
            // so callers learn that something failed but not why.
            try
            {
                // A new connection is opened on each call, and the using block closes it even when
                // ExecuteNonQuery throws, so no connection stays open between calls.
                using (var conexion = new SqlConnection(cadenaConexion))
                {
                    conexion.Open();
                    using (var comando = new SqlCommand(procedimiento, conexion))
                    {
                        // The same string is either the name of a stored procedure or full SQL
                        // text with @ placeholders; the flag decides how the server interprets it.
                        comando.CommandType = esProcedimiento ? CommandType.StoredProcedure : CommandType.Text;

                        // A null dictionary sends no parameters, which is how parameterless
                        // statements are run.
                        if (parametros != null)
                        {
                            foreach (var param in parametros)
                            {
                                // AddWithValue takes the SQL type from the .NET value, so int,
                                // string, bool and double become int, nvarchar, bit and float. A
                                // null value is replaced with DBNull.Value because ADO.NET treats
                                // a parameter whose Value is null as not supplied, while DBNull
                                // sends SQL NULL.
                                comando.Parameters.AddWithValue(param.Key, param.Value ?? DBNull.Value);
                            }
                        }

                        // The affected-row count is ignored, so an UPDATE or DELETE whose WHERE
                        // clause matches no row still returns true.
                        comando.ExecuteNonQuery();
                    }
                }
                // true therefore means only that no exception was thrown, not that any row
                // changed.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

		/// <summary>
        /// Ejecuta un stored procedure y asigna el resultado a un BindingSource
        /// </summary>
        /// <returns>true si la operación fue exitosa</returns>
        private static bool EjecutarProcedimiento(ref BindingSource bindingSource, bool esProcedimiento, string procedimiento, Dictionary<string, object> parametros = null)
        {
            // Unlike the other executors, this overload leaves bindingSource untouched when an
            // exception occurs, so the caller keeps whatever instance it passed in.
            try
            {
                using (var conexion = new SqlConnection(cadenaConexion))
                {
                    conexion.Open();
                    using (var comando = new SqlCommand(procedimiento, conexion))
                    {
                        comando.CommandType = esProcedimiento ? CommandType.StoredProcedure : CommandType.Text;

                        if (parametros != null)
                        {
                            foreach (var param in parametros)
                            {
                                comando.Parameters.AddWithValue(param.Key, param.Value ?? DBNull.Value);
                            }
                        }

                        // The rows are copied into a DataTable before the reader closes, so the
                        // BindingSource keeps working after this method returns.
                        using (var reader = comando.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            // HasRows separates three outcomes that the Buscar...Registrado
                            // methods read back: a new BindingSource when rows exist, null when
                            // the statement returned none, and the caller's original instance when
                            // an exception occurred.
                            if (reader.HasRows)
                            {
                                DataTable tabla = new DataTable();
                                tabla.Load(reader);
                                // The caller's variable is replaced, not filled, so a control
                                // still bound to the old BindingSource does not see these rows.
                                bindingSource = new BindingSource { DataSource = tabla };
                            }
                            else
                            {
                                // null, not an empty BindingSource, signals that there were no
                                // rows, so callers must check for it before binding.
                                bindingSource = null;
                            }
                        }
                    }
                }

                return true;
            }
            catch
            {
                // The catch takes any exception, including one thrown by Load, and leaves
                // bindingSource at its previous value.
                return false;
            }
        }

		/// <summary>
		/// Has the same contract as the reader overload with two differences: an exception also
		/// sets bindingSource to null, and Boolean columns are made writable before binding. Most
		/// public lookups in this class use this variant.
		/// </summary>
		private static bool EjecutarProcedimientoDT(ref BindingSource bindingSource, bool esProcedimiento, string procedimiento, Dictionary<string, object> parametros = null)
		{
			try
			{
				// The table is created before the connection so it outlives the using blocks and
				// can be inspected after the connection has closed.
				DataTable tabla = new DataTable();

				using (var conexion = new SqlConnection(cadenaConexion))
				{
					conexion.Open();
					using (var comando = new SqlCommand(procedimiento, conexion))
					{
						comando.CommandType = esProcedimiento ? CommandType.StoredProcedure : CommandType.Text;

						if (parametros != null)
						{
							foreach (var param in parametros)
							{
								comando.Parameters.AddWithValue(param.Key, param.Value ?? DBNull.Value);
							}
						}

						// The reader is opened without a CommandBehavior, and the empty check
						// below runs on the loaded table rather than on HasRows.
						using (var reader = comando.ExecuteReader())
						{
							tabla.Load(reader); // 🔹 cargamos todo en el DataTable
						}
					}
				}

				// Rows.Count decides between a bound table and null. For example, a procedure that
				// returns column headers but zero rows yields null, not an empty grid source.
				if (tabla.Rows.Count > 0)
				{
					// This runs only when the table has rows; an empty result never reaches this
					// step.
					ConvertirBooleanosEnEditables(tabla);
					bindingSource = new BindingSource { DataSource = tabla }; // 🔹 cada vez nuevo DataTable
				}
				else
				{
					bindingSource = null;
				}

				return true;
			}
			catch (Exception)
			{
				// Because an error also leaves null here, the BindingSource alone cannot tell an
				// error from an empty result; only the returned bool separates them.
				bindingSource = null;
				return false;
			}
		}

		/// <summary>
		/// Clears ReadOnly on every column whose type is bool so that those values can be changed
		/// through the binding after loading. Columns of any other type keep the ReadOnly flag that
		/// Load gave them.
		/// </summary>
		private static void ConvertirBooleanosEnEditables(DataTable DT)
        {
            foreach (DataColumn columna in DT.Columns)
            {
                if (columna.DataType == typeof(bool))
                    columna.ReadOnly = false;
            }
        }


		/// <summary>
        /// Carga un catálogo en un BindingSource
        /// </summary>
        public static BindingSource CargaCatalogo(string NombreCatalogo)
        {
            // The catalog name is used directly as a parameterless stored procedure name. The
            // executor always replaces this instance, so the caller gets either a BindingSource
            // with rows or null, and the discarded bool means an error also comes back as null.
            BindingSource bindingSource = new BindingSource();
            EjecutarProcedimientoDT(ref bindingSource, true, NombreCatalogo);

            return bindingSource;
        }

		/// <summary>
        /// Obtiene los planes de estudio de una carrera específica
        /// </summary>
        public static BindingSource ObtenerPlanesCarrera(string carrera)
        {
            BindingSource bindingSource = new BindingSource();
            // The career key is sent as text under @Carrera; a null career is sent as SQL NULL.
            var parametros = new Dictionary<string, object> {{ "@Carrera", carrera }};

            EjecutarProcedimientoDT(ref bindingSource, true, "Listado_planes_carrera", parametros);
            return bindingSource;
        }

		
		/// <summary>
        /// Obtiene los departamentos por área
        /// </summary>
        public static BindingSource ObtenerDepartamentos(string area)
        {
            var bindingSource = new BindingSource();
			var parametros = new Dictionary<string, object>{{ "@area", area }};

            // Returns null when the area has no departments or when the call fails.
            EjecutarProcedimientoDT(ref bindingSource, true, "Listado_Departamentos", parametros);
            return bindingSource;
        }







		/// <summary>
        /// Obtiene catálogo de todas las materias
        /// </summary>
        public static BindingSource ObtenerMaterias()
        {
            var bindingSource = new BindingSource();
			// DISTINCT applies to the name and key pair, so one key stored under two different
			// names would appear twice.
			string query = @"SELECT DISTINCT 
                                    nombre,clave_materia
                                 FROM materias";
            // Sent as text with a null dictionary because the query has no placeholders.
            EjecutarProcedimientoDT(ref bindingSource, false, query, null);
            return bindingSource;
        }

		/// <summary>
        /// Carga datos de una materia específica
        /// </summary>
        public static BindingSource CargarMateria(int claveMateria)
        {
            var bindingSource = new BindingSource();
			// The subject key is an int here, so it is sent as an SQL int.
			var parametros = new Dictionary<string, object> {{ "@ClaveMateria", claveMateria }};

            EjecutarProcedimientoDT(ref bindingSource, true, "Consulta_Datos_Materia", parametros);
            return bindingSource;
        }


		/// <summary>
        /// Carga datos de una materia específica en el plan de estudios
        /// </summary>
        public static BindingSource CargaMateriaPlan(int claveMateria)
        {
            var bindingSource = new BindingSource();
            var parametros = new Dictionary<string, object> { { "@ClaveMateria", claveMateria } };

            // Reads the subject's plan-level data through a separate procedure from CargarMateria,
            // with the same single @ClaveMateria parameter.
            EjecutarProcedimientoDT(ref bindingSource, true, "Consulta_Datos_Materia_Plan", parametros);
            return bindingSource;
        }

		
		/// <summary>
        /// Inserta una nueva materia en la base de datos
        /// </summary>
        public static bool InsertarMateria(Materia materia)
        {
            // Several columns get fixed literals instead of parameters: creditos, numero_examenes,
            // nivel, acepta_literales, ponderacion_anual and numero_parciales are stored as 0, and
            // clave_tipo as 1. Per-plan values for credits, level, exams, partials, type and
            // literals are written by InsertarMateriaPlan.
            var procedimiento = @"INSERT INTO Materias (
                                    Clave_materia,nombre,creditos,numero_examenes,duracion_examen,horas_por_semana,horas_practica,horas_teoria,nivel,
                                    materia_comun,clave_tipo,clave_area,clave_departamento,clave_clasificacion,clave_habitat,Nombre_Materia_Constancias,
                                    tipo_aula,acepta_literales,ponderacion_anual,numero_parciales
                                )
                                VALUES 
                                (
                                    @ClaveMateria,@NombreMateria,0,0,@DuracionExamen,@HorasSemana,@HorasPractica,@HorasTeoria,0,
                                    @MateriaComun,1,@ClaveArea,@ClaveDepartamento,@ClaveClasificacion,@ClaveHabitat,@NombreConstancia,
                                    @TipoAula,0,0,0
                                )";

            // The dictionary is built outside EjecutarProcedimiento's try block, so an exception
            // while reading materia, for example a null Area, reaches the caller instead of
            // becoming false. materia.ClaveInterna fills the @ClaveHabitat placeholder.
            var parametros = new Dictionary<string, object>
            {
                { "@ClaveMateria", materia.Clave },
                { "@NombreMateria", materia.Nombre },
                { "@DuracionExamen", materia.DuracionExamen },
                { "@HorasSemana", materia.Horas.Semana },
                { "@HorasPractica", materia.Horas.Practica },
                { "@HorasTeoria", materia.Horas.Teoria },
                { "@MateriaComun", materia.Comun },
                { "@ClaveArea", materia.Area.Clave },
                { "@ClaveDepartamento", materia.Departamento.Clave },
                { "@ClaveClasificacion", materia.ClaveClasificacion },
                { "@ClaveHabitat", materia.ClaveInterna },
                { "@NombreConstancia", materia.NombreConstancias },
                { "@TipoAula", materia.Aula.Clave }
            };

            return EjecutarProcedimiento(false, procedimiento, parametros);
        }

		
		/// <summary>
        /// Modifica una materia existente
        /// </summary>
        public static bool ModificarMateria(Materia materia)
        {
            // The names must match the parameters of ActualizaMaterias, which differ from the
            // INSERT placeholders, for example @TiempoExamen, @HorasxSemana and @AreaMateria.
            // Unlike the insert, this also sends ClaveEntidad, and it sends ClaveInterna under its
            // own name.
            var parametros = new Dictionary<string, object>
            {
                { "@ClaveMateria", materia.Clave },
                { "@NombreMateria", materia.Nombre },
                { "@TiempoExamen", materia.DuracionExamen },
                { "@HorasxSemana", materia.Horas.Semana },
                { "@HorasPractica", materia.Horas.Practica },
                { "@HorasTeoria", materia.Horas.Teoria },
                { "@MateriaComun", materia.Comun },
                { "@AreaMateria", materia.Area.Clave },
                { "@DeptoMateria", materia.Departamento.Clave },
                { "@ClasificacionMateria", materia.ClaveClasificacion },
                { "@EntidadMateria", materia.ClaveEntidad },
                { "@ClaveInterna", materia.ClaveInterna },
                { "@NombreMateriaConstancia", materia.NombreConstancias },
                { "@TipoAula", materia.Aula.Clave }
            };

            return EjecutarProcedimiento(true, "ActualizaMaterias", parametros);
        }

		/// <summary>
        /// Inserta una materia en el plan de estudios
        /// </summary>
        public static bool InsertarMateriaPlan(Materia materia, Detalles detalles)
        {
            // Each row ties one subject to one career and plan, holding that plan's credits,
            // level, exam counts and flags.
            var procedimiento = @" INSERT INTO MateriasxPlanEstudio (
                                Clave_materia, Clave_carrera, Clave_plan_estudios, clave_tipologia, nivel, clave_habitat,
                                clave_tipo, linea_conocimiento, creditos, clave_area_especializacion, aplica_pasantia,
                                seleccionar_libre, aplica_regularizacion, numero_parciales, acepta_literales,
                                numero_examenes, modular, Imparticion_Anual, ponderacion_anual
                                )
                                VALUES (
                                    @ClaveMateria, @ClaveCarrera, @ClavePlan, @ClaveTipologia, @NivelMat, @ClaveHabitat,
                                    @ClaveTipo, @LineaConocimiento, @Creditos, @ClaveAEspecializacion, @AplicaPasantia,
                                    @SeleccionLibre, @AplicaRegularizacion, @NumeroParciales, @AceptaLiterales,
                                    @NumeroExamenes, @Modular, @ImparticionAnual, @PonderacionAnual
                                )";

            // For text commands SqlClient matches placeholders by name, so the order of the
            // dictionary entries does not matter. Only the subject key and clave_habitat come from
            // materia; everything else comes from detalles.
            var parametros = new Dictionary<string, object>
            {
                { "@ClaveMateria", materia.Clave },
                { "@ClaveHabitat", materia.ClaveInterna },
                { "@ClaveTipologia", detalles.Tipologia.Clave },
                { "@ClaveCarrera", detalles.Carrera.Clave },
                { "@ClavePlan", detalles.Plan },
                { "@NivelMat", detalles.Nivel },
                { "@Creditos", detalles.Creditos },
                { "@ClaveTipo", detalles.Tipo.Clave },
                { "@NumeroExamenes", detalles.Examenes.Finales },
                { "@NumeroParciales", detalles.Examenes.Paciales },
                { "@AceptaLiterales", detalles.Examenes.AceptaLiterales },
                { "@AplicaRegularizacion", detalles.Regularizacion },
                { "@AplicaPasantia", detalles.Pasantia },
                { "@SeleccionLibre", detalles.SeleccionLibre },
                { "@LineaConocimiento", detalles.PosicionMapa },
                { "@ClaveAEspecializacion", detalles.AreaEspecializacion.Clave },
                { "@Modular", detalles.Modular },
                { "@ImparticionAnual", detalles.ImparticionAnual },
                { "@PonderacionAnual", detalles.PonderacionAnual }
            };

            return EjecutarProcedimiento(false, procedimiento, parametros);
        }

		/// <summary>
        /// Modifica la materia en el plan de estudios
        /// </summary>
        public static bool ModificarMateriaPlan(Materia materia, Detalles detalles)
        {
            // Sends the same values as InsertarMateriaPlan under the names ActualizaMateriasPlan
            // uses, for example @ClavePlanEstudios, @NumExPlan and @PosicionMapa.
            var parametros = new Dictionary<string, object>
            {
                { "@ClaveMateria", materia.Clave },
                { "@ClaveInterna", materia.ClaveInterna },
                { "@ClaveTipologia", detalles.Tipologia.Clave },
                { "@ClaveCarrera", detalles.Carrera.Clave },
                { "@ClavePlanEstudios", detalles.Plan },
                { "@Nivel", detalles.Nivel },
                { "@Creditos", detalles.Creditos },
                { "@TipoMateria", detalles.Tipo.Clave },
                { "@NumExPlan", detalles.Examenes.Finales },
                { "@NumPacialPlan", detalles.Examenes.Paciales },
                { "@ALiterales", detalles.Examenes.AceptaLiterales },
                { "@AplicaRegularizacion", detalles.Regularizacion },
                { "@AplicaPasantia", detalles.Pasantia },
                { "@SeleccionarLibre", detalles.SeleccionLibre },
                { "@PosicionMapa", detalles.PosicionMapa },
                { "@AreaEspecializacion", detalles.AreaEspecializacion.Clave },
                { "@Modular", detalles.Modular },
                { "@ImparticionAnual", detalles.ImparticionAnual },
                { "@PonderacionAnual", detalles.PonderacionAnual }
            };

            return EjecutarProcedimiento(true, "ActualizaMateriasPlan", parametros);
        }















		/// <summary>
        /// Obtiene las materias equivalentes de una materia en un plan de estudios
        /// </summary>
        public static bool BuscaMateriasEquivalentes(ref BindingSource BS, int clave, string carrera, int plan)
        {
            // The caller's BindingSource is replaced with the equivalences or set to null. The
            // returned bool says only whether the call threw.
            var parametros = new Dictionary<string, object>
            {
                { "Clavemateria", clave },
                { "ClaveCarrera", carrera },
                { "ClavePlanEstudios", plan }
            };

            return EjecutarProcedimientoDT(ref BS, true, "Busca_Materia_Equivalencias", parametros);
        }

		public static BindingSource BuscaMateriasxPlan(string carrera, int planEstudio)
		{
			// The instance created here is always replaced, so the result is a BindingSource with
			// rows or null for both an empty plan and an error.
			BindingSource bindingSource = new BindingSource();
			var parametros = new Dictionary<string, object>
			{
				{ "@Carrera", carrera },
				 { "@ClavePlan", planEstudio }
			};

			EjecutarProcedimientoDT(ref bindingSource, true, "Busca_Materias_x_Plan", parametros);

			return bindingSource;
		}

		public static bool PlanesAnteriores(ref BindingSource BS, string carrera, int planEstudio)
		{
			var parametros = new Dictionary<string, object>
			{
				{ "@Carrera", carrera },
				{ "@ClavePlan", planEstudio }
			};

			// The career and plan are passed to Listado_planes_carrera_añosAnteriores; BS receives
			// its rows, or null when there are none or the call fails.
			return EjecutarProcedimientoDT(ref BS, true, "Listado_planes_carrera_añosAnteriores", parametros);
		}

		/// <summary>
		/// Returns a three-way code: -1 when the call failed, 0 when
		/// Busca_Materia_Equivalencia_Registrada returned no rows, and 1 when it returned at least
		/// one row. The reader overload is used because it leaves BS untouched on failure, so a
		/// null BS after a true result means exactly that no rows came back.
		/// </summary>
		public static int BuscarEquivalenciaMateria(int ClaveMateria, int ClaveMatEquivalente, string ClaveCarrera, int ClavePlan)
        {
            BindingSource BS = new BindingSource();
			var parametros = new Dictionary<string, object>
            {
                { "@Clavemateria", ClaveMateria },
                { "@ClaveCarrera", ClaveCarrera },
                { "@ClavePlanEstudios", ClavePlan },
                { "@ClaveMateriaEquivale", ClaveMatEquivalente }
            };

            // Example: if the procedure returns a row for subject 10 with equivalent 20 in the
            // given career and plan, BS is replaced with a new BindingSource, the call returns
            // true, and the method returns 1.
            if (!EjecutarProcedimiento(ref BS, true, "Busca_Materia_Equivalencia_Registrada", parametros)) return -1;
            else return BS == null ? 0 : 1;
        }

        /// <summary>
        /// This insert runs as a separate call from BuscarEquivalenciaMateria, so checking for an
        /// existing pair and inserting it are not covered by one transaction.
        /// </summary>
        public static bool InsertaMatEquivalente(int ClaveMateria, string ClaveCarrera, int ClaveMatEquivalente, int ClavePlanEstudios, bool incluyente)
        {
            var parametros = new Dictionary<string, object>
            {
                { "@ClaveMateria", ClaveMateria },
                { "@ClaveCarrera", ClaveCarrera },
                { "@ClaveMatEquivale", ClaveMatEquivalente },
                { "@ClavePlanEstudios", ClavePlanEstudios },
                { "@incluyente", incluyente }
            };

            return EjecutarProcedimiento(true, "Inserta_Materia_Equivalencia", parametros);
        }

        public static bool ActualizarEstadoEquivalencia(int ClaveMateria, string ClaveCarrera, int ClaveMatEquivalente, int ClavePlanEstudios, bool incluyente)
        {
            // Only the incluyente flag of the row that matches all four keys changes; the other
            // columns of MateriasRevalidaciones keep the values they were inserted with.
            string procedimiento = @"UPDATE MateriasRevalidaciones
                                 SET incluyente = @incluyente
                                 WHERE 
                                 clave_materia = @Clavemateria
                                 AND clave_carrera = @ClaveCarrera
                                 AND clave_materia_revalidada = @ClaveMatEquivale
                                 AND clave_plan_estudios = @ClavePlanEstudios";

            var parametros = new Dictionary<string, object>
            {
                { "@ClaveMateria", ClaveMateria },
                { "@ClaveCarrera", ClaveCarrera },
                { "@ClaveMatEquivale", ClaveMatEquivalente },
                { "@ClavePlanEstudios", ClavePlanEstudios },
                { "@incluyente", incluyente }
            };

            return EjecutarProcedimiento(false, procedimiento, parametros);
        }

        public static bool EliminaMateriaEquivalente(int ClaveMateria, string ClaveCarrera, int ClavePLanE, int ClaveMatRev)
        {
            // All four keys must match, so only one subject and equivalent pair for the given
            // career and plan is removed.
            string procedimiento = @"DELETE FROM MateriasRevalidaciones 
                                 WHERE clave_materia = @ClaveMateria
                                 AND clave_materia_revalidada = @ClaveMatRev
                                 AND clave_carrera = @ClaveCarrera
                                 AND clave_plan_estudios = @ClavePLanE";

            var parametros = new Dictionary<string, object>
            {
                { "@ClaveMateria", ClaveMateria },
                { "@ClaveCarrera", ClaveCarrera },
                { "@ClavePLanE", ClavePLanE },
                { "@ClaveMatRev", ClaveMatRev }
            };

            return EjecutarProcedimiento(false, procedimiento, parametros);
        }













		/// <summary>
        /// Obtiene las materias requisito de una materia en un plan de estudios
        /// </summary>
        public static bool BuscarRequisitosMateria(ref BindingSource BS, int clave, string carrera, int plan)
        {
            // BS receives the prerequisites of one subject in one career and plan, or null when
            // there are none or the call fails.
            var parametros = new Dictionary<string, object>
            {
                { "@ClaveMateria", clave },
                { "@ClaveCarrera", carrera },
                { "@ClavePlan", plan }
            };

            return EjecutarProcedimientoDT(ref BS, true, "Busca_Materias_Requisito", parametros);
        }

		public static BindingSource BuscarMateriaRequisito(int claveMateria, string carrera, int plan, int nivel)
		{
			BindingSource bindingSource = new BindingSource();
			// The level is sent along with the subject, career and plan; how
			// Busca_Materias_Para_Requisito uses it to choose candidates is decided inside that
			// procedure.
			var parametros = new Dictionary<string, object>
			{
				{ "@ClaveMateria", claveMateria },
				{ "@ClaveCarrera", carrera },
				{ "@ClavePlan", plan },
				{ "@NivelMateria", nivel }
			};

			EjecutarProcedimientoDT(ref bindingSource, true, "Busca_Materias_Para_Requisito", parametros);

			return bindingSource;
		}

		/// <summary>
		/// Uses the same -1, 0, 1 code as BuscarEquivalenciaMateria: -1 on error, 0 when the
		/// prerequisite is not registered, 1 when at least one row is returned.
		/// </summary>
		public static int BuscarMateria_Requisito_Registrado(int claveMateria, string carrera, int plan, int claveMateriaRequisito)
		{
			BindingSource BS = new BindingSource();

			var parametros = new Dictionary<string, object>
			{
				{ "@ClaveMateria", claveMateria },
				{ "@ClaveCarrera", carrera },
				{ "@ClavePlan", plan },
				{ "@ClaveMatRequisito", claveMateriaRequisito }
			};

			if (!EjecutarProcedimiento(ref BS, true, "Busca_Materia_Requisito_Registrada", parametros)) return -1;
			else return BS == null ? 0 : 1;
		}

		public static bool InsertaMatRequisito(int claveMateria, string carrera, int claveMateriaRequisito, int plan, string estatus)
		{
			// estatus is passed as text to Inserta_Materia_Requisito; a null estatus is sent as
			// SQL NULL.
			var parametros = new Dictionary<string, object>
			{
				{ "@ClaveMateria", claveMateria },
				{ "@ClaveCarrera", carrera },
				{ "@ClaveMatRequisito", claveMateriaRequisito },
				{ "@ClavePlanEstudios", plan },
				{ "@estatus", estatus }
			};

			return EjecutarProcedimiento(true, "Inserta_Materia_Requisito", parametros);
		}

		public static bool EliminaMateriaRequisito(int claveMateria, string carrera, int plan, int claveMateriaRequisito)
		{
			// Prerequisite rows are deleted from MateriasIncompatibles, matching subject, career,
			// plan and prerequisite key together.
			string procedimiento = @"DELETE FROM MateriasIncompatibles
                                WHERE clave_materia=@ClaveMateria
                                AND clave_carrera=@ClaveCarrera
                                AND clave_plan_estudios=@ClavePLanE
                                AND clave_materia_requisito = @ClaveMatReQ ";

			var parametros = new Dictionary<string, object>
			{
				{ "@ClaveMateria", claveMateria },
				{ "@ClaveCarrera", carrera },
				{ "@ClavePLanE", plan },
				{ "@ClaveMatReQ", claveMateriaRequisito }
			};

			return EjecutarProcedimiento(false, procedimiento, parametros);
		}


		public static bool BuscarMatEnLaboratorio(ref BindingSource BS, int claveMateria, string carrera, int Plan)
		{
			// Parameter names here use the underscore style (@clave_materia, @carrera, @plan) that
			// Busca_Materia_Con_Laboratorio expects.
			var parametros = new Dictionary<string, object>
			{
				{ "@clave_materia", claveMateria },
				{ "@carrera", carrera },
				{ "@plan", Plan }
			};

			return EjecutarProcedimientoDT(ref BS, true, "Busca_Materia_Con_Laboratorio", parametros);
		}

		public static BindingSource BuscaLaboratorios(string carrera, int plan)
		{
			BindingSource bindingSource = new BindingSource();

			var parametros = new Dictionary<string, object>
			{
				{ "@Carrera", carrera },
				{ "@ClavePlan", plan }
			};

			// This uses the reader overload and ignores its result, so the caller gets the list,
			// null when no free laboratories are returned, or the empty BindingSource created
			// above when an exception occurs.
			EjecutarProcedimiento(ref bindingSource, true, "Listado_Laboratorios_Libres", parametros);

			return bindingSource;
		}

		public static int BuscarLaboratorioRegistrado(int claveMateria, string carrera, int plan, int claveLaboratorio)
		{
			BindingSource BS = new BindingSource();

			var parametros = new Dictionary<string, object>
			{
				{ "@clave_materia", claveMateria },
				{ "@carrera", carrera },
				{ "@plan", plan },
				{ "@claveLaboratorio", claveLaboratorio }
			};

			// Returns -1 on error, 0 when the laboratory is not linked to the subject, career and
			// plan, and 1 when at least one row is returned.
			if (!EjecutarProcedimiento(ref BS, true, "BuscarLaboratorioRegistrado", parametros)) return -1;
			else return BS == null ? 0 : 1;
		}

		public static bool InsertaMateriaLaboratorio(int claveMateria, int claveLaboratorio, string carrera, int plan)
		{
			var parametros = new Dictionary<string, object>
			{
				{ "@clave_materia", claveMateria },
				{ "@clave_mat_laboratorio", claveLaboratorio },
				{ "@clave_carrera", carrera },
				{ "@plan", plan }
			};

			// The laboratory key goes under @clave_mat_laboratorio and the career under
			// @clave_carrera, names that differ from those used by the lookup methods.
			return EjecutarProcedimiento(true, "Inserta_MateriaConLaboratorio", parametros);
		}

		public static bool EliminaMateriaLaboratorio(int claveMateria, int claveLaboratorio, string carrera, int plan)
		{
			// Removes the one link between the subject and the laboratory for the given career and
			// plan; other laboratories of the subject stay linked.
			string procedimiento = @"DELETE FROM MateriasDetalleLaboratorio
                                WHERE clave_materia=@ClaveMateria
                                AND clave_laboratorio=@ClaveLab
                                AND clave_carrera=@ClaveCarrera
                                AND clave_plan_estudios=@ClavePLanE";

			var parametros = new Dictionary<string, object>
			{
				{ "@ClaveMateria", claveMateria },
				{ "@ClaveLab", claveLaboratorio },
				{ "@ClaveCarrera", carrera },
				{ "@ClavePLanE", plan }
			};

			return EjecutarProcedimiento(false, procedimiento, parametros);
		}

		public static bool ConsultarMateriasPonderaciones(ref BindingSource BS,int claveMateria, string carrera, int plan)
		{
			// The LEFT JOIN keeps the evaluation row even when no weights exist. Example: one MDEO
			// row with three MateriasPonderaciones rows gives three rows, one per partial; with no
			// weights it gives one row whose numero_parcial, ponderacion and automatica are NULL.
			string procedimiento = @"SELECT
                                    MP.numero_parcial,
                                    MP.ponderacion,
                                    MP.automatica,
                                    MDEO.clave_evaluacion_ordinario
                                FROM MateriasDetalleEvaluacionOrdinario MDEO
                                LEFT JOIN MateriasPonderaciones MP ON 
                                           MDEO.clave_materia = MP.clave_materia
                                           AND MDEO.clave_carrera = MP.clave_carrera
                                           AND MDEO.clave_plan_estudios = MP.clave_plan_estudios
                                WHERE 
                                      MDEO.clave_materia = @Clave_Materia
                                  AND MDEO.clave_carrera = @carrera
                                  AND MDEO.clave_plan_estudios =@Plan";
            //Construir parámetros
            var parametros = new Dictionary<string, object>
            {
                { "@Clave_Materia", claveMateria },
                { "@carrera", carrera },
                { "@Plan", plan }
            };

            // Ejecutar
            return EjecutarProcedimientoDT(ref BS, false, procedimiento, parametros);
        }

		/// <summary>
		/// The weight is a double, so it is sent as an SQL float to Inserta_Ponderacion, together
		/// with the partial number and the automatic flag.
		/// </summary>
		public static bool InsertaPonderacion(int claveMateria, string carrera, int plan, int parcial, double ponderacion, bool automatica)
		{
			// Construir los parámetros
			var parametros = new Dictionary<string, object>
			{
				{ "@clave_materia", claveMateria },
				{ "@numero_parcial", parcial },
				{ "@ponderacion", ponderacion },
				{ "@automatica", automatica },
				{ "@clave_carrera", carrera },
				{ "@clave_plan_estudios", plan }
			};

			// Ejecutar el stored procedure
			return EjecutarProcedimiento(true, "Inserta_Ponderacion", parametros);
		}

		public static bool ActualizaPonderacion(int claveMateria, string carrera, int plan, int parcial, double ponderacion, bool automatica)
		{
			// Targets one partial, identified by numero_parcial plus the three keys. If that
			// partial has no row yet, nothing changes and the method still returns true, so a new
			// partial has to be added with InsertaPonderacion.
			string procedimiento = @"UPDATE MateriasPonderaciones
                                 SET ponderacion=@pond,
                                     automatica=@autom
                                 WHERE numero_parcial =@Parcial
                                   AND clave_materia=@ClaveMateria
                                   AND clave_carrera=@Clave_carrera
                                   AND clave_plan_estudios=@plan";

			var parametros = new Dictionary<string, object>
			{
				{ "@ClaveMateria", claveMateria },
				{ "@Parcial", parcial },
				{ "@pond", ponderacion },
				{ "@autom", automatica },
				{ "@Clave_carrera", carrera },
				{ "@plan", plan }
			};

			return EjecutarProcedimiento(false, procedimiento, parametros);
		}

		public static bool InsertarDetalleEvaluacionOrdinario(int claveMateria, string carrera, int plan, int claveEvaluacion)
		{
			// Links one ordinary evaluation type to the subject in the given career and plan.
			var parametros = new Dictionary<string, object>
			{
				{ "@claveMateria", claveMateria },
				{ "@claveEvaluacion", claveEvaluacion },
				{ "@carrera", carrera },
				{ "@plan", plan }
			};
			return EjecutarProcedimiento(true, "InsertarMateriasDetalleEvaluacionOrdinario", parametros);
		}

		public static BindingSource ObtenerTiposEvaluacionOrdinario(int claveEvaluacion = -1)
		{
			BindingSource bindingSource = new BindingSource();

			Dictionary<string, object> parametros = null;

			// -1 is the default and means no parameter is sent. Example:
			// ObtenerTiposEvaluacionOrdinario() leaves parametros null and the parameter loop is
			// skipped; ObtenerTiposEvaluacionOrdinario(3) sends @claveEvaluacion = 3.
			if (claveEvaluacion != -1)
			{
				parametros = new Dictionary<string, object>
				{
					{ "@claveEvaluacion", claveEvaluacion }
				};
			}

			EjecutarProcedimientoDT(ref bindingSource, true, "ObtenerTiposEvaluacionOrdinario", parametros);

			return bindingSource;
		}









		public static BindingSource CargaPlanestudio(string carrera)
		{
			BindingSource bindingSource = new BindingSource();

			var parametros = new Dictionary<string, object>
			{
				{ "@Carrera", carrera }
			};
			// Calls the same procedure as ObtenerPlanesCarrera, but through the reader overload:
			// no rows gives null, while an exception returns the empty BindingSource created above
			// instead of null.
			EjecutarProcedimiento(ref bindingSource, true, "Listado_planes_carrera", parametros);
			return bindingSource;
		}

		public static bool BuscaDatosFacultad(ref BindingSource BS)
        {
            // Runs without parameters; BS gets the faculty data, or null when there are no rows or
            // the call fails.
            return EjecutarProcedimientoDT(ref BS, true, "Consulta_Datos_Facultad");
        }


		public static BindingSource MateriasPorPlanEstudio(string carrera, int plan)
		{
			BindingSource bindingSource = new BindingSource();

			// The INNER JOIN drops any plan entry whose clave_materia has no matching row in
			// Materias, so only subjects with a name are listed.
			string query = @"SELECT
	                                MPE.clave_materia,  
	                                M.nombre
                                FROM MateriasxPlanEstudio MPE
                                INNER JOIN Materias M ON M.clave_materia = MPE.clave_materia
                                WHERE
	                                MPE.clave_carrera = @carrera
	                                AND MPE.clave_plan_estudios = @plan";

			var parametros = new Dictionary<string, object>
			{
				{ "@carrera", carrera },
				{ "@plan", plan }
			};

			// The result is discarded, so the caller gets the subjects or null, the same as for an
			// empty plan.
			EjecutarProcedimientoDT(ref bindingSource, false, query, parametros);

			return bindingSource;
		}

		public static bool ListadoMaterias(ref BindingSource BS, string carrera, int plan, int orden)
		{
			// @orden is an int passed through unchanged to Listado_Materias.
			var parametros = new Dictionary<string, object>
			{
				{ "ClaveCarrera", carrera },
				{ "@ClavePlan", plan },
				{ "@orden", orden }
			};

			return EjecutarProcedimientoDT(ref BS, true, "Listado_Materias", parametros);
		}

		public static bool BuscarRequisitosMateriasXPlan(ref BindingSource BS, string carrera, int plan, int orden)
		{
			var parametros = new Dictionary<string, object>
			{
				{ "@ClaveCarrera", carrera },
				{ "@ClavePlan", plan },
				{ "@orden", orden }
			};

			// Same three inputs as ListadoMaterias; BS gets the plan's prerequisites, or null when
			// there are none or the call fails.
			return EjecutarProcedimientoDT(ref BS, true, "Busca_Materias_Requisito_x_plan", parametros);
		}

		public static bool BuscaMateriasEquivalentesXPlan(ref BindingSource BS, string carrera, int plan, int orden)
		{
			var parametros = new Dictionary<string, object>
			{
				{ "@ClaveCarrera", carrera },
				{ "@ClavePlan", plan },
				{ "@orden", orden }
			};

			// BS gets every equivalence registered for the career and plan, ordered according to
			// @orden, or null when there are none or the call fails.
			return EjecutarProcedimientoDT(ref BS, true, "Busca_Materia_Equivalencias_x_plan", parametros);
		}








		public static BindingSource BuscarMateriasOpcion(string carrera, int plan)
        {
            BindingSource bindingSource = new BindingSource();

            var parametros = new Dictionary<string, object>
            {
                { "@carrera", carrera },
                { "@plan", plan }
            };

            // Returns the elective options of the career and plan, or null for both an empty
            // result and an error.
            EjecutarProcedimientoDT(ref bindingSource, true, "Listado_Opciones_Electivas", parametros);
            return bindingSource;
        }

        public static bool BuscaOpcionesElectivasRegistradas(ref BindingSource BS, int claveMateria, string carrera, int plan, int areaEspecializacion)
        {
            var parametros = new Dictionary<string, object>
            {
                { "@claveMateria", claveMateria },
                { "@carrera", carrera },
                { "@plan", plan },
                { "@AreaEspecializacion", areaEspecializacion }
            };

            // The area of specialization is part of the lookup, so the same subject can have
            // different registered options per area.
            return EjecutarProcedimientoDT(ref BS, true, "BuscaOpcionesElectivasRegistradas", parametros);
        }

        public static bool InsertaMateriaOpcionElectiva(int claveMateria, int claveOpcion, bool activa, string carrera, int plan, int areaEspecializacion)
        {
            var parametros = new Dictionary<string, object>
            {
                { "@claveMateria", claveMateria },
                { "@claveOpcion", claveOpcion },
                { "@activa", activa },
                { "@carrera", carrera },
                { "@plan", plan },
                { "@AreaEspecializacion", areaEspecializacion }
            };

            // activa is sent as an SQL bit and stores whether the option starts enabled.
            return EjecutarProcedimiento(true, "InsertarMateriasElectivasxOpcion", parametros);
        }

        public static bool EliminaMateriaOpcionElectiva(int claveMateria, int claveOpcion, string carrera, int plan, int areaEspecializacion)
        {
            // All five keys must match, so an option registered under another area of
            // specialization is not removed.
            string procedimiento = @"DELETE FROM materiasElectivasxOpcion
                                WHERE clave_materia_electiva=@claveMateria
                                AND clave_materia_opcion=@claveOpcion
                                AND clave_carrera=@carrera
                                AND clave_plan_estudios=@plan
                                AND clave_area_especializacion=@areaEspecializacion";

            var parametros = new Dictionary<string, object>
            {
                { "@claveMateria", claveMateria },
                { "@claveOpcion", claveOpcion },
                { "@carrera", carrera },
                { "@plan", plan },
                { "@areaEspecializacion", areaEspecializacion }
            };

            return EjecutarProcedimiento(false, procedimiento, parametros);
        }

        public static bool ActualizarEstadoOpcionElectiva(int claveMateria, int claveOpcion, bool activa, string carrera, int plan, int areaEspecializacion)
        {
            // The SQL text and the dictionary both use the name @carerra for the career; both must
            // change together if it is renamed.
            string procedimiento = @"UPDATE 
                                 materiasElectivasxOpcion
                                 SET opcion_activa = @activa
                                 WHERE
                                 clave_materia_electiva = @claveMateria
                                 AND clave_materia_opcion = @claveOpcion
                                 AND clave_carrera = @carerra
                                 AND clave_plan_estudios = @plan
                                 AND clave_area_especializacion = @areaEspecializacion";

            var parametros = new Dictionary<string, object>
            {
                { "@claveMateria", claveMateria },
                { "@claveOpcion", claveOpcion },
                { "@activa", activa },
                { "@carerra", carrera },
                { "@plan", plan },
                { "@areaEspecializacion", areaEspecializacion }
            };

            return EjecutarProcedimiento(false, procedimiento, parametros);
        }


		/// <summary>
		/// Returns the options Ordinario would offer for a free elective subject through
		/// OpcionesDisponiblesParaElectivaLibre; BS gets null when there are none.
		/// </summary>
		public static bool BuscaOpcionesElectivaLibre(ref BindingSource BS, int claveMateria, string carrera, int plan)
		{
			// Construir los parámetros
			var parametros = new Dictionary<string, object>
			{
				{ "@materiaElectiva", claveMateria },
				{ "@carrera", carrera },
				{ "@plan", plan }
			};

			// Ejecutar el stored procedure
			return EjecutarProcedimientoDT(ref BS, true, "OpcionesDisponiblesParaElectivaLibre", parametros);
		}

		public static bool BuscaPlanesVigentes(ref BindingSource BS, string carrera)
		{
			// Selects the plan keys of the career whose plan_vigente flag is 1; DISTINCT collapses
			// duplicate keys into one row each.
			string query = @" SELECT  DISTINCT 
	                              clave_plan_estudios
	                              FROM  PlanesEstudios
	                              WHERE clave_carrera = @Carrera 
                                  AND plan_vigente = 1";

			var parametros = new Dictionary<string, object>
			{
				{ "@carrera", carrera }
			};

			// esProcedimiento = false (porque es un query de texto)
			return EjecutarProcedimientoDT(ref BS, false, query, parametros);
		}

		public static bool AgregarOpcionElectivaLibre(int claveMateria, int claveOpcion, string carrera, int plan)
		{
			// Adds one option to a free elective subject for the given career and plan. The row's
			// four columns are all supplied by the caller.
			string procedimiento = @"INSERT INTO MateriasDetalleElectivaLibre
                                (clave_materia_electivalibre,clave_materia_opcion,clave_carrera,clave_plan_estudios)
                                VALUES(@claveMateria, @claveOpcion, @carrera, @plan)";

			var parametros = new Dictionary<string, object>
			{
				{ "@claveMateria", claveMateria },
				{ "@claveOpcion", claveOpcion },
				{ "@carrera", carrera },
				{ "@plan", plan }
			};

			return EjecutarProcedimiento(false, procedimiento, parametros);
		}

		public static bool EliminarOpcionElectivaLibre(int claveMateria, int claveOpcion, string carrera, int plan)
		{
			// Removes that one option from the free elective for the career and plan; any other
			// options of the same elective stay.
			string procedimiento = @"DELETE FROM MateriasDetalleElectivaLibre
                                 WHERE clave_materia_electivalibre =@claveMateria
                                 AND clave_materia_opcion=@claveOpcion
                                 AND clave_carrera=@carrera
                                 AND clave_plan_estudios=@plan";

			var parametros = new Dictionary<string, object>
			{
				{ "@claveMateria", claveMateria },
				{ "@claveOpcion", claveOpcion },
				{ "@carrera", carrera },
				{ "@plan", plan }
			};

			return EjecutarProcedimiento(false, procedimiento, parametros);
		}





	}
}
