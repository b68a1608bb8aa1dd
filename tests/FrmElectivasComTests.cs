/*
 * Tests the elective-options form opened from FrmMaterias for electives of the ECO 2020 plan. Each
 * test seeds its own block of claves through Apoyo, searches the elective, opens the dialog with
 * btnOpcionesElectiva and runs its checks inside it. After the dialog closes, the test checks the
 * rows stored in materiasElectivasxOpcion. Helpers add an option, read option keys from the grid
 * and click the Activa check box.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Materias_Escolar.Modulos.TIPOSMATERIAS;
using static Materias_Escolar.Tests.Apoyo;

namespace Materias_Escolar.Tests
{
    public class FrmElectivasComTests
    {
        // Electiva complementaria o de profundización en ECO 2020 con dos materias opción: clave + 1 y clave + 2
        private static void Electiva(int clave, Modulos.TIPOSMATERIAS tipo, int area = 0)
        {
            Materia(clave, "Electiva " + clave);
            // INSERT IGNORE, because every test inserts the same ECO career and plan.
            Ejecutar("INSERT IGNORE INTO Carreras VALUES ('ECO', 'Economía'); INSERT IGNORE INTO PlanesEstudios VALUES ('ECO', 2020, 1)");
            Plan(clave, "ECO", 2020, tipo, area: area);
            Materia(clave + 1, "Opción A " + clave);
            Plan(clave + 1, "ECO", 2020, ELECTIVA_COMPLEMENTARIA_OPCION);
            Materia(clave + 2, "Opción B " + clave);
            Plan(clave + 2, "ECO", 2020, ELECTIVA_COMPLEMENTARIA_OPCION);
        }

        private static void Registrar(int electiva, int opcion, int area = 0)
        {
            // Stores the option as already active, with area 0 unless an area is given.
            Ejecutar("INSERT INTO materiasElectivasxOpcion VALUES (@p0, @p1, 'ECO', 2020, @p2, 1)", electiva, opcion, area);
        }

        private static object Activa(int electiva, int opcion)
        {
            // Null when the pair has no row.
            return Valor("SELECT opcion_activa FROM materiasElectivasxOpcion WHERE clave_materia_electiva = @p0 AND clave_materia_opcion = @p1",
                         electiva, opcion);
        }

        private static void EnOpciones(int clave, System.Action<FrmElectivasCom> prueba)
        {
            using (var frm = AbrirMaterias())
            {
                // Searching first loads the elective in FrmMaterias before the options button is
                // pressed.
                Buscar(frm, clave.ToString());
                EnFormulario(frm, "btnOpcionesElectiva", prueba);
            }
        }

        private static void Agregar(FrmElectivasCom f, int opcion, params string[] mensajes)
        {
            // Options are matched by string value. With no mensajes given, the click must show no
            // message at all, since the whole title list is compared.
            Control<ComboBox>(f, "cboOpciones").SelectedValue = opcion.ToString();
            Assert.Equal(mensajes, Mensajes(() => Control<Button>(f, "btnAgregar").PerformClick()));
        }

        private static int[] Claves(DataGridView tabla)
        {
            // Convert.ToInt32 accepts whatever numeric type the grid cell holds.
            return tabla.Rows.Cast<DataGridViewRow>().Select(r => System.Convert.ToInt32(r.Cells["clave_materia_opcion"].Value)).ToArray();
        }

        // Clic del usuario en la casilla Activa de la fila
        private static void ClicCasilla(DataGridView tabla, int fila)
        {
            DataGridViewCell celda = tabla.Rows[fila].Cells["opcion_activa"];
            // Making the cell current first lets the content-click handler act on that row and
            // column, as after a real click.
            tabla.CurrentCell = celda;
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(tabla, new object[] { new DataGridViewCellEventArgs(celda.ColumnIndex, fila) });
        }

        [Fact]
        public void AgregarDosOpcionesYVerlasListadas()
        {
            // The elective is in area 1, and option 1402 is already registered under area 0. The
            // combo still offers 1402, but the grid leaves it out, so the grid shows only the
            // elective's area. Re-adding 1402 raises no message, and both added rows end up stored
            // with area 1.
            Electiva(1400, ELECTIVA_COMPLEMENTARIA, area: 1);
            Materia(1403, "Obligatoria 1403");
            Plan(1403, "ECO", 2020, OBLIGATORIA);
            Registrar(1400, 1402, area: 0);
            EnOpciones(1400, f =>
            {
                Assert.Contains("1400", Control<Label>(f, "lblMateria").Text);
                Assert.Contains("ECO - Economía", Control<Label>(f, "lblCarrera").Text);
                Assert.Contains("2020", Control<Label>(f, "lblPlan").Text);
                // Only subjects typed as options are offered: obligatory 1403 and the elective
                // 1400 itself are left out.
                var valores = Control<ComboBox>(f, "cboOpciones").Items.Cast<Objetos.Opcion>().Select(o => o.Valor).ToList();
                Assert.Contains("1401", valores);
                Assert.Contains("1402", valores);
                Assert.DoesNotContain("1403", valores);
                Assert.DoesNotContain("1400", valores);
                var tabla = Control<DataGridView>(f, "dgvOpciones");
                Assert.Empty(tabla.Rows);

                Agregar(f, 1401);
                Agregar(f, 1402);
                Assert.Equal(new[] { 1401, 1402 }, Claves(tabla));
                Assert.True(tabla.Rows.Cast<DataGridViewRow>().All(r => (bool)r.Cells["opcion_activa"].Value));
            });
            Assert.Equal(2L, Valor("SELECT COUNT(*) FROM materiasElectivasxOpcion WHERE clave_materia_electiva = 1400 AND clave_area_especializacion = 1 AND opcion_activa"));
        }

        [Fact]
        public void OpcionRegistradaNoSeAgregaDosVeces()
        {
            Electiva(1410, ELECTIVA_PROFUNDIZACIÓN);
            Registrar(1410, 1411);
            EnOpciones(1410, f =>
            {
                // 1411 already exists, and -1 matches no item, so no option is selected.
                Agregar(f, 1411, "OPCIÓN YA REGISTRADA");
                Agregar(f, -1, "FORMULARIO INCOMPLETO");
                Assert.Single(Control<DataGridView>(f, "dgvOpciones").Rows);
            });
            Assert.Equal(1L, Valor("SELECT COUNT(*) FROM materiasElectivasxOpcion WHERE clave_materia_electiva = 1410"));
        }

        [Fact]
        public void DesactivarOpcionSeGuarda()
        {
            Electiva(1420, ELECTIVA_COMPLEMENTARIA);
            Registrar(1420, 1421);
            Registrar(1420, 1422);
            EnOpciones(1420, f =>
            {
                var tabla = Control<DataGridView>(f, "dgvOpciones");
                // Row 0 holds 1421. Each click saves the toggled state at once, with no message,
                // and leaves the other row untouched.
                ClicCasilla(tabla, 0);
                Assert.Equal(false, Activa(1420, 1421));
                Assert.Equal(true, Activa(1420, 1422));
                ClicCasilla(tabla, 0);
                Assert.Equal(true, Activa(1420, 1421));
            });
        }

        [Fact]
        public void EliminarOpcion()
        {
            Electiva(1430, ELECTIVA_COMPLEMENTARIA);
            Registrar(1430, 1431);
            Registrar(1430, 1432);
            EnOpciones(1430, f =>
            {
                var tabla = Control<DataGridView>(f, "dgvOpciones");
                var eliminar = Control<Button>(f, "btnEliminar");
                // With no row selected, the button only warns. Answering No to the question keeps
                // both rows; Yes removes row 1, option 1432, from the grid and the table.
                Assert.Equal(new[] { "OPCIÓN NO SELECCIONADA" }, Mensajes(eliminar.PerformClick));
                ClicFila(tabla, 1);
                Assert.Equal(new[] { "ELIMINAR OPCIÓN" }, Mensajes(eliminar.PerformClick));
                Assert.Equal(2, tabla.Rows.Count);
                Assert.Equal(new[] { "ELIMINAR OPCIÓN" }, Mensajes(eliminar.PerformClick, si: true));
                Assert.Equal(new[] { 1431 }, Claves(tabla));
            });
            Assert.Null(Activa(1430, 1432));
            Assert.Equal(true, Activa(1430, 1431));
        }
    }
}
