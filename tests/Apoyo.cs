/*
 * Gives the tests direct database access and ways to drive the Windows Forms screens with no
 * person present. Ejecutar and Valor open a fresh connection per call and bind positional
 * parameters through Comando. Catalogos, Materia and Plan build test rows on top of them. Control
 * and ClicFila reach private fields and protected handlers by reflection. Mensajes and
 * EnFormulario use timers that fire inside modal loops, so they can answer message boxes and run a
 * test body inside a dialog.
 */
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace Materias_Escolar.Tests
{
    // Base de datos de las pruebas (tests/ejecutar.sh la crea vacía) y manejo de los formularios
    static class Apoyo
    {
        /// <summary>
        /// The database name comes from ESCOLAR_PRUEBAS when it is set, otherwise Escolar_Pruebas;
        /// server, port 3307 and credentials are fixed.
        /// </summary>
        public static readonly string Cadena = "Server=localhost;Port=3307;User ID=escolar;Password=escolar;Database="
                                               + (Environment.GetEnvironmentVariable("ESCOLAR_PRUEBAS") ?? "Escolar_Pruebas");

        public static void Ejecutar(string sql, params object[] valores)
        {
            // Each call uses its own connection, closed when the using block ends, so no state
            // carries over between calls; Catalogos sends several statements in one string through
            // here.
            using (var conexion = new MySqlConnection(Cadena))
            using (var comando = Comando(conexion, sql, valores))
                comando.ExecuteNonQuery();
        }

        public static object Valor(string sql, params object[] valores)
        {
            // ExecuteScalar gives the first column of the first row, or null when no row matches,
            // which is how tests detect a deleted row; MySQL returns COUNT(*) as a long, hence
            // comparisons with 2L.
            using (var conexion = new MySqlConnection(Cadena))
            using (var comando = Comando(conexion, sql, valores))
                return comando.ExecuteScalar();
        }

        // Los valores se pasan como @p0, @p1, ...
        private static MySqlCommand Comando(MySqlConnection conexion, string sql, object[] valores)
        {
            // The connection is opened before the command is built, so callers only dispose both.
            // Example: Plan passes seven values, so @p3 is the type and @p4 the level, whatever
            // order the SQL text uses them in.
            conexion.Open();
            var comando = new MySqlCommand(sql, conexion);
            for (int i = 0; i < valores.Length; i++) comando.Parameters.AddWithValue("@p" + i, valores[i]);
            return comando;
        }

        // Catálogos de la institución que usan las pruebas
        public static void Catalogos()
        {
            // INSERT IGNORE makes repeated calls harmless; Materia runs this for every subject,
            // and all tests share one database.
            Ejecutar(@"INSERT IGNORE INTO Areas VALUES (1, 'Ciencias básicas'), (2, 'Humanidades');
                       INSERT IGNORE INTO Departamentos VALUES (10, 1, 'Matemáticas'), (20, 2, 'Letras');
                       INSERT IGNORE INTO TiposAula VALUES (1, 'Aula'), (2, 'Laboratorio');
                       INSERT IGNORE INTO ClasificacionesMaterias VALUES ('A1', 'Académica'), ('B2', 'Administrativa');
                       INSERT IGNORE INTO Tipologias VALUES (1, 'Básica'), (2, 'Profesional');
                       INSERT IGNORE INTO Carreras VALUES ('ISC', 'Ingeniería en sistemas'), ('LIT', 'Literatura');
                       INSERT IGNORE INTO PlanesEstudios VALUES ('ISC', 2010, 0), ('ISC', 2020, 1), ('LIT', 2015, 1);
                       INSERT IGNORE INTO AreasEspecializacion VALUES (0, 'Ninguna'), (1, 'Redes');");
        }

        public static void Materia(int clave, string nombre)
        {
            Catalogos();
            // A plain INSERT, so a clave already used by another test fails on the duplicate key;
            // each test therefore uses its own range of claves. The constancias name is the
            // lower-cased nombre.
            Ejecutar(@"INSERT INTO Materias (Clave_materia, nombre, creditos, numero_examenes, duracion_examen, horas_por_semana,
                           horas_practica, horas_teoria, nivel, materia_comun, clave_tipo, clave_area, clave_departamento,
                           clave_clasificacion, clave_habitat, Nombre_Materia_Constancias, tipo_aula, acepta_literales,
                           ponderacion_anual, numero_parciales, clave_entidad)
                       VALUES (@p0, @p1, 0, 0, 2, 5, 2, 3, 0, 0, 1, 1, 10, 'A1', 'H1', LOWER(@p1), 1, 0, 0, 0, 'E1')", clave, nombre);
        }

        public static void Plan(int clave, string carrera, int plan, Modulos.TIPOSMATERIAS tipo, int nivel = 1, int parciales = 3, int area = 0)
        {
            // Fills every column positionally: the subject type is cast to its int value, and the
            // defaults are level 1, three partials and area 0.
            Ejecutar(@"INSERT INTO MateriasxPlanEstudio VALUES (@p0, @p1, @p2, 1, @p4, 'H1', @p3, 1, 8, @p6, 0, 0, 1, @p5, 0, 1, 0, 0, 0)",
                     clave, carrera, plan, (int)tipo, nivel, parciales, area);
        }

        public static T Control<T>(object formulario, string nombre) where T : class
        {
            // Looks up a private instance field by name; with a misspelled name GetField gives
            // null and the call throws.
            return (T)formulario.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(formulario);
        }

        // Selecciona una fila de la tabla como lo hace un clic del usuario
        public static void ClicFila(DataGridView tabla, int fila)
        {
            // Uses column 0 and a single left click, calling the protected OnCellMouseClick so the
            // grid's CellMouseClick handlers run as they would for a real click.
            var clic = new DataGridViewCellMouseEventArgs(0, fila, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabla, new object[] { clic });
        }

        // Abre FrmMaterias sobre la base de pruebas, como lo hace Program
        public static FrmMaterias AbrirMaterias()
        {
            var frm = new FrmMaterias(Cadena);
            // Show runs inside Mensajes, so any message box raised while the form loads is closed
            // instead of blocking the test.
            Mensajes(frm.Show);
            return frm;
        }

        // Busca la materia por clave o nombre con la barra de búsqueda; devuelve los títulos de los mensajes
        public static List<string> Buscar(FrmMaterias frm, string texto, bool si = false)
        {
            var barra = Control<Controles.ControlBusqueda>(frm, "controlBusqueda1");
            Control<TextBox>(barra, "txtBusqueda").Text = texto;
            return Mensajes(() => Control<Button>(barra, "btnBuscar").PerformClick(), si);
        }

        // Ejecuta la acción respondiendo cada mensaje que aparezca: "Yes" a las preguntas si se pide, si no
        // cierra el mensaje (una pregunta cerrada se lee como No). Devuelve los títulos de los mensajes.
        public static List<string> Mensajes(Action accion, bool si = false)
        {
            var titulos = new List<string>();
            // The timer ticks on the UI thread even while a modal message box runs its own loop,
            // so it can answer boxes that would otherwise block accion. ToList takes a snapshot
            // because closing a box changes Application.OpenForms.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    titulos.Add(f.Text);
                    Button boton = si ? f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes") : null;
                    if (boton != null) boton.PerformClick(); else f.Close();
                }
            };
            timer.Start();
            try
            {
                accion();
                Application.DoEvents();
            }
            finally
            {
                // Disposing in finally stops the timer even when accion throws, so it never fires
                // into a later test.
                timer.Dispose();
            }
            return titulos;
        }

        // Pulsa el botón de FrmMaterias que abre el formulario T como diálogo y corre la prueba dentro de él
        public static void EnFormulario<T>(FrmMaterias frm, string boton, Action<T> prueba) where T : Form
        {
            Exception error = null;
            bool abierto = false;
            // ShowDialog blocks PerformClick until the dialog closes, so the body runs from this
            // timer inside the dialog's loop. Stopping the timer first keeps the body from running
            // twice. Any exception is kept and rethrown with its original stack once PerformClick
            // returns, after finally has closed the dialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T formulario = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (formulario == null) return;
                timer.Stop();
                abierto = true;
                try { prueba(formulario); }
                catch (Exception ex) { error = ex; }
                finally { formulario.Close(); }
            };
            timer.Start();
            Control<Button>(frm, boton).PerformClick();
            timer.Dispose();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            // Fails when the button returned without ever showing a visible T.
            Assert.True(abierto, typeof(T).Name + " no se abrió");
        }
    }
}
