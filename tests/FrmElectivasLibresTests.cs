/*
 * Tests the free-elective options form, where options are picked from the subjects of a current
 * plan and attached to the elective's own non-current plan. Datos seeds the ELI career with plan
 * 2010 inactive and one active plan per test. Each test opens the form through FrmMaterias and
 * drives the plan combo and grids inside the dialog. Afterwards it reads
 * MateriasDetalleElectivaLibre directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Materias_Escolar.Modulos.TIPOSMATERIAS;
using static Materias_Escolar.Tests.Apoyo;

namespace Materias_Escolar.Tests
{
    public class FrmElectivasLibresTests
    {
        // Electiva libre en el plan 2010 (no vigente) de la carrera ELI y dos materias de un plan vigente propio de la prueba
        private static void Datos(int electiva, int opcion1, int opcion2, int planVigente)
        {
            // Each test passes its own active plan, 2020 or 2021, so one plan's subject grid never
            // shows the other test's subjects and the exact list check in the first test holds.
            Catalogos();
            Ejecutar(@"INSERT IGNORE INTO Carreras VALUES ('ELI', 'Electivas libres');
                       INSERT IGNORE INTO PlanesEstudios VALUES ('ELI', 2010, 0), ('ELI', @p0, 1)", planVigente);
            Materia(electiva, "Electiva libre " + electiva);
            Plan(electiva, "ELI", 2010, ELECTIVA_LIBRE);
            Materia(opcion1, "Opción " + opcion1);
            Plan(opcion1, "ELI", planVigente, OBLIGATORIA);
            Materia(opcion2, "Opción " + opcion2);
            Plan(opcion2, "ELI", planVigente, OBLIGATORIA);
        }

        private static List<int> Claves(DataGridView tabla, string columna)
        {
            return tabla.Rows.Cast<DataGridViewRow>().Select(f => Convert.ToInt32(f.Cells[columna].Value)).ToList();
        }

        private static void Elegir(DataGridView materias, int clave)
        {
            // Finds the row by clave because the grid's order is not assumed; a clave that is not
            // in the grid gives IndexOf -1.
            ClicFila(materias, Claves(materias, "clave_materia").IndexOf(clave));
        }

        [Fact]
        public void AgregarDosOpcionesDelPlanVigenteYEliminarUna()
        {
            Datos(1501, 1502, 1503, 2020);
            // This row is under plan 2020, not under the elective's plan 2010, so the form starts
            // with an empty option list and the row is left untouched.
            Ejecutar("INSERT INTO MateriasDetalleElectivaLibre VALUES (1501, 1502, 'ELI', 2020)");
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1501");
                EnFormulario<FrmElectivasLibres>(frm, "btnOpcionesElectiva", f =>
                {
                    Assert.Equal("1501 - Electiva libre 1501", Control<Label>(f, "lblMateria").Text);
                    Assert.Equal("ELI - Electivas libres", Control<Label>(f, "lblCarrera").Text);
                    // The header shows the elective's own plan, 2010, which the current-plans
                    // combo leaves out.
                    Assert.Equal("2010", Control<Label>(f, "lblPlan").Text);

                    var planes = Control<ComboBox>(f, "cboPlanesVigentes");
                    var vigentes = planes.Items.Cast<Objetos.Opcion>().Select(o => o.Valor).ToList();
                    Assert.Contains("2020", vigentes);
                    Assert.DoesNotContain("2010", vigentes);
                    // Choosing 2020 fills the subject grid with that plan's subjects, 1502 and
                    // 1503, which are sorted here before comparing.
                    planes.SelectedValue = "2020";
                    var materias = Control<DataGridView>(f, "dgvMateriasPlan");
                    var opciones = Control<DataGridView>(f, "dgvOpciones");
                    Assert.Equal(new[] { 1502, 1503 }, Claves(materias, "clave_materia").OrderBy(c => c));
                    Assert.Empty(opciones.Rows);

                    var agregar = Control<Button>(f, "btnAgregar");
                    Elegir(materias, 1502);
                    // An empty title list means the add gave no message at all.
                    Assert.Empty(Mensajes(agregar.PerformClick));
                    Elegir(materias, 1503);
                    Assert.Empty(Mensajes(agregar.PerformClick));
                    Assert.Equal(new[] { 1502, 1503 }, Claves(opciones, "clave_materia_opcion"));
                    Assert.Equal("Opción 1503", opciones.Rows[1].Cells["nombre"].Value);

                    var eliminar = Control<Button>(f, "btnEliminar");
                    ClicFila(opciones, 0);
                    // Answering No to the question keeps both rows; only Yes removes row 0, option
                    // 1502.
                    Assert.Equal(new[] { "ELIMINAR OPCIÓN" }, Mensajes(eliminar.PerformClick));
                    Assert.Equal(2, opciones.Rows.Count);
                    Assert.Equal(new[] { "ELIMINAR OPCIÓN" }, Mensajes(eliminar.PerformClick, si: true));
                    Assert.Equal(new[] { 1503 }, Claves(opciones, "clave_materia_opcion"));
                });
                // The remaining option is stored under plan 2010, while the row seeded under 2020
                // still exists.
                Assert.Equal(1503, Valor(@"SELECT clave_materia_opcion FROM MateriasDetalleElectivaLibre
                                           WHERE clave_materia_electivalibre = 1501 AND clave_carrera = 'ELI' AND clave_plan_estudios = 2010"));
                Assert.Equal(1502, Valor(@"SELECT clave_materia_opcion FROM MateriasDetalleElectivaLibre
                                           WHERE clave_materia_electivalibre = 1501 AND clave_carrera = 'ELI' AND clave_plan_estudios = 2020"));
            }
        }

        [Fact]
        public void UnaOpcionRegistradaSeListaYNoSeAgregaDosVeces()
        {
            Datos(1511, 1512, 1513, 2021);
            // 1512 is registered under plan 2010 and 1513 under 2021; only the 2010 row appears in
            // the option grid.
            Ejecutar("INSERT INTO MateriasDetalleElectivaLibre VALUES (1511, 1512, 'ELI', 2010), (1511, 1513, 'ELI', 2021)");
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "1511");
                EnFormulario<FrmElectivasLibres>(frm, "btnOpcionesElectiva", f =>
                {
                    var opciones = Control<DataGridView>(f, "dgvOpciones");
                    Assert.Equal(new[] { 1512 }, Claves(opciones, "clave_materia_opcion"));

                    var planes = Control<ComboBox>(f, "cboPlanesVigentes");
                    var agregar = Control<Button>(f, "btnAgregar");
                    // With no plan chosen, the add is refused and the plan combo turns LightCoral.
                    Assert.Equal(new[] { "FORMULARIO INCOMPLETO" }, Mensajes(agregar.PerformClick));
                    Assert.Equal(Color.LightCoral, planes.BackColor);

                    planes.SelectedValue = "2021";
                    Elegir(Control<DataGridView>(f, "dgvMateriasPlan"), 1512);
                    // 1512 is refused even when taken from plan 2021, because it is already an
                    // option of the elective in plan 2010; the count below stays at 1.
                    Assert.Equal(new[] { "OPCIÓN REGISTRADA" }, Mensajes(agregar.PerformClick));
                    Assert.Single(opciones.Rows);
                });
                Assert.Equal(1L, Valor("SELECT COUNT(*) FROM MateriasDetalleElectivaLibre WHERE clave_materia_electivalibre = 1511 AND clave_materia_opcion = 1512"));
            }
        }
    }
}
