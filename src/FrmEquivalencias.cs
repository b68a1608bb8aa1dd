/*
 * Lets the user view, add, remove and toggle equivalences between one subject, fixed at
 * construction with its career and plan, and subjects from earlier plans of the same career. On
 * load the grid is filled from the database and the earlier-plan combo is populated; picking a
 * plan refills the subject combo from that plan. Every edit goes straight to the database through
 * ConsultasSQL, and adds and deletes reload the grid afterwards. The chosen row is kept in
 * indiceEquivalencia, which mouse clicks and reloads update and deletion reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Materias_Escolar
{
    public class FrmEquivalencias : Form
    {
        // Materia, carrera y plan seleccionados en FrmMaterias
        private Objetos.MateriaPaneles materia;

        // Indice de la equivalencia seleccionada en la tabla (-1 sin selección)
        private int indiceEquivalencia;

        // Controles del formulario
        private TableLayoutPanel tlpPrincipal;
        private TableLayoutPanel tlpDatosMateria;
        private Label lblTituloMateria;
        private Label lblMateria;
        private Label lblTituloCarrera;
        private Label lblCarrera;
        private Label lblTituloPlan;
        private Label lblPlan;
        private Label lblEquivalencias;
        private DataGridView dgvEquivalencias;
        private TableLayoutPanel tlpAgregar;
        private Label lblPlanAnterior;
        private Label lblMateriaEquivalente;
        private ComboBox cboPlanAnterior;
        private ComboBox cboMateriaEquivalente;
        private CheckBox chkIncluyente;
        private TableLayoutPanel tlpBotones;
        private Button btnAgregar;
        private Button btnEliminar;
        private IContainer components = null;

        public FrmEquivalencias(Objetos.MateriaPaneles materia)
        {
            // Stored before InitializeComponent, since the Load handler and every later query read
            // the subject, career and plan keys from it.
            this.materia = materia;
            InitializeComponent();
            Modulos.ManejoInterfaz.MedidasPantalla(this, 0.6, 0.7);
        }

        private void FrmEquivalencias_Load(object sender, EventArgs e)
        {
            // Any exception while filling the labels or loading data ends in the same error
            // handler as a failed query.
            try
            {
                lblMateria.Text = materia.Clave + " - " + materia.Nombre;
                lblCarrera.Text = materia.Carrera.Clave + " - " + materia.Carrera.Nombre;
                lblPlan.Text = materia.Plan.ToString();

                InicializaDatagridEquivalencias();
                // The || short-circuits: if the equivalence query returns false, the earlier plans
                // are never queried and the error handler runs once.
                if (!CargarEquivalencias() || !CargarPlanesAnteriores()) Modulos.ManejoInterfaz.ManejoError(this);
            }
            catch (Exception)
            {
                Modulos.ManejoInterfaz.ManejoError(this);
            }
        }

        private void InicializaDatagridEquivalencias()
        {
            // Without this the binding would add a column for every field of the query result next
            // to the three defined here.
            dgvEquivalencias.AutoGenerateColumns = false;
            dgvEquivalencias.Columns.Clear();
            // The first argument of each column is the name the handlers look up: "incluyente" in
            // CellValueChanged and "clave_materia_revalidada" in the update and delete paths.
            dgvEquivalencias.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("clave_materia_revalidada", "Clave materia"));
            dgvEquivalencias.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("NombreMateria", "Materia equivalente"));
            dgvEquivalencias.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaCheckBox("incluyente", "Incluyente", new Objetos.ConfigColumna { Centrado = true }));
        }

        // Muestra las equivalencias registradas; la primera queda seleccionada si hay alguna
        private bool CargarEquivalencias()
        {
            BindingSource BSEquivalencias = new BindingSource();
            bool correcto = Modulos.ConsultasSQL.BuscaMateriasEquivalentes(ref BSEquivalencias, materia.Clave, materia.Carrera.Clave, materia.Plan);
            dgvEquivalencias.DataSource = BSEquivalencias;
            // Reset on every reload, so after an add or delete the index points at the first row,
            // not at the row clicked earlier.
            indiceEquivalencia = (BSEquivalencias == null) ? -1 : 0;
            return correcto;
        }

        private bool CargarPlanesAnteriores()
        {
            BindingSource BSPlanes = new BindingSource();
            bool correcto = Modulos.ConsultasSQL.PlanesAnteriores(ref BSPlanes, materia.Carrera.Clave, materia.Plan);
            // Value and display member are both the plan key, so SelectedValue is the plan number
            // that the handler below converts to int.
            Modulos.ManejoInterfaz.LlenarCombobox(cboPlanAnterior, "clave_plan_estudios", "clave_plan_estudios", BSPlanes);
            return correcto;
        }

        private void CboPlanAnterior_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The lambda receives the plan picked in cboPlanAnterior and loads that plan's
            // subjects for the same career; clave_materia becomes the SelectedValue that
            // BtnAgregar_Click reads.
            Modulos.ManejoInterfaz.LlenarComboboxSecundario(ref cboMateriaEquivalente, cboPlanAnterior, "clave_materia", "nombre",
                                                            valor => Modulos.ConsultasSQL.BuscaMateriasxPlan(materia.Carrera.Clave, Convert.ToInt32(valor)));
        }

        private void DgvEquivalencias_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and leave the selection unchanged.
            if (e.RowIndex < 0) return;
            indiceEquivalencia = e.RowIndex;
        }

        // La casilla se confirma al hacer clic para que CellValueChanged la guarde; en Mono la casilla
        // cambia sin marcar la celda como modificada, así que CurrentCellDirtyStateChanged no llega
        private void DgvEquivalencias_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only checkbox cells are committed here; text cells keep the normal edit flow.
            if (dgvEquivalencias.CurrentCell is DataGridViewCheckBoxCell)
                dgvEquivalencias.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void DgvEquivalencias_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The event fires for every column, and RowIndex is -1 for header changes, so only
            // data rows of the checkbox column reach the update.
            if (e.RowIndex < 0 || dgvEquivalencias.Columns[e.ColumnIndex].Name != "incluyente") return;

            DataGridViewRow fila = dgvEquivalencias.Rows[e.RowIndex];
            int claveEquivalente = Convert.ToInt32(fila.Cells["clave_materia_revalidada"].Value);
            bool incluyente = Convert.ToBoolean(fila.Cells["incluyente"].Value);

            // Each toggle is written at once, keyed by subject, career, plan and equivalent
            // subject.
            if (!Modulos.ConsultasSQL.ActualizarEstadoEquivalencia(materia.Clave, materia.Carrera.Clave, claveEquivalente, materia.Plan, incluyente))
                Mensajes.MensajeError("Ocurrió un error al actualizar la equivalencia. Por favor, intentelo de nuevo.");
        }

        private void BtnAgregar_Click(object sender, EventArgs e)
        {
            // Both combos need a selection before the database is queried.
            if (!Modulos.ManejoInterfaz.ValidarComboboxes(new List<ComboBox> { cboPlanAnterior, cboMateriaEquivalente }))
            {
                Mensajes.MensajeAviso("Por favor, seleccione el plan de estudios y la materia equivalente para poder continuar.", "FORMULARIO INCOMPLETO");
                return;
            }

            int claveEquivalente = Convert.ToInt32(cboMateriaEquivalente.SelectedValue);
            // The lookup result picks the branch: 0 means the pair is not stored yet and is
            // inserted, 1 means it already exists, any other value is reported as a lookup error.
            switch (Modulos.ConsultasSQL.BuscarEquivalenciaMateria(materia.Clave, claveEquivalente, materia.Carrera.Clave, materia.Plan))
            {
                case 0:
                    // The checkbox state at the moment of clicking becomes the stored incluyente
                    // value; the grid can change it later.
                    if (Modulos.ConsultasSQL.InsertaMatEquivalente(materia.Clave, materia.Carrera.Clave, claveEquivalente, materia.Plan, chkIncluyente.Checked))
                    {
                        Mensajes.MensajeInformacion("La equivalencia fue guardada correctamente", "EQUIVALENCIA GUARDADA");
                        // The reload shows the new row; the combos and checkbox keep their values
                        // for another add.
                        CargarEquivalencias();
                    }
                    else
                    {
                        Mensajes.MensajeError("Ocurrió un error al tratar de guardar la equivalencia. Por favor, intentelo de nuevo.");
                    }
                    break;
                case 1:
                    Mensajes.MensajeAviso("La materia seleccionada ya está registrada como equivalente.", "EQUIVALENCIA REGISTRADA");
                    break;
                default:
                    Mensajes.MensajeError("Ocurrió un error al buscar la equivalencia. Por favor, intentelo de nuevo.");
                    break;
            }
        }

        private void BtnEliminar_Click(object sender, EventArgs e)
        {
            if (indiceEquivalencia < 0)
            {
                Mensajes.MensajeAviso("Por favor, seleccione la equivalencia que desea eliminar.", "SELECCIÓN REQUERIDA");
                return;
            }

            // The key comes from the grid row recorded by the last click or reload, not from the
            // combos.
            int claveEquivalente = Convert.ToInt32(dgvEquivalencias.Rows[indiceEquivalencia].Cells["clave_materia_revalidada"].Value);
            if (Modulos.ConsultasSQL.EliminaMateriaEquivalente(materia.Clave, materia.Carrera.Clave, materia.Plan, claveEquivalente))
            {
                Mensajes.MensajeInformacion("La equivalencia fue eliminada correctamente", "EQUIVALENCIA ELIMINADA");
                CargarEquivalencias();
            }
            else
            {
                Mensajes.MensajeError("Ocurrió un error al tratar de eliminar la equivalencia. Por favor, intentelo de nuevo.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose; the child controls are disposed
            // by the base Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Diseño del formulario
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloAlterno = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloEncabezados = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCeldas = new DataGridViewCellStyle();
            tlpPrincipal = new TableLayoutPanel();
            tlpDatosMateria = new TableLayoutPanel();
            lblTituloMateria = new Label();
            lblMateria = new Label();
            lblTituloCarrera = new Label();
            lblCarrera = new Label();
            lblTituloPlan = new Label();
            lblPlan = new Label();
            lblEquivalencias = new Label();
            dgvEquivalencias = new DataGridView();
            tlpAgregar = new TableLayoutPanel();
            lblPlanAnterior = new Label();
            lblMateriaEquivalente = new Label();
            cboPlanAnterior = new ComboBox();
            cboMateriaEquivalente = new ComboBox();
            chkIncluyente = new CheckBox();
            tlpBotones = new TableLayoutPanel();
            btnAgregar = new Button();
            btnEliminar = new Button();
            tlpPrincipal.SuspendLayout();
            tlpDatosMateria.SuspendLayout();
            ((ISupportInitialize)dgvEquivalencias).BeginInit();
            tlpAgregar.SuspendLayout();
            tlpBotones.SuspendLayout();
            SuspendLayout();
            // 
            // tlpPrincipal
            // 
            tlpPrincipal.BackColor = Color.WhiteSmoke;
            tlpPrincipal.ColumnCount = 1;
            tlpPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPrincipal.Controls.Add(tlpDatosMateria, 0, 0);
            tlpPrincipal.Controls.Add(lblEquivalencias, 0, 1);
            tlpPrincipal.Controls.Add(dgvEquivalencias, 0, 2);
            tlpPrincipal.Controls.Add(tlpAgregar, 0, 3);
            tlpPrincipal.Controls.Add(tlpBotones, 0, 4);
            tlpPrincipal.Dock = DockStyle.Fill;
            tlpPrincipal.Location = new Point(0, 0);
            tlpPrincipal.Name = "tlpPrincipal";
            tlpPrincipal.Padding = new Padding(10);
            tlpPrincipal.RowCount = 5;
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            tlpPrincipal.Size = new Size(800, 560);
            tlpPrincipal.TabIndex = 0;
            // 
            // tlpDatosMateria
            // 
            tlpDatosMateria.AutoSize = true;
            tlpDatosMateria.ColumnCount = 2;
            tlpDatosMateria.ColumnStyles.Add(new ColumnStyle());
            tlpDatosMateria.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpDatosMateria.Controls.Add(lblTituloMateria, 0, 0);
            tlpDatosMateria.Controls.Add(lblMateria, 1, 0);
            tlpDatosMateria.Controls.Add(lblTituloCarrera, 0, 1);
            tlpDatosMateria.Controls.Add(lblCarrera, 1, 1);
            tlpDatosMateria.Controls.Add(lblTituloPlan, 0, 2);
            tlpDatosMateria.Controls.Add(lblPlan, 1, 2);
            tlpDatosMateria.Dock = DockStyle.Fill;
            tlpDatosMateria.Name = "tlpDatosMateria";
            tlpDatosMateria.RowCount = 3;
            tlpDatosMateria.RowStyles.Add(new RowStyle());
            tlpDatosMateria.RowStyles.Add(new RowStyle());
            tlpDatosMateria.RowStyles.Add(new RowStyle());
            tlpDatosMateria.TabIndex = 0;
            // 
            // lblTituloMateria
            // 
            lblTituloMateria.AutoSize = true;
            lblTituloMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloMateria.Margin = new Padding(3, 3, 10, 3);
            lblTituloMateria.Name = "lblTituloMateria";
            lblTituloMateria.Text = "Materia:";
            // 
            // lblMateria
            // 
            lblMateria.AutoSize = true;
            lblMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMateria.Margin = new Padding(3);
            lblMateria.Name = "lblMateria";
            // 
            // lblTituloCarrera
            // 
            lblTituloCarrera.AutoSize = true;
            lblTituloCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloCarrera.Margin = new Padding(3, 3, 10, 3);
            lblTituloCarrera.Name = "lblTituloCarrera";
            lblTituloCarrera.Text = "Carrera:";
            // 
            // lblCarrera
            // 
            lblCarrera.AutoSize = true;
            lblCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCarrera.Margin = new Padding(3);
            lblCarrera.Name = "lblCarrera";
            // 
            // lblTituloPlan
            // 
            lblTituloPlan.AutoSize = true;
            lblTituloPlan.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloPlan.Margin = new Padding(3, 3, 10, 3);
            lblTituloPlan.Name = "lblTituloPlan";
            lblTituloPlan.Text = "Plan de estudios:";
            // 
            // lblPlan
            // 
            lblPlan.AutoSize = true;
            lblPlan.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlan.Margin = new Padding(3);
            lblPlan.Name = "lblPlan";
            // 
            // lblEquivalencias
            // 
            lblEquivalencias.AutoSize = true;
            lblEquivalencias.Dock = DockStyle.Fill;
            lblEquivalencias.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEquivalencias.Margin = new Padding(3, 10, 3, 3);
            lblEquivalencias.Name = "lblEquivalencias";
            lblEquivalencias.Text = "Materias equivalentes";
            // 
            // dgvEquivalencias
            // 
            dgvEquivalencias.AllowUserToAddRows = false;
            dgvEquivalencias.AllowUserToDeleteRows = false;
            dgvEquivalencias.AllowUserToResizeRows = false;
            estiloAlterno.ForeColor = SystemColors.HotTrack;
            estiloAlterno.SelectionBackColor = SystemColors.GradientInactiveCaption;
            estiloAlterno.SelectionForeColor = SystemColors.HotTrack;
            dgvEquivalencias.AlternatingRowsDefaultCellStyle = estiloAlterno;
            dgvEquivalencias.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvEquivalencias.BackgroundColor = SystemColors.InactiveBorder;
            estiloEncabezados.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezados.BackColor = SystemColors.Control;
            estiloEncabezados.Font = new Font("Microsoft Sans Serif", 10F);
            estiloEncabezados.ForeColor = SystemColors.WindowText;
            estiloEncabezados.WrapMode = DataGridViewTriState.True;
            dgvEquivalencias.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            dgvEquivalencias.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldas.BackColor = SystemColors.Window;
            estiloCeldas.Font = new Font("Microsoft Sans Serif", 10F);
            estiloCeldas.ForeColor = SystemColors.ControlText;
            estiloCeldas.SelectionBackColor = SystemColors.Highlight;
            estiloCeldas.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldas.WrapMode = DataGridViewTriState.False;
            dgvEquivalencias.DefaultCellStyle = estiloCeldas;
            dgvEquivalencias.Dock = DockStyle.Fill;
            dgvEquivalencias.MultiSelect = false;
            dgvEquivalencias.Name = "dgvEquivalencias";
            dgvEquivalencias.RowHeadersVisible = false;
            dgvEquivalencias.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvEquivalencias.StandardTab = true;
            dgvEquivalencias.TabIndex = 1;
            dgvEquivalencias.CellMouseClick += new DataGridViewCellMouseEventHandler(DgvEquivalencias_CellMouseClick);
            dgvEquivalencias.CellContentClick += new DataGridViewCellEventHandler(DgvEquivalencias_CellContentClick);
            dgvEquivalencias.CellValueChanged += new DataGridViewCellEventHandler(DgvEquivalencias_CellValueChanged);
            // 
            // tlpAgregar
            // 
            tlpAgregar.AutoSize = true;
            tlpAgregar.ColumnCount = 3;
            tlpAgregar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpAgregar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            tlpAgregar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tlpAgregar.Controls.Add(lblPlanAnterior, 0, 0);
            tlpAgregar.Controls.Add(lblMateriaEquivalente, 1, 0);
            tlpAgregar.Controls.Add(cboPlanAnterior, 0, 1);
            tlpAgregar.Controls.Add(cboMateriaEquivalente, 1, 1);
            tlpAgregar.Controls.Add(chkIncluyente, 2, 1);
            tlpAgregar.Dock = DockStyle.Fill;
            tlpAgregar.Margin = new Padding(3, 10, 3, 3);
            tlpAgregar.Name = "tlpAgregar";
            tlpAgregar.RowCount = 2;
            tlpAgregar.RowStyles.Add(new RowStyle());
            tlpAgregar.RowStyles.Add(new RowStyle());
            tlpAgregar.TabIndex = 2;
            // 
            // lblPlanAnterior
            // 
            lblPlanAnterior.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblPlanAnterior.AutoSize = true;
            lblPlanAnterior.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlanAnterior.Margin = new Padding(10, 0, 10, 0);
            lblPlanAnterior.Name = "lblPlanAnterior";
            lblPlanAnterior.Text = "Plan de estudios anterior";
            lblPlanAnterior.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMateriaEquivalente
            // 
            lblMateriaEquivalente.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMateriaEquivalente.AutoSize = true;
            lblMateriaEquivalente.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMateriaEquivalente.Margin = new Padding(10, 0, 10, 0);
            lblMateriaEquivalente.Name = "lblMateriaEquivalente";
            lblMateriaEquivalente.Text = "Materia equivalente";
            lblMateriaEquivalente.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboPlanAnterior
            // 
            cboPlanAnterior.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboPlanAnterior.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPlanAnterior.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboPlanAnterior.FormattingEnabled = true;
            cboPlanAnterior.Margin = new Padding(10, 3, 10, 3);
            cboPlanAnterior.Name = "cboPlanAnterior";
            cboPlanAnterior.TabIndex = 2;
            cboPlanAnterior.SelectedIndexChanged += new EventHandler(CboPlanAnterior_SelectedIndexChanged);
            // 
            // cboMateriaEquivalente
            // 
            cboMateriaEquivalente.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboMateriaEquivalente.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMateriaEquivalente.Enabled = false;
            cboMateriaEquivalente.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboMateriaEquivalente.FormattingEnabled = true;
            cboMateriaEquivalente.Margin = new Padding(10, 3, 10, 3);
            cboMateriaEquivalente.Name = "cboMateriaEquivalente";
            cboMateriaEquivalente.TabIndex = 3;
            // 
            // chkIncluyente
            // 
            chkIncluyente.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            chkIncluyente.AutoSize = true;
            chkIncluyente.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkIncluyente.Margin = new Padding(10, 3, 10, 3);
            chkIncluyente.Name = "chkIncluyente";
            chkIncluyente.TabIndex = 4;
            chkIncluyente.Text = "Incluyente";
            chkIncluyente.UseVisualStyleBackColor = true;
            // 
            // tlpBotones
            // 
            tlpBotones.ColumnCount = 2;
            tlpBotones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpBotones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpBotones.Controls.Add(btnAgregar, 0, 0);
            tlpBotones.Controls.Add(btnEliminar, 1, 0);
            tlpBotones.Dock = DockStyle.Fill;
            tlpBotones.Name = "tlpBotones";
            tlpBotones.RowCount = 1;
            tlpBotones.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBotones.TabIndex = 3;
            // 
            // btnAgregar
            // 
            btnAgregar.BackColor = Color.DarkOrange;
            btnAgregar.Cursor = Cursors.Hand;
            btnAgregar.Dock = DockStyle.Fill;
            btnAgregar.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAgregar.ForeColor = SystemColors.ActiveCaptionText;
            btnAgregar.Image = Properties.Resources._1486485557_add_create_new_more_plus_81188__1_;
            btnAgregar.ImageAlign = ContentAlignment.MiddleRight;
            btnAgregar.Margin = new Padding(10);
            btnAgregar.Name = "btnAgregar";
            btnAgregar.TabIndex = 0;
            btnAgregar.Text = "Agregar equivalencia";
            btnAgregar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAgregar.UseVisualStyleBackColor = false;
            btnAgregar.Click += new EventHandler(BtnAgregar_Click);
            // 
            // btnEliminar
            // 
            btnEliminar.BackColor = Color.DarkOrange;
            btnEliminar.Cursor = Cursors.Hand;
            btnEliminar.Dock = DockStyle.Fill;
            btnEliminar.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnEliminar.ForeColor = SystemColors.ActiveCaptionText;
            btnEliminar.Image = Properties.Resources.file_folders_documents_vector_cancel_remove_delete_wrong_icon_250862__1_;
            btnEliminar.ImageAlign = ContentAlignment.MiddleRight;
            btnEliminar.Margin = new Padding(10);
            btnEliminar.Name = "btnEliminar";
            btnEliminar.TabIndex = 1;
            btnEliminar.Text = "Eliminar equivalencia";
            btnEliminar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnEliminar.UseVisualStyleBackColor = false;
            btnEliminar.Click += new EventHandler(BtnEliminar_Click);
            // 
            // FrmEquivalencias
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(800, 560);
            Controls.Add(tlpPrincipal);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "FrmEquivalencias";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Equivalencias de materia";
            Load += new EventHandler(FrmEquivalencias_Load);
            tlpPrincipal.ResumeLayout(false);
            tlpPrincipal.PerformLayout();
            tlpDatosMateria.ResumeLayout(false);
            tlpDatosMateria.PerformLayout();
            ((ISupportInitialize)dgvEquivalencias).EndInit();
            tlpAgregar.ResumeLayout(false);
            tlpAgregar.PerformLayout();
            tlpBotones.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
