/*
 * Tests the requisites form, which is opened from the subjects form through btnRequisitos after a
 * subject has been searched. Each test seeds the career REQ with its own plan, a level-3 subject
 * and two subjects from earlier levels. It then drives the form by choosing values in the combo
 * and clicking its buttons, and captures the messages shown through Mensajes. Each test checks
 * both the grid rows and the row count in MateriasIncompatibles. Because every test uses different
 * keys and plans, their data never collide, and INSERT IGNORE lets repeated runs reuse the career
 * and plan rows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static Materias_Escolar.Modulos.TIPOSMATERIAS;
using static Materias_Escolar.Tests.Apoyo;

namespace Materias_Escolar.Tests
{
    public class FrmRequisitosTests
    {
        // La materia (nivel 3) y dos materias de niveles anteriores en la carrera REQ; cada prueba usa su plan
        private static void Datos(int clave, int plan)
        {
            Ejecutar(@"INSERT IGNORE INTO Carreras VALUES ('REQ', 'Carrera de requisitos');
                       INSERT IGNORE INTO PlanesEstudios VALUES ('REQ', @p0, 1);", plan);
            Materia(clave, "Materia " + clave);
            Plan(clave, "REQ", plan, OBLIGATORIA, nivel: 3);
            // Adds clave+i at level i; for example, clave 1100 yields subject 1101 at level 1 and
            // subject 1102 at level 2.
            for (int i = 1; i <= 2; i++)
            {
                Materia(clave + i, "Anterior " + (clave + i));
                Plan(clave + i, "REQ", plan, OBLIGATORIA, nivel: i);
            }
        }

        private static long Registrados(int clave)
        {
            // The unboxing cast expects the provider to return the count as a 64-bit integer.
            return (long)Valor("SELECT COUNT(*) FROM MateriasIncompatibles WHERE clave_materia = @p0", clave);
        }

        private static List<string> Agregar(FrmRequisitos f, int requisito)
        {
            Control<ComboBox>(f, "cboMateriaRequisito").SelectedValue = requisito.ToString();
            // Returns only the messages raised during this click, so callers can assert the exact
            // outcome.
            return Mensajes(() => Control<Button>(f, "btnAgregar").PerformClick());
        }

        [Fact]
        public void AgregarDosRequisitosYSeListan()
        {
            Datos(1100, 2020);
            // Subject 1103 shares level 3 with subject 1100, so it must not be offered as a
            // requisite.
            Materia(1103, "Mismo nivel");
            Plan(1103, "REQ", 2020, OBLIGATORIA, nivel: 3);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1100");
                EnFormulario<FrmRequisitos>(frm, "btnRequisitos", f =>
                {
                    Assert.Equal("Materia: 1100 - Materia 1100", Control<Label>(f, "lblMateria").Text);
                    Assert.Equal("Carrera: REQ - Carrera de requisitos", Control<Label>(f, "lblCarrera").Text);
                    Assert.Equal("Plan de estudios: 2020", Control<Label>(f, "lblPlan").Text);
                    // Solo las materias de niveles anteriores, tras "Seleccionar"
                    Assert.Equal(3, Control<ComboBox>(f, "cboMateriaRequisito").Items.Count);

                    // Clicking while nothing is selected is rejected and stores no row.
                    Assert.Equal(new[] { "FORMULARIO INCOMPLETO" }, Mensajes(() => Control<Button>(f, "btnAgregar").PerformClick()));
                    Assert.Equal(new[] { "REQUISITO GUARDADO" }, Agregar(f, 1101));
                    Assert.Equal(new[] { "REQUISITO GUARDADO" }, Agregar(f, 1102));

                    var tabla = Control<DataGridView>(f, "dgvRequisitos");
                    Assert.Equal(2, tabla.Rows.Count);
                    // The second row is the requisite added last.
                    Assert.Equal("Anterior 1102", tabla.Rows[1].Cells["nombre"].Value);
                    Assert.Equal(2L, Registrados(1100));
                });
            }
        }

        [Fact]
        public void RequisitoYaRegistradoSeRechaza()
        {
            Datos(1110, 2021);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1110");
                EnFormulario<FrmRequisitos>(frm, "btnRequisitos", f =>
                {
                    // The messages from the first add are not checked here; that add only sets up
                    // the duplicate case.
                    Agregar(f, 1111);
                    Assert.Equal(new[] { "REQUISITO YA REGISTRADO" }, Agregar(f, 1111));
                    Assert.Single(Control<DataGridView>(f, "dgvRequisitos").Rows);
                    Assert.Equal(1L, Registrados(1110));
                });
            }
        }

        [Fact]
        public void EliminarRequisitoSeleccionado()
        {
            Datos(1120, 2022);
            // Inserts the two requisites straight into the table so that the form loads them when
            // it opens.
            Ejecutar(@"INSERT INTO MateriasIncompatibles VALUES (1120, 'REQ', 2022, 1121, ''), (1120, 'REQ', 2022, 1122, '')");
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1120");
                EnFormulario<FrmRequisitos>(frm, "btnRequisitos", f =>
                {
                    var tabla = Control<DataGridView>(f, "dgvRequisitos");
                    Assert.Equal(2, tabla.Rows.Count);
                    ClicFila(tabla, 0);
                    Assert.Equal(new[] { "REQUISITO ELIMINADO" }, Mensajes(() => Control<Button>(f, "btnEliminar").PerformClick()));

                    Assert.Single(tabla.Rows);
                    // Deleting row 0 removes 1121, so 1122 remains, and the cell holds an int
                    // rather than text.
                    Assert.Equal(1122, tabla.Rows[0].Cells["clave_materia_requisito"].Value);
                    Assert.Equal(1L, Registrados(1120));
                    // After a deletion, the delete button stays disabled until another row is
                    // chosen.
                    Assert.False(Control<Button>(f, "btnEliminar").Enabled);
                });
            }
        }
    }
}
