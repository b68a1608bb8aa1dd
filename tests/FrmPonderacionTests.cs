/*
 * Tests FrmPonderacion, which stores a subject's evaluation type and the weight of each partial.
 * Datos seeds a subject with three partials in career PON, plan 2021, plus two evaluation types.
 * Each test searches the subject in the main window, opens the dialog through btnPonderacion, sets
 * weights by hand with Ponderar and saves with Guardar. It then reads MateriasPonderaciones and
 * MateriasDetalleEvaluacionOrdinario. Ponderaciones and Guardadas render the grid and the stored
 * rows as short strings, so a whole set of weights is checked in one assertion. The tests expect
 * rows not set by hand to stay automatic and share what is left of 100 evenly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Materias_Escolar.Modulos.TIPOSMATERIAS;
using static Materias_Escolar.Tests.Apoyo;

namespace Materias_Escolar.Tests
{
    public class FrmPonderacionTests
    {
        // Materia con tres parciales en la carrera PON y dos tipos de evaluación
        private static void Datos(int clave)
        {
            Materia(clave, "Estadística " + clave);
            // INSERT IGNORE lets each test call Datos with its own subject key, skipping the
            // shared career, plan and type rows already present. 1300 and 1301 here are
            // evaluation-type keys. Type 1301 splits 37.5 ordinary, 42.5 partials and 20 lab,
            // which add up to 100.
            Ejecutar(@"INSERT IGNORE INTO Carreras VALUES ('PON', 'Ponderaciones');
                       INSERT IGNORE INTO PlanesEstudios VALUES ('PON', 2021, 1);
                       INSERT IGNORE INTO TiposEvaluacionOrdinario VALUES (1300, 'Parciales y ordinario', 40, 60, 0, 0, 0),
                                                                         (1301, 'Con laboratorio', 37.5, 42.5, 20, 0, 0);");
            // Three partials give the dialog's grid three rows, numbered 1 to 3 when stored.
            Plan(clave, "PON", 2021, OBLIGATORIA, parciales: 3);
        }

        private static DataGridView Parciales(FrmPonderacion f) => Control<DataGridView>(f, "dgvParciales");

        /// <summary>
        /// Clears automatica before writing the value, so the row counts as a fixed weight and the
        /// automatic rows take the rest.
        /// </summary>
        private static void Ponderar(FrmPonderacion f, int fila, double ponderacion)
        {
            DataGridViewRow renglon = Parciales(f).Rows[fila];
            renglon.Cells["automatica"].Value = false;
            renglon.Cells["ponderacion"].Value = ponderacion;
        }

        /// <summary>
        /// Renders each row as weight/automatic, joined by spaces. For example, a manual 50 and two
        /// automatic 25s give "50/False 25/True 25/True".
        /// </summary>
        private static string Ponderaciones(FrmPonderacion f) =>
            string.Join(" ", Parciales(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ponderacion"].Value + "/" + r.Cells["automatica"].Value));

        /// <summary>
        /// Renders stored rows as partial:weight:automatic in partial order, with automatic as 0 or
        /// 1. When no rows exist, GROUP_CONCAT yields NULL and "as string" turns it into null.
        /// </summary>
        private static string Guardadas(int clave) =>
            Valor(@"SELECT GROUP_CONCAT(CONCAT(numero_parcial, ':', ponderacion, ':', automatica) ORDER BY numero_parcial SEPARATOR ' ')
                            FROM MateriasPonderaciones WHERE clave_materia = @p0 AND clave_carrera = 'PON' AND clave_plan_estudios = 2021", clave) as string;

        /// <summary>
        /// Clicks save and returns the messages raised during the click.
        /// </summary>
        private static List<string> Guardar(FrmPonderacion f) =>
            Mensajes(() => Control<Button>(f, "btnGuardar").PerformClick());

        [Fact]
        public void GuardarYAbrirDeNuevoMuestraLoMismo()
        {
            Datos(1300);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1300");
                EnFormulario<FrmPonderacion>(frm, "btnPonderacion", f =>
                {
                    Assert.Contains("1300 - Estadística 1300", Control<Label>(f, "lblMateria").Text);
                    Assert.Contains("PON - Ponderaciones", Control<Label>(f, "lblCarrera").Text);
                    Assert.Contains("2021", Control<Label>(f, "lblPlan").Text);
                    Assert.Equal(3, Parciales(f).Rows.Count);

                    // Choosing type 1301 fills the three percentage boxes from that type's row.
                    Control<ComboBox>(f, "cboTipoEvaluacion").SelectedValue = "1301";
                    Assert.Equal("37.5", Control<TextBox>(f, "txtOrdinario").Text);
                    Assert.Equal("42.5", Control<TextBox>(f, "txtParciales").Text);
                    Assert.Equal("20", Control<TextBox>(f, "txtLaboratorio").Text);

                    // A manual 50 leaves 50 for the two automatic rows, so each shows 25.
                    Ponderar(f, 0, 50);
                    Assert.Equal("50/False 25/True 25/True", Ponderaciones(f));
                    Assert.Equal(new[] { "PONDERACIÓN GUARDADA" }, Guardar(f));
                });
                // The chosen type is saved in its own table, separate from the per-partial
                // weights.
                Assert.Equal(1301, Valor("SELECT clave_evaluacion_ordinario FROM MateriasDetalleEvaluacionOrdinario WHERE clave_materia = 1300"));
                Assert.Equal("1:50:0 2:25:1 3:25:1", Guardadas(1300));

                // Reopening the dialog must reload both the type and all three weights exactly as
                // saved.
                EnFormulario<FrmPonderacion>(frm, "btnPonderacion", f =>
                {
                    Assert.Equal("1301", Control<ComboBox>(f, "cboTipoEvaluacion").SelectedValue);
                    Assert.Equal("37.5", Control<TextBox>(f, "txtOrdinario").Text);
                    Assert.Equal("50/False 25/True 25/True", Ponderaciones(f));
                });
            }
        }

        [Fact]
        public void CambiarUnaPonderacionLaActualiza()
        {
            Datos(1301);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1301");
                EnFormulario<FrmPonderacion>(frm, "btnPonderacion", f =>
                {
                    Control<ComboBox>(f, "cboTipoEvaluacion").SelectedValue = "1300";
                    // With row 2 fixed at 40, the automatic rows get 30 each. That first save is
                    // later overwritten.
                    Ponderar(f, 2, 40);
                    Assert.Equal(new[] { "PONDERACIÓN GUARDADA" }, Guardar(f));

                    Control<ComboBox>(f, "cboTipoEvaluacion").SelectedValue = "1301";
                    // Row 2 stays manual and now holds 20, so each automatic row becomes (100 -
                    // 20) / 2 = 40.
                    Ponderar(f, 2, 20);
                    Assert.Equal("40/True 40/True 20/False", Ponderaciones(f));
                    Assert.Equal(new[] { "PONDERACIÓN GUARDADA" }, Guardar(f));
                });
                Assert.Equal("1:40:1 2:40:1 3:20:0", Guardadas(1301));
                Assert.Equal(1301, Valor("SELECT clave_evaluacion_ordinario FROM MateriasDetalleEvaluacionOrdinario WHERE clave_materia = 1301"));
                // Changing the type updates the existing row instead of adding one, so exactly one
                // detail row remains.
                Assert.Equal(1L, Valor("SELECT COUNT(*) FROM MateriasDetalleEvaluacionOrdinario WHERE clave_materia = 1301"));
            }
        }

        [Fact]
        public void SinTipoOConSumaDistintaDe100NoGuarda()
        {
            Datos(1302);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1302");
                EnFormulario<FrmPonderacion>(frm, "btnPonderacion", f =>
                {
                    // The first save has no evaluation type chosen and is refused as incomplete.
                    Assert.Equal(new[] { "FORMULARIO INCOMPLETO" }, Guardar(f));

                    Control<ComboBox>(f, "cboTipoEvaluacion").SelectedValue = "1300";
                    Ponderar(f, 0, 50);
                    Ponderar(f, 1, 30);
                    Ponderar(f, 2, 10);
                    // The manual weights add up to 50 + 30 + 10 = 90, not 100, so this save is
                    // refused too.
                    Assert.Equal(new[] { "PONDERACIÓN INCORRECTA" }, Guardar(f));
                });
                Assert.Equal(0L, Valor("SELECT COUNT(*) FROM MateriasDetalleEvaluacionOrdinario WHERE clave_materia = 1302"));
                // Neither refused save wrote a type row or any weight row.
                Assert.Null(Guardadas(1302));
            }
        }
    }
}
