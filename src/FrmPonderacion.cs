/*
 * Lets a user set, for one subject in its career and study plan, the ordinary evaluation type and
 * the weight of each partial exam, then writes both back through Modulos.ConsultasSQL. On load it
 * fills the header labels, builds the in-memory parciales table, binds it to the grid and fills
 * the type combo. CargarPonderacion then rebuilds one row per partial and overlays the stored
 * values. While the user edits, grid events rerun CalcularAutomaticas so the automatic rows always
 * take up what the manual rows leave. Saving checks the combo and the 100% total, inserts or
 * updates each partial according to parcialesGuardados, and reloads so that set matches what is
 * now stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Materias_Escolar
{
    // Tipo de evaluación ordinaria de la materia en su carrera y plan, y ponderación de sus parciales
    public class FrmPonderacion : Form
    {
        /// <summary>
        /// The subject's Clave, Carrera.Clave and Plan key every query and write here, and its
        /// Parciales count sets how many table rows exist.
        /// </summary>
        private readonly Objetos.MateriaPaneles materia;

        // Un renglón por parcial del plan: numero_parcial, ponderacion, automatica
        private readonly DataTable parciales = new DataTable();

        // Parciales con ponderación guardada: se actualizan en lugar de insertarse
        private readonly HashSet<int> parcialesGuardados = new HashSet<int>();

        // Controles del formulario
        private TableLayoutPanel tlpPrincipal;
        private TableLayoutPanel tlpDatos;
        private Label lblMateria;
        private Label lblCarrera;
        private Label lblPlan;
        private TableLayoutPanel tlpTipoEvaluacion;
        private Label lblTipoEvaluacion;
        private ComboBox cboTipoEvaluacion;
        private TableLayoutPanel tlpPorcentajes;
        private Label lblOrdinario;
        private Label lblParciales;
        private Label lblLaboratorio;
        private Label lblTrabajo;
        private Label lblProyecto;
        private TextBox txtOrdinario;
        private TextBox txtParciales;
        private TextBox txtLaboratorio;
        private TextBox txtTrabajo;
        private TextBox txtProyecto;
        private Label lblPonderacionParciales;
        private DataGridView dgvParciales;
        private Button btnGuardar;
        private IContainer components = null;

        public FrmPonderacion(Objetos.MateriaPaneles materia)
        {
            this.materia = materia;
            InitializeComponent();
            // Runs after InitializeComponent so the form and its controls already exist when
            // MedidasPantalla receives them.
            Modulos.ManejoInterfaz.MedidasPantalla(this, 0.6, 0.7);
        }

        private void FrmPonderacion_Load(object sender, EventArgs e)
        {
            try
            {
                lblMateria.Text = "Materia: " + materia.Clave + " - " + materia.Nombre;
                lblCarrera.Text = "Carrera: " + materia.Carrera.Clave + " - " + materia.Carrera.Nombre;
                lblPlan.Text = "Plan de estudios: " + materia.Plan;
                // The order matters: the table needs its columns before CargarPonderacion adds
                // rows, and the combo needs its options before CargarPonderacion sets its
                // SelectedValue. Adding the same column names a second time would throw, so
                // InicializarTablaParciales must run only once.
                InicializarTablaParciales();
                CargarTiposEvaluacion();
                // A false result from the query and any exception in the steps above both end in
                // ManejoError(this).
                if (!CargarPonderacion()) Modulos.ManejoInterfaz.ManejoError(this);
            }
            catch (Exception)
            {
                Modulos.ManejoInterfaz.ManejoError(this);
            }
        }

        private void InicializarTablaParciales()
        {
            // CargarPonderacion, CalcularAutomaticas and GuardarPonderacion read these column
            // names, and the grid column helpers below receive the same names as their first
            // argument.
            parciales.Columns.Add("numero_parcial", typeof(int));
            parciales.Columns.Add("ponderacion", typeof(double));
            parciales.Columns.Add("automatica", typeof(bool));

            // This is turned off before DataSource is set, so the grid shows only the three
            // columns added below and not a generated copy of each table column.
            dgvParciales.AutoGenerateColumns = false;
            dgvParciales.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("numero_parcial", "Parcial"));
            DataGridViewTextBoxColumn ponderacion = Modulos.ManejoInterfaz.CrearColumnaTexto("ponderacion", "Ponderación (%)");
            // La ponderación se escribe en los parciales que no son automáticos
            ponderacion.ReadOnly = false;
            // The format 0.## shows at most two decimals and drops trailing zeros: an automatic
            // share of 100/3 displays as 33.33 while the row keeps the full double.
            ponderacion.DefaultCellStyle.Format = "0.##";
            dgvParciales.Columns.Add(ponderacion);
            dgvParciales.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaCheckBox("automatica", "Automática"));
            dgvParciales.DataSource = parciales;
        }

        private void CargarTiposEvaluacion()
        {
            // The placeholder carries -1, the value that CboTipoEvaluacion_SelectedIndexChanged
            // treats as no selection.
            List<Objetos.Opcion> opciones = new List<Objetos.Opcion> { new Objetos.Opcion("-1", "Seleccionar") };
            BindingSource BSTipos = Modulos.ConsultasSQL.ObtenerTiposEvaluacionOrdinario();
            // A null source leaves only the placeholder, and the combo is still filled.
            if (BSTipos != null)
            {
                foreach (Objetos.TipoEvaluacionOrdinario tipo in Modulos.GeneradorObjetos.GenerarTiposEvaluacion(BSTipos))
                    opciones.Add(new Objetos.Opcion(tipo.Clave.ToString(), tipo.Descripcion));
            }
            Modulos.ManejoInterfaz.LlenarCombobox(cboTipoEvaluacion, opciones);
        }

        // Muestra el tipo de evaluación y las ponderaciones guardadas; los parciales sin ponderación
        // guardada empiezan como automáticos
        private bool CargarPonderacion()
        {
            BindingSource BSPonderacion = new BindingSource();
            // The query receives the source by ref and can replace it. The null check below covers
            // the case where it comes back null, meaning nothing is stored.
            if (!Modulos.ConsultasSQL.ConsultarMateriasPonderaciones(ref BSPonderacion, materia.Clave, materia.Carrera.Clave, materia.Plan))
                return false;

            // The rows are rebuilt from scratch on every call, including the reload after saving,
            // so any value typed but not saved is dropped.
            parciales.Rows.Clear();
            parcialesGuardados.Clear();
            // With materia.Parciales at 3 the table gets rows 1, 2 and 3, each at 0 and automatic.
            // With 0 or less the table stays empty.
            for (int parcial = 1; parcial <= materia.Parciales; parcial++)
                parciales.Rows.Add(parcial, 0d, true);

            if (BSPonderacion != null)
            {
                DataTable DT = (DataTable)BSPonderacion.DataSource;
                // The type is taken from the first row only and is matched as a string against the
                // option values built by CargarTiposEvaluacion.
                cboTipoEvaluacion.SelectedValue = DT.Rows[0]["clave_evaluacion_ordinario"].ToString();
                foreach (DataRow fila in DT.Rows)
                {
                    // -1 is the fallback passed in. Any number outside 1..Parciales, the fallback
                    // included, is skipped, because the row for partial n sits at index n - 1.
                    int parcial = Modulos.GeneradorObjetos.ValidarContenido(fila, "numero_parcial", -1);
                    if (parcial < 1 || parcial > materia.Parciales) continue;
                    parciales.Rows[parcial - 1]["ponderacion"] = fila["ponderacion"];
                    parciales.Rows[parcial - 1]["automatica"] = fila["automatica"];
                    // Only partials that matched a row are marked, so GuardarPonderacion updates
                    // these and inserts the rest.
                    parcialesGuardados.Add(parcial);
                }
            }
            // This recomputes the automatic rows from the current manual total instead of trusting
            // their stored shares.
            CalcularAutomaticas();
            return true;
        }

        // Los parciales automáticos se reparten por igual lo que los demás dejan del 100%
        private void CalcularAutomaticas()
        {
            List<DataRow> automaticas = parciales.Rows.Cast<DataRow>().Where(f => (bool)f["automatica"]).ToList();
            if (automaticas.Count == 0) return;
            double asignado = parciales.Rows.Cast<DataRow>().Where(f => !(bool)f["automatica"]).Sum(f => Ponderacion(f));
            // For example, four partials with two manual rows at 30 and 20 leave 50, so each of
            // the two automatic rows gets 25. Manual weights above 100 make the share negative,
            // and PonderacionCompleta then rejects it.
            double parte = (100 - asignado) / automaticas.Count;
            foreach (DataRow fila in automaticas) fila["ponderacion"] = parte;
        }

        private static double Ponderacion(DataRow fila)
        {
            // 0 is the fallback. Sums, the save and the 100% check all read the weight through
            // this helper, so they treat the cell the same way.
            return Modulos.GeneradorObjetos.ValidarContenido(fila, "ponderacion", 0d);
        }

        private void CboTipoEvaluacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<TextBox> porcentajes = new List<TextBox> { txtOrdinario, txtParciales, txtLaboratorio, txtTrabajo, txtProyecto };
            // The boxes are cleared first, so choosing the placeholder or a failed lookup leaves
            // them empty instead of showing the previous type.
            foreach (TextBox porcentaje in porcentajes) porcentaje.Text = "";

            string clave = cboTipoEvaluacion.SelectedValue?.ToString();
            // The value is null while the combo has no value yet; -1 is the placeholder option.
            if (clave == null || clave == "-1") return;
            BindingSource BSTipo = Modulos.ConsultasSQL.ObtenerTiposEvaluacionOrdinario(Convert.ToInt32(clave));
            if (BSTipo == null) return;

            Objetos.TipoEvaluacionOrdinario tipo = Modulos.GeneradorObjetos.GenerarTipoEvaluacionOrdinario(BSTipo);
            txtOrdinario.Text = tipo.Ordinario.ToString();
            txtParciales.Text = tipo.Parciales.ToString();
            txtLaboratorio.Text = tipo.Laboratorio.ToString();
            txtTrabajo.Text = tipo.Trabajo.ToString();
            txtProyecto.Text = tipo.Proyecto.ToString();
        }

        // La casilla se confirma al marcarla, sin esperar a salir de la celda
        private void DgvParciales_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Without this commit a checkbox change stays pending until the cell loses focus, and
            // CellValueChanged, with the recomputation it starts, would wait as well.
            if (dgvParciales.IsCurrentCellDirty && dgvParciales.CurrentCell is DataGridViewCheckBoxCell)
                dgvParciales.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void DgvParciales_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes with a RowIndex of -1 (the header row) are ignored. Any cell change, whether
            // a weight or a checkbox, redistributes the automatic shares.
            if (e.RowIndex >= 0) CalcularAutomaticas();
        }

        private void DgvParciales_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The table is indexed by the grid row index, so both must keep the same row order. An
            // automatic weight is derived, so editing it is cancelled; unchecking the box makes
            // the weight editable.
            if (dgvParciales.Columns[e.ColumnIndex].Name == "ponderacion" && (bool)parciales.Rows[e.RowIndex]["automatica"])
                e.Cancel = true;
        }

        private void BtnGuardar_Click(object sender, EventArgs e)
        {
            // EndEdit pushes a weight that is still being typed into the table before it is
            // checked and saved.
            dgvParciales.EndEdit();
            if (!Modulos.ManejoInterfaz.ValidarComboboxes(new List<ComboBox> { cboTipoEvaluacion }))
            {
                Mensajes.MensajeAviso("Por favor, seleccione el tipo de evaluación ordinaria de la materia.", "FORMULARIO INCOMPLETO");
                return;
            }
            // This recomputes once more so the check and the save use shares that agree with the
            // final manual values.
            CalcularAutomaticas();
            if (!PonderacionCompleta())
            {
                Mensajes.MensajeAviso("Las ponderaciones de los parciales no pueden ser negativas y deben sumar 100%.", "PONDERACIÓN INCORRECTA");
                return;
            }

            // The reload below runs whether or not the save succeeded.
            if (GuardarPonderacion())
                Mensajes.MensajeInformacion("La ponderación de la materia fue guardada correctamente", "PONDERACIÓN GUARDADA");
            else
                Mensajes.MensajeError("Ocurrió un error al guardar la ponderación de la materia. Por favor, intentelo de nuevo.");

            // Lo guardado decide qué parciales se actualizan en el siguiente guardado
            if (!CargarPonderacion()) Modulos.ManejoInterfaz.ManejoError(this);
        }

        private bool PonderacionCompleta()
        {
            List<double> ponderaciones = parciales.Rows.Cast<DataRow>().Select(Ponderacion).ToList();
            // An empty table passes. Otherwise every weight must be zero or more, and their sum
            // rounded to two decimals must equal 100. Three shares of 100/3 pass, while 50 + 49.99
            // rounds to 99.99 and fails.
            return ponderaciones.Count == 0 || (ponderaciones.All(p => p >= 0) && Math.Round(ponderaciones.Sum(), 2) == 100);
        }

        private bool GuardarPonderacion()
        {
            int claveEvaluacion = Convert.ToInt32(cboTipoEvaluacion.SelectedValue);
            // The type detail is inserted on every save, before any partial. If that insert fails,
            // no partial is written.
            if (!Modulos.ConsultasSQL.InsertarDetalleEvaluacionOrdinario(materia.Clave, materia.Carrera.Clave, materia.Plan, claveEvaluacion))
                return false;

            foreach (DataRow fila in parciales.Rows)
            {
                int parcial = (int)fila["numero_parcial"];
                bool automatica = (bool)fila["automatica"];
                bool correcto = parcialesGuardados.Contains(parcial)
                    ? Modulos.ConsultasSQL.ActualizaPonderacion(materia.Clave, materia.Carrera.Clave, materia.Plan, parcial, Ponderacion(fila), automatica)
                    : Modulos.ConsultasSQL.InsertaPonderacion(materia.Clave, materia.Carrera.Clave, materia.Plan, parcial, Ponderacion(fila), automatica);
                // The loop stops at the first failed write, and rows written before it remain. The
                // reload in BtnGuardar_Click then shows what was stored.
                if (!correcto) return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Diseño del formulario
        private void InitializeComponent()
        {
            tlpPrincipal = new TableLayoutPanel();
            tlpDatos = new TableLayoutPanel();
            lblMateria = new Label();
            lblCarrera = new Label();
            lblPlan = new Label();
            tlpTipoEvaluacion = new TableLayoutPanel();
            lblTipoEvaluacion = new Label();
            cboTipoEvaluacion = new ComboBox();
            tlpPorcentajes = new TableLayoutPanel();
            lblOrdinario = new Label();
            lblParciales = new Label();
            lblLaboratorio = new Label();
            lblTrabajo = new Label();
            lblProyecto = new Label();
            txtOrdinario = new TextBox();
            txtParciales = new TextBox();
            txtLaboratorio = new TextBox();
            txtTrabajo = new TextBox();
            txtProyecto = new TextBox();
            lblPonderacionParciales = new Label();
            dgvParciales = new DataGridView();
            btnGuardar = new Button();
            tlpPrincipal.SuspendLayout();
            tlpDatos.SuspendLayout();
            tlpTipoEvaluacion.SuspendLayout();
            tlpPorcentajes.SuspendLayout();
            ((ISupportInitialize)dgvParciales).BeginInit();
            SuspendLayout();
            // 
            // tlpPrincipal
            // 
            tlpPrincipal.BackColor = Color.WhiteSmoke;
            tlpPrincipal.ColumnCount = 1;
            tlpPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPrincipal.Controls.Add(tlpDatos, 0, 0);
            tlpPrincipal.Controls.Add(tlpTipoEvaluacion, 0, 1);
            tlpPrincipal.Controls.Add(tlpPorcentajes, 0, 2);
            tlpPrincipal.Controls.Add(lblPonderacionParciales, 0, 3);
            tlpPrincipal.Controls.Add(dgvParciales, 0, 4);
            tlpPrincipal.Controls.Add(btnGuardar, 0, 5);
            tlpPrincipal.Dock = DockStyle.Fill;
            tlpPrincipal.Location = new Point(0, 0);
            tlpPrincipal.Name = "tlpPrincipal";
            tlpPrincipal.Padding = new Padding(10);
            tlpPrincipal.RowCount = 6;
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tlpPrincipal.Size = new Size(784, 561);
            tlpPrincipal.TabIndex = 0;
            // 
            // tlpDatos
            // 
            tlpDatos.AutoSize = true;
            tlpDatos.ColumnCount = 3;
            tlpDatos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tlpDatos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tlpDatos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpDatos.Controls.Add(lblMateria, 0, 0);
            tlpDatos.Controls.Add(lblCarrera, 1, 0);
            tlpDatos.Controls.Add(lblPlan, 2, 0);
            tlpDatos.Dock = DockStyle.Fill;
            tlpDatos.Name = "tlpDatos";
            tlpDatos.RowCount = 1;
            tlpDatos.RowStyles.Add(new RowStyle());
            tlpDatos.TabIndex = 0;
            // 
            // lblMateria
            // 
            lblMateria.Anchor = AnchorStyles.Left;
            lblMateria.AutoSize = true;
            lblMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMateria.Margin = new Padding(3, 8, 3, 8);
            lblMateria.Name = "lblMateria";
            lblMateria.TabIndex = 0;
            lblMateria.Text = "Materia:";
            // 
            // lblCarrera
            // 
            lblCarrera.Anchor = AnchorStyles.Left;
            lblCarrera.AutoSize = true;
            lblCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCarrera.Margin = new Padding(3, 8, 3, 8);
            lblCarrera.Name = "lblCarrera";
            lblCarrera.TabIndex = 1;
            lblCarrera.Text = "Carrera:";
            // 
            // lblPlan
            // 
            lblPlan.Anchor = AnchorStyles.Left;
            lblPlan.AutoSize = true;
            lblPlan.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPlan.Margin = new Padding(3, 8, 3, 8);
            lblPlan.Name = "lblPlan";
            lblPlan.TabIndex = 2;
            lblPlan.Text = "Plan de estudios:";
            // 
            // tlpTipoEvaluacion
            // 
            tlpTipoEvaluacion.AutoSize = true;
            tlpTipoEvaluacion.ColumnCount = 2;
            tlpTipoEvaluacion.ColumnStyles.Add(new ColumnStyle());
            tlpTipoEvaluacion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpTipoEvaluacion.Controls.Add(lblTipoEvaluacion, 0, 0);
            tlpTipoEvaluacion.Controls.Add(cboTipoEvaluacion, 1, 0);
            tlpTipoEvaluacion.Dock = DockStyle.Fill;
            tlpTipoEvaluacion.Name = "tlpTipoEvaluacion";
            tlpTipoEvaluacion.RowCount = 1;
            tlpTipoEvaluacion.RowStyles.Add(new RowStyle());
            tlpTipoEvaluacion.TabIndex = 1;
            // 
            // lblTipoEvaluacion
            // 
            lblTipoEvaluacion.Anchor = AnchorStyles.Left;
            lblTipoEvaluacion.AutoSize = true;
            lblTipoEvaluacion.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTipoEvaluacion.Name = "lblTipoEvaluacion";
            lblTipoEvaluacion.TabIndex = 0;
            lblTipoEvaluacion.Text = "Tipo de evaluación ordinaria";
            // 
            // cboTipoEvaluacion
            // 
            cboTipoEvaluacion.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboTipoEvaluacion.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTipoEvaluacion.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboTipoEvaluacion.Margin = new Padding(10, 6, 10, 6);
            cboTipoEvaluacion.Name = "cboTipoEvaluacion";
            cboTipoEvaluacion.TabIndex = 1;
            cboTipoEvaluacion.SelectedIndexChanged += new EventHandler(CboTipoEvaluacion_SelectedIndexChanged);
            // 
            // tlpPorcentajes
            // 
            tlpPorcentajes.AutoSize = true;
            tlpPorcentajes.ColumnCount = 5;
            tlpPorcentajes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpPorcentajes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpPorcentajes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpPorcentajes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpPorcentajes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpPorcentajes.Controls.Add(lblOrdinario, 0, 0);
            tlpPorcentajes.Controls.Add(lblParciales, 1, 0);
            tlpPorcentajes.Controls.Add(lblLaboratorio, 2, 0);
            tlpPorcentajes.Controls.Add(lblTrabajo, 3, 0);
            tlpPorcentajes.Controls.Add(lblProyecto, 4, 0);
            tlpPorcentajes.Controls.Add(txtOrdinario, 0, 1);
            tlpPorcentajes.Controls.Add(txtParciales, 1, 1);
            tlpPorcentajes.Controls.Add(txtLaboratorio, 2, 1);
            tlpPorcentajes.Controls.Add(txtTrabajo, 3, 1);
            tlpPorcentajes.Controls.Add(txtProyecto, 4, 1);
            tlpPorcentajes.Dock = DockStyle.Fill;
            tlpPorcentajes.Name = "tlpPorcentajes";
            tlpPorcentajes.RowCount = 2;
            tlpPorcentajes.RowStyles.Add(new RowStyle());
            tlpPorcentajes.RowStyles.Add(new RowStyle());
            tlpPorcentajes.TabIndex = 2;
            // 
            // Etiquetas y porcentajes del tipo de evaluación
            // 
            AsignarPorcentaje(lblOrdinario, txtOrdinario, "Ordinario", "Ordinario (%)");
            AsignarPorcentaje(lblParciales, txtParciales, "Parciales", "Parciales (%)");
            AsignarPorcentaje(lblLaboratorio, txtLaboratorio, "Laboratorio", "Laboratorio (%)");
            AsignarPorcentaje(lblTrabajo, txtTrabajo, "Trabajo", "Trabajo (%)");
            AsignarPorcentaje(lblProyecto, txtProyecto, "Proyecto", "Proyecto (%)");
            // 
            // lblPonderacionParciales
            // 
            lblPonderacionParciales.Anchor = AnchorStyles.Left;
            lblPonderacionParciales.AutoSize = true;
            lblPonderacionParciales.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPonderacionParciales.Margin = new Padding(3, 12, 3, 6);
            lblPonderacionParciales.Name = "lblPonderacionParciales";
            lblPonderacionParciales.TabIndex = 3;
            lblPonderacionParciales.Text = "Ponderación de los parciales (las automáticas se reparten lo que falta para el 100%)";
            // 
            // dgvParciales
            // 
            dgvParciales.AllowUserToAddRows = false;
            dgvParciales.AllowUserToDeleteRows = false;
            dgvParciales.BackgroundColor = Color.White;
            dgvParciales.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvParciales.Dock = DockStyle.Fill;
            dgvParciales.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dgvParciales.MultiSelect = false;
            dgvParciales.Name = "dgvParciales";
            dgvParciales.RowHeadersVisible = false;
            dgvParciales.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvParciales.TabIndex = 4;
            dgvParciales.CellBeginEdit += new DataGridViewCellCancelEventHandler(DgvParciales_CellBeginEdit);
            dgvParciales.CellValueChanged += new DataGridViewCellEventHandler(DgvParciales_CellValueChanged);
            dgvParciales.CurrentCellDirtyStateChanged += new EventHandler(DgvParciales_CurrentCellDirtyStateChanged);
            // 
            // btnGuardar
            // 
            btnGuardar.Anchor = AnchorStyles.Right;
            btnGuardar.BackColor = Color.DarkOrange;
            btnGuardar.Cursor = Cursors.Hand;
            btnGuardar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnGuardar.Image = Properties.Resources.Save_37110;
            btnGuardar.ImageAlign = ContentAlignment.MiddleLeft;
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Padding = new Padding(10, 0, 0, 0);
            btnGuardar.Size = new Size(160, 48);
            btnGuardar.TabIndex = 5;
            btnGuardar.Text = "Guardar";
            btnGuardar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnGuardar.UseVisualStyleBackColor = false;
            btnGuardar.Click += new EventHandler(BtnGuardar_Click);
            // 
            // FrmPonderacion
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(784, 561);
            Controls.Add(tlpPrincipal);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmPonderacion";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ponderación de la materia";
            Load += new EventHandler(FrmPonderacion_Load);
            tlpDatos.ResumeLayout(false);
            tlpDatos.PerformLayout();
            tlpTipoEvaluacion.ResumeLayout(false);
            tlpTipoEvaluacion.PerformLayout();
            tlpPorcentajes.ResumeLayout(false);
            tlpPorcentajes.PerformLayout();
            ((ISupportInitialize)dgvParciales).EndInit();
            tlpPrincipal.ResumeLayout(false);
            tlpPrincipal.PerformLayout();
            ResumeLayout(false);
        }

        // Etiqueta y caja de solo lectura de uno de los porcentajes del tipo de evaluación
        private static void AsignarPorcentaje(Label etiqueta, TextBox porcentaje, string nombre, string texto)
        {
            etiqueta.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            etiqueta.AutoSize = true;
            etiqueta.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            etiqueta.Name = "lbl" + nombre;
            etiqueta.Text = texto;
            etiqueta.TextAlign = ContentAlignment.MiddleCenter;
            porcentaje.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            porcentaje.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            porcentaje.Margin = new Padding(10, 3, 10, 3);
            porcentaje.Name = "txt" + nombre;
            // The box is read-only and out of the tab order because
            // CboTipoEvaluacion_SelectedIndexChanged fills it from the selected type.
            porcentaje.ReadOnly = true;
            porcentaje.TabStop = false;
            porcentaje.TextAlign = HorizontalAlignment.Center;
        }
    }
}
