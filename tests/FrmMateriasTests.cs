/*
 * Tests the main subjects window FrmMaterias: search by key and by name, switching plan rows,
 * adding, validating, editing and cancelling a subject, assigning and editing its plan, clearing
 * the form, and opening with an empty catalog. Each test uses its own subject keys, seeded through
 * Materia and Plan. It opens the window with AbrirMaterias, sets control values and clicks
 * buttons, then compares the collected messages, control states and values read back with Valor.
 * The subject block (btnModificar, btnGuardar, btnCancelar) and the plan block (btnModificarMP,
 * btnGuardarMP, btnCancelarMP) are driven separately, and each is reached only after a search or
 * btnAgregar.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static Materias_Escolar.Modulos.TIPOSMATERIAS;
using static Materias_Escolar.Tests.Apoyo;

namespace Materias_Escolar.Tests
{
    public class FrmMateriasTests
    {
        /// <summary>
        /// Fills every subject field with values the save accepts. Combo values are catalog keys as
        /// strings, and the 3 theory plus 2 practice hours add up to the 5 weekly hours. The
        /// habitat key is built from the subject key, so "201" gives "C201" and keys stay distinct
        /// between tests.
        /// </summary>
        private static void LlenarMateria(FrmMaterias frm, string clave, string nombre)
        {
            Control<TextBox>(frm, "txtClaveMateria").Text = clave;
            Control<TextBox>(frm, "txtNombreMateria").Text = nombre;
            Control<TextBox>(frm, "txtDuracionExamen").Text = "2";
            Control<TextBox>(frm, "txtHorasSemana").Text = "5";
            Control<TextBox>(frm, "txtHorasTeoria").Text = "3";
            Control<TextBox>(frm, "txtHorasPractica").Text = "2";
            Control<TextBox>(frm, "txtClaveHabitat").Text = "C" + clave;
            Control<TextBox>(frm, "txtClaveEntidad").Text = "E2";
            Control<ComboBox>(frm, "cboMateriaComun").SelectedValue = "1";
            Control<ComboBox>(frm, "cboArea").SelectedValue = "2";
            Control<ComboBox>(frm, "cboDepto").SelectedValue = "20";
            Control<ComboBox>(frm, "cboTipoAula").SelectedValue = "2";
            Control<ComboBox>(frm, "cboClasificacion").SelectedValue = "B2";
        }

        [Fact]
        public void BuscaMateriaPorClaveYPorNombre()
        {
            Materia(101, "Álgebra lineal");
            Plan(101, "ISC", 2020, OBLIGATORIA);
            using (var frm = AbrirMaterias())
            {
                // A search by key that finds the subject raises no message and loads the subject
                // fields and its single plan row.
                Assert.Empty(Buscar(frm, "101"));
                Assert.Equal("Álgebra lineal", Control<TextBox>(frm, "txtNombreMateria").Text);
                Assert.Equal("10", Control<ComboBox>(frm, "cboDepto").SelectedValue);
                Assert.Single(Control<DataGridView>(frm, "dgvMateriasPlan").Rows);

                // The form is cleared first, so the name search below has to fill the key field
                // itself.
                Control<Button>(frm, "btnLimpiarFormulario").PerformClick();
                // The name is typed in upper case, yet the subject is still found, and its key
                // "101" comes back in txtClaveMateria.
                Assert.Empty(Buscar(frm, "ÁLGEBRA LINEAL"));
                Assert.Equal("101", Control<TextBox>(frm, "txtClaveMateria").Text);

                // An unknown name produces exactly one message.
                Assert.Equal(new[] { "MATERIA NO ENCONTRADA" }, Buscar(frm, "Materia que no existe"));
            }
        }

        [Fact]
        public void SeleccionarOtroPlanMuestraSusDatos()
        {
            Materia(102, "Programación");
            // Two plan rows with different type and level: 2010 at level 1 and 2020 at level 5.
            Plan(102, "ISC", 2010, OBLIGATORIA, nivel: 1);
            Plan(102, "ISC", 2020, OPTATIVA, nivel: 5);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "102");
                // After the search, the fields show the first plan row, which has level 1.
                Assert.Equal("1", Control<TextBox>(frm, "txtNivel").Text);

                // Clicking row 1 loads the 2020 row: level 5, plan "2020" and type value "2", the
                // value the test expects for OPTATIVA.
                ClicFila(Control<DataGridView>(frm, "dgvMateriasPlan"), 1);
                Assert.Equal("5", Control<TextBox>(frm, "txtNivel").Text);
                Assert.Equal("2020", Control<ComboBox>(frm, "cboPlanEstudios").SelectedValue);
                Assert.Equal("2", Control<ComboBox>(frm, "cboTipoMateria").SelectedValue);
            }
        }

        [Fact]
        public void AgregarMateria()
        {
            Catalogos();
            using (var frm = AbrirMaterias())
            {
                Control<Button>(frm, "btnAgregar").PerformClick();
                // The department combo box is disabled right after btnAgregar. Its value is still
                // set by code in LlenarMateria and saved as 20.
                Assert.False(Control<ComboBox>(frm, "cboDepto").Enabled);
                LlenarMateria(frm, "201", "Cálculo");

                var mensajes = Mensajes(() => Control<Button>(frm, "btnGuardar").PerformClick());
                // Order matters here: the save message comes first, then the warning that the new
                // subject has no plan.
                Assert.Equal(new[] { "MATERIA GUARDADA", "MATERIA SIN PLAN ASIGNADO" }, mensajes);
                // The certificate-name column stores the name in lower case ("cálculo"), while the
                // text box keeps "Cálculo".
                Assert.Equal("cálculo", Valor("SELECT Nombre_Materia_Constancias FROM Materias WHERE Clave_materia = 201"));
                // The department comes back boxed as an int, so it is compared with 20 and not
                // with a long or a short.
                Assert.Equal(20, Valor("SELECT clave_departamento FROM Materias WHERE Clave_materia = 201"));
                Assert.Equal("Cálculo", Control<TextBox>(frm, "txtNombreMateria").Text);
                Assert.Equal(new[] { "MATERIA SIN PLAN ASIGNADO" }, Buscar(frm, "Cálculo"));
            }
        }

        [Fact]
        public void AgregarMateriaConCampoVacioNoGuarda()
        {
            Catalogos();
            using (var frm = AbrirMaterias())
            {
                Control<Button>(frm, "btnAgregar").PerformClick();
                LlenarMateria(frm, "202", "Geometría");
                // A blank theory-hours box and the "-1" classification value both count as
                // missing.
                Control<TextBox>(frm, "txtHorasTeoria").Text = "";
                Control<ComboBox>(frm, "cboClasificacion").SelectedValue = "-1";

                Assert.Equal(new[] { "FORMULARIO INCOMPLETO" }, Mensajes(() => Control<Button>(frm, "btnGuardar").PerformClick()));
                // Only the two missing fields turn LightCoral. An untouched valid field keeps
                // SystemColors.Window.
                Assert.Equal(Color.LightCoral, Control<TextBox>(frm, "txtHorasTeoria").BackColor);
                Assert.Equal(Color.LightCoral, Control<ComboBox>(frm, "cboClasificacion").BackColor);
                Assert.Equal(SystemColors.Window, Control<TextBox>(frm, "txtHorasSemana").BackColor);
                // Nothing is inserted when validation fails. COUNT(*) gives a long, hence 0L.
                Assert.Equal(0L, Valor("SELECT COUNT(*) FROM Materias WHERE Clave_materia = 202"));
            }
        }

        [Fact]
        public void ModificarMateria()
        {
            Materia(301, "Física");
            Plan(301, "ISC", 2020, OBLIGATORIA);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "301");
                Control<Button>(frm, "btnModificar").PerformClick();
                // Editing locks the key field, so only the other columns can change for subject
                // 301.
                Assert.False(Control<TextBox>(frm, "txtClaveMateria").Enabled);
                Control<TextBox>(frm, "txtNombreMateria").Text = "Física II";
                Control<TextBox>(frm, "txtHorasSemana").Text = "6";
                Control<ComboBox>(frm, "cboMateriaComun").SelectedValue = "1";

                Assert.Equal(new[] { "MATERIA ACTUALIZADA" }, Mensajes(() => Control<Button>(frm, "btnGuardar").PerformClick()));
                Assert.Equal("Física II", Valor("SELECT nombre FROM Materias WHERE Clave_materia = 301"));
                Assert.Equal(6, Valor("SELECT horas_por_semana FROM Materias WHERE Clave_materia = 301"));
                // The "1" value of cboMateriaComun is stored as true in materia_comun.
                Assert.Equal(true, Valor("SELECT materia_comun FROM Materias WHERE Clave_materia = 301"));
                Assert.Equal("6", Control<TextBox>(frm, "txtHorasSemana").Text);
                // After the save, the fields are locked again.
                Assert.False(Control<TextBox>(frm, "txtNombreMateria").Enabled);
            }
        }

        [Fact]
        public void AsignarPlanAMateria()
        {
            Materia(401, "Redes");
            using (var frm = AbrirMaterias())
            {
                // A subject with no plan row raises this warning on search, and the plan block is
                // filled from scratch.
                Assert.Equal(new[] { "MATERIA SIN PLAN ASIGNADO" }, Buscar(frm, "401", si: true));
                var planes = Control<ComboBox>(frm, "cboPlanEstudios");
                // Choosing career ISC fills the plan combo box; three entries are expected for
                // ISC.
                Control<ComboBox>(frm, "cboCarrera").SelectedValue = "ISC";
                Assert.Equal(3, planes.Items.Count);
                planes.SelectedValue = "2020";
                Control<ComboBox>(frm, "cboTipologia").SelectedValue = "2";
                Control<TextBox>(frm, "txtNivel").Text = "3";
                Control<TextBox>(frm, "txtCreditos").Text = "8";
                Control<ComboBox>(frm, "cboTipoMateria").SelectedValue = "1";
                Control<ComboBox>(frm, "cboAceptaLiterales").SelectedValue = "0";
                Control<ComboBox>(frm, "cboAplicaRegus").SelectedValue = "1";
                Control<ComboBox>(frm, "cboAplicaPasantia").SelectedValue = "0";
                Control<ComboBox>(frm, "cboSeleccionarLibre").SelectedValue = "0";
                Control<ComboBox>(frm, "cboAreaEspecializacion").SelectedValue = "1";
                Control<ComboBox>(frm, "cboModular").SelectedValue = "0";
                Control<TextBox>(frm, "txtPosicionMateria").Text = "4";
                Control<TextBox>(frm, "textNumExPLan").Text = "1";
                Control<TextBox>(frm, "textNumPacialPlan").Text = "3";
                // Only annual delivery is checked, so ponderacion_anual must be stored as false.
                Control<CheckBox>(frm, "checkBoxImparticionA").Checked = true;

                Assert.Equal(new[] { "MATERIA GUARDADA" }, Mensajes(() => Control<Button>(frm, "btnGuardarMP").PerformClick()));
                Assert.Equal(true, Valor("SELECT Imparticion_Anual FROM MateriasxPlanEstudio WHERE Clave_materia = 401 AND Clave_plan_estudios = 2020"));
                Assert.Equal(false, Valor("SELECT ponderacion_anual FROM MateriasxPlanEstudio WHERE Clave_materia = 401 AND Clave_plan_estudios = 2020"));
                // After the save, the grid shows the new plan row and the form keeps the values
                // just entered.
                Assert.Single(Control<DataGridView>(frm, "dgvMateriasPlan").Rows);
                Assert.Equal("1", Control<ComboBox>(frm, "cboAreaEspecializacion").SelectedValue);
                Assert.True(Control<CheckBox>(frm, "checkBoxImparticionA").Checked);
                Assert.False(Control<CheckBox>(frm, "checkPonderacionA").Checked);
            }
        }

        [Fact]
        public void ModificarPlan()
        {
            Materia(501, "Bases de datos");
            Plan(501, "ISC", 2020, OBLIGATORIA);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "501");
                Control<Button>(frm, "btnModificarMP").PerformClick();
                // Editing a plan locks the career, part of the row's key, and leaves fields such
                // as credits open.
                Assert.False(Control<ComboBox>(frm, "cboCarrera").Enabled);
                Assert.True(Control<TextBox>(frm, "txtCreditos").Enabled);
                Control<TextBox>(frm, "txtCreditos").Text = "10";
                Control<CheckBox>(frm, "checkPonderacionA").Checked = true;

                Assert.Equal(new[] { "MATERIA ACTUALIZADA" }, Mensajes(() => Control<Button>(frm, "btnGuardarMP").PerformClick()));
                // creditos comes back as a boxed short. Assert.Equal on objects also compares
                // types, so an int 10 would not match.
                Assert.Equal((short)10, Valor("SELECT creditos FROM MateriasxPlanEstudio WHERE Clave_materia = 501"));
                Assert.Equal(true, Valor("SELECT ponderacion_anual FROM MateriasxPlanEstudio WHERE Clave_materia = 501"));
                Assert.Equal("10", Control<TextBox>(frm, "txtCreditos").Text);
                Assert.True(Control<CheckBox>(frm, "checkPonderacionA").Checked);
                // Only the checkbox that was changed flips; annual delivery stays false.
                Assert.False(Control<CheckBox>(frm, "checkBoxImparticionA").Checked);
            }
        }

        [Fact]
        public void CancelarEdicionRestauraLosDatos()
        {
            Materia(601, "Química");
            Plan(601, "ISC", 2020, OBLIGATORIA);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "601");
                Control<Button>(frm, "btnModificar").PerformClick();
                Control<TextBox>(frm, "txtNombreMateria").Text = "Otra";
                Control<Button>(frm, "btnCancelar").PerformClick();
                // Cancel restores the searched value "Química" and locks the field again.
                Assert.Equal("Química", Control<TextBox>(frm, "txtNombreMateria").Text);
                Assert.False(Control<TextBox>(frm, "txtNombreMateria").Enabled);

                Control<Button>(frm, "btnModificarMP").PerformClick();
                Control<TextBox>(frm, "txtNivel").Text = "9";
                Control<Button>(frm, "btnCancelarMP").PerformClick();
                // Plan cancel restores the level "1" that the search loaded and drops the typed
                // "9".
                Assert.Equal("1", Control<TextBox>(frm, "txtNivel").Text);
                // Neither cancel wrote anything: the stored name is unchanged.
                Assert.Equal("Química", Valor("SELECT nombre FROM Materias WHERE Clave_materia = 601"));
            }
        }

        [Fact]
        public void LimpiarFormulario()
        {
            Materia(701, "Biología");
            Plan(701, "ISC", 2020, OBLIGATORIA);
            using (var frm = AbrirMaterias())
            {
                Buscar(frm, "701");
                Control<Button>(frm, "btnLimpiarFormulario").PerformClick();
                Assert.Equal("", Control<TextBox>(frm, "txtNombreMateria").Text);
                Assert.Equal("", Control<TextBox>(frm, "txtNivel").Text);
                // "-1" is the combo value used for "nothing selected", as in the incomplete-form
                // test.
                Assert.Equal("-1", Control<ComboBox>(frm, "cboCarrera").SelectedValue);
                Assert.Empty(Control<DataGridView>(frm, "dgvMateriasPlan").Rows);
                // With no subject loaded, the edit and equivalence buttons are disabled.
                Assert.False(Control<Button>(frm, "btnModificar").Enabled);
                Assert.False(Control<Button>(frm, "btnEquivalencias").Enabled);
            }
        }

        [Fact]
        public void CatalogoVacioNoCierraLaVentana()
        {
            Catalogos();
            // Empties the classification catalog so the window must open with no data for
            // cboClasificacion.
            Ejecutar("DELETE FROM ClasificacionesMaterias");
            try
            {
                using (var frm = AbrirMaterias())
                {
                    Assert.False(frm.IsDisposed);
                    Assert.True(frm.Visible);
                    // The window stays open and visible, and the combo box holds one entry even
                    // though the table is empty.
                    Assert.Single(Control<ComboBox>(frm, "cboClasificacion").Items);
                }
            }
            finally
            {
                // The catalogs are seeded again even if an assertion fails, so the next tests find
                // classifications.
                Catalogos();
            }
        }
    }
}
