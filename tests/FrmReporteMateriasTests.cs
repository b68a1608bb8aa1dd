/*
 * Tests FrmReporteMaterias, which lists a plan's subjects, prerequisites or equivalences in the
 * chosen order and refuses to run without a full selection. The static constructor seeds the REP
 * data once for the class, before its first test runs. The theory repeats the same steps for three
 * report kinds, and Columna reads one grid column as strings so row order can be compared as an
 * array.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Materias_Escolar.Modulos;
using Xunit;
using static Materias_Escolar.Modulos.TIPOSMATERIAS;
using static Materias_Escolar.Tests.Apoyo;

namespace Materias_Escolar.Tests
{
    public class FrmReporteMateriasTests
    {
        // Plan 2024 de la carrera REP: 1601 "Zoología" y 1602 "Álgebra" (la clave y el nombre ordenan al revés),
        // cada una con requisito y equivalencia 1603; el plan 2019 tiene otra materia y otro requisito y equivalencia
        static FrmReporteMateriasTests()
        {
            Catalogos();
            Ejecutar(@"INSERT IGNORE INTO Carreras VALUES ('REP', 'Carrera de reportes');
                       INSERT IGNORE INTO PlanesEstudios VALUES ('REP', 2019, 0), ('REP', 2024, 1);");
            Materia(1601, "Zoología");
            Materia(1602, "Álgebra");
            Materia(1603, "Mecánica");
            Plan(1601, "REP", 2024, OBLIGATORIA);
            Plan(1602, "REP", 2024, OPTATIVA);
            Plan(1603, "REP", 2019, OBLIGATORIA);
            // Both 2024 subjects point to 1603, "Mecánica", which is the value checked in the
            // prerequisite and equivalence reports. The 2019 rows point back to 1601 and must not
            // appear in a 2024 report.
            Ejecutar(@"INSERT INTO MateriasIncompatibles (clave_materia, clave_carrera, clave_plan_estudios, clave_materia_requisito, estatus)
                       VALUES (1601, 'REP', 2024, 1603, 'A'), (1602, 'REP', 2024, 1603, 'A'), (1603, 'REP', 2019, 1601, 'A');
                       INSERT INTO MateriasRevalidaciones (clave_materia, clave_carrera, clave_materia_revalidada, clave_plan_estudios, incluyente)
                       VALUES (1601, 'REP', 1603, 2024, 1), (1602, 'REP', 1603, 2024, 0), (1603, 'REP', 1601, 2019, 1);");
        }

        private static string[] Columna(DataGridView tabla, string columna)
        {
            // Every cell in the column must hold a value, because ToString is called on it with no
            // null check.
            return tabla.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[columna].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Each case gives a report kind, a column of the first row to check, and the text that row
        /// should show.
        /// </summary>
        [Theory]
        [InlineData(REPORTE.MATERIAS_X_PLAN, "NombreTipoMateria", "OBLIGATORIA")]
        [InlineData(REPORTE.REQUISITOS, "NombreRequisito", "Mecánica")]
        [InlineData(REPORTE.EQUIVALENCIAS, "NombreEquivalente", "Mecánica")]
        public void ReporteDelPlanEnElOrdenPedido(REPORTE reporte, string columna, string valor)
        {
            using (var frm = AbrirMaterias())
            {
                EnFormulario<FrmReporteMaterias>(frm, "btnReportes", f =>
                {
                    Control<ComboBox>(f, "cboCarrera").SelectedValue = "REP";
                    Control<ComboBox>(f, "cboPlanEstudios").SelectedValue = "2024";
                    // The report combo box takes the enum's int value as a string, for example "1"
                    // for an enum member whose value is 1.
                    Control<ComboBox>(f, "cboReporte").SelectedValue = ((int)reporte).ToString();
                    var tabla = Control<DataGridView>(f, "dgvReporte");

                    // A full selection runs without any message.
                    Assert.Empty(Mensajes(() => Control<Button>(f, "btnMostrar").PerformClick()));
                    // The default order is by key: 1601, then 1602.
                    Assert.Equal(new[] { "1601", "1602" }, Columna(tabla, "clave_materia"));
                    Assert.Equal(valor, tabla.Rows[0].Cells[columna].Value.ToString());

                    // Order "1" sorts by name. Álgebra before Zoøología would be the reverse of
                    // key order, so the result shows the order really changed.
                    Control<ComboBox>(f, "cboOrden").SelectedValue = "1";
                    Control<Button>(f, "btnMostrar").PerformClick();
                    Assert.Equal(new[] { "Álgebra", "Zoología" }, Columna(tabla, "nombre"));
                });
            }
        }

        [Fact]
        public void ReporteSinSeleccionMuestraMensajeYNingunRenglon()
        {
            using (var frm = AbrirMaterias())
            {
                EnFormulario<FrmReporteMaterias>(frm, "btnReportes", f =>
                {
                    // With nothing selected, the report raises one message and fills no rows.
                    Assert.Equal(new[] { "REPORTE INCOMPLETO" }, Mensajes(() => Control<Button>(f, "btnMostrar").PerformClick()));
                    Assert.Empty(Control<DataGridView>(f, "dgvReporte").Rows);
                    // All three required combo boxes are marked LightCoral, not only the first one
                    // missing.
                    foreach (string combo in new[] { "cboCarrera", "cboPlanEstudios", "cboReporte" })
                        Assert.Equal(Color.LightCoral, Control<ComboBox>(f, combo).BackColor);
                });
            }
        }
    }
}
