/*
 * Tests the equivalences form, which links a subject of the current EQV 2020 plan to subjects of
 * the earlier 2010 plan. Each link is stored in MateriasRevalidaciones with an incluyente flag.
 * Every test seeds its own claves, opens the form through FrmMaterias, acts inside the dialog and
 * then checks the table directly. ClicCelda reproduces a real mouse click so the grid's own
 * check-box handling runs.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Materias_Escolar.Modulos.TIPOSMATERIAS;
using static Materias_Escolar.Tests.Apoyo;

namespace Materias_Escolar.Tests
{
    public class FrmEquivalenciasTests
    {
        // La materia (clave) en el plan vigente 2020 de EQV y su equivalente (clave + 1) en el plan 2010
        private static void Datos(int clave)
        {
            Materia(clave, "Cálculo integral " + clave);
            Materia(clave + 1, "Cálculo II " + clave);
            Ejecutar(@"INSERT IGNORE INTO Carreras VALUES ('EQV', 'Ingeniería de equivalencias');
                       INSERT IGNORE INTO PlanesEstudios VALUES ('EQV', 2010, 0), ('EQV', 2020, 1)");
            Plan(clave, "EQV", 2020, OBLIGATORIA);
            Plan(clave + 1, "EQV", 2010, OBLIGATORIA);
        }

        private static void Registrar(int clave, int equivalente, bool incluyente)
        {
            // Columns are clave, career, plan 2020, equivalent clave and the incluyente flag, in
            // that order.
            Ejecutar("INSERT INTO MateriasRevalidaciones VALUES (@p0, 'EQV', 2020, @p1, @p2)", clave, equivalente, incluyente);
        }

        private static object Incluyente(int clave, int equivalente)
        {
            // Null when the link has no row, as after a deletion.
            return Valor(@"SELECT incluyente FROM MateriasRevalidaciones WHERE clave_materia = @p0 AND clave_carrera = 'EQV'
                           AND clave_plan_estudios = 2020 AND clave_materia_revalidada = @p1", clave, equivalente);
        }

        private static void ElegirEquivalente(FrmEquivalencias f, int equivalente, bool incluyente)
        {
            // Sets the earlier plan before the equivalent subject, the same order a user follows.
            Control<ComboBox>(f, "cboPlanAnterior").SelectedValue = "2010";
            Control<ComboBox>(f, "cboMateriaEquivalente").SelectedValue = equivalente.ToString();
            Control<CheckBox>(f, "chkIncluyente").Checked = incluyente;
        }

        // Clic del ratón en el centro de una celda, como lo hace el usuario
        private static void ClicCelda(DataGridView tabla, int fila, string columna)
        {
            // With cutOverflow false, the full cell rectangle is returned; a cell that is not
            // displayed gives an empty rectangle. Example: a cell at X 200 with width 60 is
            // clicked at X 230.
            Rectangle celda = tabla.GetCellDisplayRectangle(tabla.Columns[columna].Index, fila, false);
            var clic = new MouseEventArgs(MouseButtons.Left, 1, celda.X + celda.Width / 2, celda.Y + celda.Height / 2, 0);
            // Down, up and click are raised in that order, so the grid's own hit-testing toggles
            // the check box; DoEvents then runs any queued handlers.
            foreach (string evento in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(evento, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabla, new object[] { clic });
            Application.DoEvents();
        }

        [Fact]
        public void AgregarEquivalenciaDePlanAnterior()
        {
            // Claves 1000 and 1001 belong to this test only, since Materia fails on a clave
            // already present.
            Datos(1000);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1000");
                EnFormulario<FrmEquivalencias>(frm, "btnEquivalencias", f =>
                {
                    Assert.Equal("1000 - Cálculo integral 1000", Control<Label>(f, "lblMateria").Text);
                    Assert.Equal("EQV - Ingeniería de equivalencias", Control<Label>(f, "lblCarrera").Text);
                    Assert.Equal("2020", Control<Label>(f, "lblPlan").Text);
                    // Two entries are expected in the earlier-plan list.
                    Assert.Equal(2, Control<ComboBox>(f, "cboPlanAnterior").Items.Count);

                    ElegirEquivalente(f, 1001, true);
                    // Adding shows one message titled EQUIVALENCIA GUARDADA; the grid then lists
                    // the equivalent by name with its incluyente flag.
                    Assert.Equal(new[] { "EQUIVALENCIA GUARDADA" }, Mensajes(() => Control<Button>(f, "btnAgregar").PerformClick()));

                    var tabla = Control<DataGridView>(f, "dgvEquivalencias");
                    Assert.Single(tabla.Rows);
                    Assert.Equal("Cálculo II 1000", tabla.Rows[0].Cells["NombreMateria"].Value);
                    Assert.Equal(true, tabla.Rows[0].Cells["incluyente"].Value);
                });
            }
            Assert.Equal(true, Incluyente(1000, 1001));
        }

        [Fact]
        public void EquivalenciaRegistradaSeRechaza()
        {
            Datos(1010);
            // The link already exists as not incluyente; trying again with incluyente checked is
            // refused, and the stored flag stays false.
            Registrar(1010, 1011, false);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1010");
                EnFormulario<FrmEquivalencias>(frm, "btnEquivalencias", f =>
                {
                    ElegirEquivalente(f, 1011, true);
                    Assert.Equal(new[] { "EQUIVALENCIA REGISTRADA" }, Mensajes(() => Control<Button>(f, "btnAgregar").PerformClick()));
                    Assert.Single(Control<DataGridView>(f, "dgvEquivalencias").Rows);
                });
            }
            Assert.Equal(1L, Valor("SELECT COUNT(*) FROM MateriasRevalidaciones WHERE clave_materia = 1010"));
            Assert.Equal(false, Incluyente(1010, 1011));
        }

        [Fact]
        public void MarcarIncluyenteLoGuarda()
        {
            Datos(1020);
            Registrar(1020, 1021, false);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1020");
                EnFormulario<FrmEquivalencias>(frm, "btnEquivalencias", f =>
                {
                    var tabla = Control<DataGridView>(f, "dgvEquivalencias");
                    // Each click on the incluyente cell saves the toggled value at once with no
                    // message: false to true, then back to false.
                    Assert.Empty(Mensajes(() => ClicCelda(tabla, 0, "incluyente")));
                    Assert.Equal(true, Incluyente(1020, 1021));
                    Assert.Empty(Mensajes(() => ClicCelda(tabla, 0, "incluyente")));
                    Assert.Equal(false, Incluyente(1020, 1021));
                });
            }
        }

        [Fact]
        public void EliminarEquivalenciaSeleccionada()
        {
            Datos(1030);
            Materia(1032, "Cálculo III 1030");
            Plan(1032, "EQV", 2010, OBLIGATORIA);
            Registrar(1030, 1031, false);
            Registrar(1030, 1032, true);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1030");
                EnFormulario<FrmEquivalencias>(frm, "btnEquivalencias", f =>
                {
                    var tabla = Control<DataGridView>(f, "dgvEquivalencias");
                    // Row 1 is 1032. Deleting it shows one message titled EQUIVALENCIA ELIMINADA
                    // and asks no confirmation question, unlike the elective forms. The row leaves
                    // both the grid and the table, while 1031 keeps its flag.
                    ClicFila(tabla, 1);
                    Assert.Equal(new[] { "EQUIVALENCIA ELIMINADA" }, Mensajes(() => Control<Button>(f, "btnEliminar").PerformClick()));
                    Assert.Single(tabla.Rows);
                    Assert.Equal(1031, tabla.Rows[0].Cells["clave_materia_revalidada"].Value);
                });
            }
            Assert.Null(Incluyente(1030, 1032));
            Assert.Equal(false, Incluyente(1030, 1031));
        }
    }
}
