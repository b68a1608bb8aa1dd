/*
 * Tests the dialog that links a theory subject to a lab subject within career LAB and one study
 * plan. Each test seeds its own plan year through MateriaConLaboratorio, so link rows from
 * different tests never share a key. It then opens the subjects window, searches the theory
 * subject and drives FrmLaboratorios through btnAgregaLab, checking its labels, the free-lab combo
 * box, the grid of assigned labs and the messages raised. After the dialog closes, Vinculos counts
 * rows in MateriasDetalleLaboratorio, and a repeated search shows whether the subject still
 * prompts for a lab.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static Materias_Escolar.Modulos.TIPOSMATERIAS;
using static Materias_Escolar.Tests.Apoyo;

namespace Materias_Escolar.Tests
{
    public class FrmLaboratoriosTests
    {
        // Materia de teoría con laboratorio y un laboratorio libre en la carrera LAB; cada prueba con su plan
        private static void MateriaConLaboratorio(int teoria, int laboratorio, int plan)
        {
            Catalogos();
            // INSERT IGNORE lets every test run this seed: the career and the four plan rows left
            // by an earlier test are skipped instead of failing on their keys.
            Ejecutar(@"INSERT IGNORE INTO Carreras VALUES ('LAB', 'Ingeniería de laboratorios');
                       INSERT IGNORE INTO PlanesEstudios VALUES ('LAB', 2020, 1), ('LAB', 2021, 1), ('LAB', 2022, 1), ('LAB', 2023, 1);");
            Materia(teoria, "Química " + teoria);
            // The theory subject gets the with-lab type, so it needs a link. The lab subject goes
            // into the same plan with the plain type, and the tests expect it to be offered as a
            // free lab.
            Plan(teoria, "LAB", plan, OBLIGATORIA_CON_LABORATORIO);
            Materia(laboratorio, "Laboratorio " + laboratorio);
            Plan(laboratorio, "LAB", plan, OBLIGATORIA);
        }

        private static long Vinculos(int teoria, int laboratorio, int plan)
        {
            return (long)Valor(@"SELECT COUNT(*) FROM MateriasDetalleLaboratorio WHERE clave_materia = @p0 AND clave_laboratorio = @p1
                                 AND clave_carrera = 'LAB' AND clave_plan_estudios = @p2", teoria, laboratorio, plan);
        }

        [Fact]
        public void AsignarLaboratorioLibre()
        {
            MateriaConLaboratorio(1201, 1202, 2020);
            // 1203 is in plan 2020 but is already the lab of 1204, and 1205 sits in plan 2021.
            // Neither of them may be offered for 1201.
            Materia(1203, "Laboratorio ocupado");
            Plan(1203, "LAB", 2020, OBLIGATORIA);
            Ejecutar("INSERT INTO MateriasDetalleLaboratorio VALUES (1204, 1203, 'LAB', 2020)");
            Materia(1205, "Laboratorio de otro plan");
            Plan(1205, "LAB", 2021, OBLIGATORIA);
            using (var frm = AbrirMaterias())
            {
                // The search raises the assign-lab prompt because 1201 has the with-lab type and
                // no link yet.
                Assert.Equal(new[] { "ASIGNAR LABORATORIO" }, Buscar(frm, "1201"));
                EnFormulario<FrmLaboratorios>(frm, "btnAgregaLab", f =>
                {
                    Assert.Equal("1201 - Química 1201", Control<Label>(f, "lblMateria").Text);
                    Assert.Equal("LAB - Ingeniería de laboratorios", Control<Label>(f, "lblCarrera").Text);
                    Assert.Equal("2020", Control<Label>(f, "lblPlan").Text);
                    var libres = Control<ComboBox>(f, "cboLaboratorios");
                    // Two entries, with 1202 among them. Neither the occupied 1203 nor the
                    // other-plan 1205 may add to this count.
                    Assert.Equal(2, libres.Items.Count);

                    // Saving with nothing selected is refused and the combo box turns LightCoral,
                    // with no row written.
                    Assert.Equal(new[] { "FORMULARIO INCOMPLETO" }, Mensajes(() => Control<Button>(f, "btnAgregar").PerformClick()));
                    Assert.Equal(Color.LightCoral, libres.BackColor);

                    // Combo values are strings, so the key is set as "1202" and not as an int.
                    libres.SelectedValue = "1202";
                    Assert.Equal(new[] { "LABORATORIO ASIGNADO" }, Mensajes(() => Control<Button>(f, "btnAgregar").PerformClick()));
                    var asignados = Control<DataGridView>(f, "dgvLaboratorios");
                    Assert.Single(asignados.Rows);
                    Assert.Equal("1202", asignados.Rows[0].Cells["clave_laboratorio"].Value.ToString());
                    // The assigned lab leaves the free list, so the count drops from two to one.
                    Assert.Single(libres.Items);
                });
                Assert.Equal(1L, Vinculos(1201, 1202, 2020));
                // An empty message list shows the prompt is gone once the link exists.
                Assert.Empty(Buscar(frm, "1201"));
            }
        }

        [Fact]
        public void LaboratorioYaAsignadoSeRechaza()
        {
            MateriaConLaboratorio(1211, 1212, 2022);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1211");
                EnFormulario<FrmLaboratorios>(frm, "btnAgregaLab", f =>
                {
                    // The lab is selected while it is still free, before the concurrent insert
                    // below.
                    Control<ComboBox>(f, "cboLaboratorios").SelectedValue = "1212";
                    // Otro usuario lo asigna mientras el formulario está abierto
                    Ejecutar("INSERT INTO MateriasDetalleLaboratorio VALUES (1211, 1212, 'LAB', 2022)");
                    // The save re-checks the database and reports the existing link instead of
                    // adding a second one. The grid shows that single row.
                    Assert.Equal(new[] { "LABORATORIO REGISTRADO" }, Mensajes(() => Control<Button>(f, "btnAgregar").PerformClick()));
                    Assert.Single(Control<DataGridView>(f, "dgvLaboratorios").Rows);
                });
                // The count stays at 1, which proves no duplicate row was inserted.
                Assert.Equal(1L, Vinculos(1211, 1212, 2022));
            }
        }

        [Fact]
        public void EliminarLaboratorio()
        {
            MateriaConLaboratorio(1221, 1222, 2023);
            Ejecutar("INSERT INTO MateriasDetalleLaboratorio VALUES (1221, 1222, 'LAB', 2023)");
            using (var frm = AbrirMaterias())
            {
                // No prompt here, because the link was inserted before the window opened.
                Assert.Empty(Buscar(frm, "1221"));
                EnFormulario<FrmLaboratorios>(frm, "btnAgregaLab", f =>
                {
                    var eliminar = Control<Button>(f, "btnEliminar");
                    // Selecting row 0 in the grid is what gives btnEliminar a row to delete.
                    ClicFila(Control<DataGridView>(f, "dgvLaboratorios"), 0);
                    Assert.Equal(new[] { "LABORATORIO ELIMINADO" }, Mensajes(eliminar.PerformClick));
                    Assert.Empty(Control<DataGridView>(f, "dgvLaboratorios").Rows);
                    // With no row left, the delete button is disabled.
                    Assert.False(eliminar.Enabled);
                    // The deleted lab returns to the free list, back to the two entries of the
                    // unlinked state.
                    Assert.Equal(2, Control<ComboBox>(f, "cboLaboratorios").Items.Count);
                });
                Assert.Equal(0L, Vinculos(1221, 1222, 2023));
                // Without its link, the subject prompts for a lab again.
                Assert.Equal(new[] { "ASIGNAR LABORATORIO" }, Buscar(frm, "1221"));
            }
        }
    }
}
