/*
 * Edits the list of subjects that may be taken in place of a free elective of one career and plan.
 * The user picks one of the career's current plans in the combo, which loads that plan's subjects
 * into the left grid. A clicked subject there can be added as an option, and a clicked row in the
 * right grid can be removed. indiceMateriaPlan and indiceOpcion hold the row last clicked in each
 * grid and are reset whenever their grid is rebound. Every add or delete writes through
 * ConsultasSQL and then rereads the options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Materias_Escolar
{
    // Opciones (materias de un plan vigente de la carrera) que se pueden cursar como la electiva libre
    public class FrmElectivasLibres : Form
    {
        /// <summary>
        /// Its key, its career key and its own plan scope every option query and write in this
        /// form.
        /// </summary>
        private Objetos.MateriaPaneles materia;

        // Filas seleccionadas en las tablas (-1 sin selección)
        private int indiceMateriaPlan;
        private int indiceOpcion;

        private TableLayoutPanel tlpPrincipal;
        private TableLayoutPanel tlpDatos;
        private Label lblTituloMateria;
        private Label lblMateria;
        private Label lblTituloCarrera;
        private Label lblCarrera;
        private Label lblTituloPlan;
        private Label lblPlan;
        private TableLayoutPanel tlpPlanVigente;
        private Label lblPlanVigente;
        private ComboBox cboPlanesVigentes;
        private TableLayoutPanel tlpTablas;
        private Label lblMateriasPlan;
        private Label lblOpciones;
        private DataGridView dgvMateriasPlan;
        private DataGridView dgvOpciones;
        private Button btnAgregar;
        private Button btnEliminar;
        private IContainer components = null;

        public FrmElectivasLibres(Objetos.MateriaPaneles materia)
        {
            this.materia = materia;
            InitializeComponent();
            Modulos.ManejoInterfaz.MedidasPantalla(this, 0.6, 0.7);
        }

        private void FrmElectivasLibres_Load(object sender, EventArgs e)
        {
            try
            {
                lblMateria.Text = materia.Clave + " - " + materia.Nombre;
                lblCarrera.Text = materia.Carrera.Clave + " - " + materia.Carrera.Nombre;
                lblPlan.Text = materia.Plan.ToString();

                InicializarTablas();

                BindingSource BSPlanes = new BindingSource();
                bool correcto = Modulos.ConsultasSQL.BuscaPlanesVigentes(ref BSPlanes, materia.Carrera.Clave);
                // The plan key serves as both the value and the display text of the combo.
                Modulos.ManejoInterfaz.LlenarCombobox(cboPlanesVigentes, "clave_plan_estudios", "clave_plan_estudios", BSPlanes);

                // A single ManejoError covers a failure of either query; because of the
                // short-circuit, CargarOpciones is not called when the plans query has already
                // failed.
                if (!correcto || !CargarOpciones()) Modulos.ManejoInterfaz.ManejoError(this);
            }
            catch (Exception)
            {
                Modulos.ManejoInterfaz.ManejoError(this);
            }
        }

        private void InicializarTablas()
        {
            // The handlers read cells by the names clave_materia, nombre and clave_materia_opcion,
            // so the columns built here must carry them.
            dgvMateriasPlan.AutoGenerateColumns = false;
            dgvMateriasPlan.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("clave_materia", "Clave"));
            dgvMateriasPlan.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("nombre", "Materia"));

            dgvOpciones.AutoGenerateColumns = false;
            dgvOpciones.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("clave_materia_opcion", "Clave"));
            dgvOpciones.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("nombre", "Materia"));
        }

        // Materias del plan vigente elegido
        private void CboPlanesVigentes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection or the value "-1" unbinds the left grid instead of running a query.
            string plan = cboPlanesVigentes.SelectedValue?.ToString();
            BindingSource BSMaterias = (plan == null || plan == "-1") ? null
                : Modulos.ConsultasSQL.MateriasPorPlanEstudio(materia.Carrera.Clave, Convert.ToInt32(plan));
            dgvMateriasPlan.DataSource = BSMaterias;
            // A newly bound list starts at index 0, so Agregar without a click uses the first
            // subject of the plan.
            indiceMateriaPlan = (BSMaterias == null) ? -1 : 0;
        }

        // Opciones registradas de la electiva en su carrera y plan
        private bool CargarOpciones()
        {
            BindingSource BSOpciones = new BindingSource();
            // Options are scoped to the elective's own plan in materia.Plan, not to the plan
            // chosen in the combo.
            bool correcto = Modulos.ConsultasSQL.BuscaOpcionesElectivaLibre(ref BSOpciones, materia.Clave, materia.Carrera.Clave, materia.Plan);
            dgvOpciones.DataSource = BSOpciones;
            // Each reload points indiceOpcion back at row 0, so after an add or delete, Eliminar
            // targets the first row until another row is clicked.
            indiceOpcion = (BSOpciones == null) ? -1 : 0;
            return correcto;
        }

        private void DgvMateriasPlan_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) indiceMateriaPlan = e.RowIndex;
        }

        private void DgvOpciones_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) indiceOpcion = e.RowIndex;
        }

        private void BtnAgregar_Click(object sender, EventArgs e)
        {
            bool planElegido = Modulos.ManejoInterfaz.ValidarComboboxes(new List<ComboBox> { cboPlanesVigentes });
            // Both a chosen plan and a row index are required, and the index is 0 whenever a
            // plan's subjects are bound.
            if (!planElegido || indiceMateriaPlan < 0)
            {
                Mensajes.MensajeAviso("Seleccione un plan vigente y la materia que desea agregar como opción.", "FORMULARIO INCOMPLETO");
                return;
            }

            DataGridViewRow fila = dgvMateriasPlan.Rows[indiceMateriaPlan];
            int claveOpcion = Convert.ToInt32(fila.Cells["clave_materia"].Value);
            // The duplicate check runs against the options currently shown in the right grid.
            if (EsOpcionRegistrada(claveOpcion))
            {
                Mensajes.MensajeAviso("La materia " + fila.Cells["nombre"].Value + " ya es una opción de esta electiva.", "OPCIÓN REGISTRADA");
                return;
            }

            // The option's key comes from the chosen current plan, while the elective keeps
            // materia.Plan as its own plan.
            if (!Modulos.ConsultasSQL.AgregarOpcionElectivaLibre(materia.Clave, claveOpcion, materia.Carrera.Clave, materia.Plan))
                Mensajes.MensajeError("Ocurrió un error al agregar la opción. Por favor, intentelo de nuevo.");
            // The options are reread even after a failed insert, so the grid shows what is stored.
            CargarOpciones();
        }

        private bool EsOpcionRegistrada(int claveOpcion)
        {
            foreach (DataGridViewRow fila in dgvOpciones.Rows)
            {
                if (Convert.ToInt32(fila.Cells["clave_materia_opcion"].Value) == claveOpcion) return true;
            }
            return false;
        }

        private void BtnEliminar_Click(object sender, EventArgs e)
        {
            if (indiceOpcion < 0)
            {
                Mensajes.MensajeAviso("Seleccione la opción que desea eliminar.", "OPCIÓN NO SELECCIONADA");
                return;
            }

            DataGridViewRow fila = dgvOpciones.Rows[indiceOpcion];
            // Declining the question stops here with nothing changed.
            if (!Mensajes.MensajePregunta("¿Desea eliminar la materia " + fila.Cells["nombre"].Value + " de las opciones de esta electiva?", "ELIMINAR OPCIÓN")) return;

            int claveOpcion = Convert.ToInt32(fila.Cells["clave_materia_opcion"].Value);
            if (!Modulos.ConsultasSQL.EliminarOpcionElectivaLibre(materia.Clave, claveOpcion, materia.Carrera.Clave, materia.Plan))
                Mensajes.MensajeError("Ocurrió un error al eliminar la opción. Por favor, intentelo de nuevo.");
            CargarOpciones();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloEncabezados = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCeldas = new DataGridViewCellStyle();
            tlpPrincipal = new TableLayoutPanel();
            tlpDatos = new TableLayoutPanel();
            lblTituloMateria = new Label();
            lblMateria = new Label();
            lblTituloCarrera = new Label();
            lblCarrera = new Label();
            lblTituloPlan = new Label();
            lblPlan = new Label();
            tlpPlanVigente = new TableLayoutPanel();
            lblPlanVigente = new Label();
            cboPlanesVigentes = new ComboBox();
            tlpTablas = new TableLayoutPanel();
            lblMateriasPlan = new Label();
            lblOpciones = new Label();
            dgvMateriasPlan = new DataGridView();
            dgvOpciones = new DataGridView();
            btnAgregar = new Button();
            btnEliminar = new Button();
            tlpPrincipal.SuspendLayout();
            tlpDatos.SuspendLayout();
            tlpPlanVigente.SuspendLayout();
            tlpTablas.SuspendLayout();
            ((ISupportInitialize)dgvMateriasPlan).BeginInit();
            ((ISupportInitialize)dgvOpciones).BeginInit();
            SuspendLayout();
            // 
            // tlpPrincipal
            // 
            tlpPrincipal.BackColor = Color.WhiteSmoke;
            tlpPrincipal.ColumnCount = 1;
            tlpPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPrincipal.Controls.Add(tlpDatos, 0, 0);
            tlpPrincipal.Controls.Add(tlpPlanVigente, 0, 1);
            tlpPrincipal.Controls.Add(tlpTablas, 0, 2);
            tlpPrincipal.Dock = DockStyle.Fill;
            tlpPrincipal.Location = new Point(0, 0);
            tlpPrincipal.Name = "tlpPrincipal";
            tlpPrincipal.Padding = new Padding(10);
            tlpPrincipal.RowCount = 3;
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpPrincipal.Size = new Size(900, 600);
            tlpPrincipal.TabIndex = 0;
            // 
            // tlpDatos
            // 
            tlpDatos.AutoSize = true;
            tlpDatos.BackColor = Color.White;
            tlpDatos.ColumnCount = 2;
            tlpDatos.ColumnStyles.Add(new ColumnStyle());
            tlpDatos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpDatos.Controls.Add(lblTituloMateria, 0, 0);
            tlpDatos.Controls.Add(lblMateria, 1, 0);
            tlpDatos.Controls.Add(lblTituloCarrera, 0, 1);
            tlpDatos.Controls.Add(lblCarrera, 1, 1);
            tlpDatos.Controls.Add(lblTituloPlan, 0, 2);
            tlpDatos.Controls.Add(lblPlan, 1, 2);
            tlpDatos.Dock = DockStyle.Fill;
            tlpDatos.Location = new Point(13, 13);
            tlpDatos.Name = "tlpDatos";
            tlpDatos.RowCount = 3;
            tlpDatos.RowStyles.Add(new RowStyle());
            tlpDatos.RowStyles.Add(new RowStyle());
            tlpDatos.RowStyles.Add(new RowStyle());
            tlpDatos.Size = new Size(874, 81);
            tlpDatos.TabIndex = 0;
            // 
            // lblTituloMateria
            // 
            lblTituloMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblTituloMateria.AutoSize = true;
            lblTituloMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloMateria.Location = new Point(10, 5);
            lblTituloMateria.Margin = new Padding(10, 5, 10, 5);
            lblTituloMateria.Name = "lblTituloMateria";
            lblTituloMateria.Size = new Size(140, 17);
            lblTituloMateria.TabIndex = 0;
            lblTituloMateria.Text = "Materia:";
            // 
            // lblMateria
            // 
            lblMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMateria.AutoSize = true;
            lblMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMateria.Location = new Point(170, 5);
            lblMateria.Margin = new Padding(10, 5, 10, 5);
            lblMateria.Name = "lblMateria";
            lblMateria.Size = new Size(694, 17);
            lblMateria.TabIndex = 1;
            lblMateria.Text = "";
            // 
            // lblTituloCarrera
            // 
            lblTituloCarrera.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblTituloCarrera.AutoSize = true;
            lblTituloCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloCarrera.Location = new Point(10, 32);
            lblTituloCarrera.Margin = new Padding(10, 5, 10, 5);
            lblTituloCarrera.Name = "lblTituloCarrera";
            lblTituloCarrera.Size = new Size(140, 17);
            lblTituloCarrera.TabIndex = 2;
            lblTituloCarrera.Text = "Carrera:";
            // 
            // lblCarrera
            // 
            lblCarrera.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblCarrera.AutoSize = true;
            lblCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCarrera.Location = new Point(170, 32);
            lblCarrera.Margin = new Padding(10, 5, 10, 5);
            lblCarrera.Name = "lblCarrera";
            lblCarrera.Size = new Size(694, 17);
            lblCarrera.TabIndex = 3;
            lblCarrera.Text = "";
            // 
            // lblTituloPlan
            // 
            lblTituloPlan.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblTituloPlan.AutoSize = true;
            lblTituloPlan.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloPlan.Location = new Point(10, 59);
            lblTituloPlan.Margin = new Padding(10, 5, 10, 5);
            lblTituloPlan.Name = "lblTituloPlan";
            lblTituloPlan.Size = new Size(140, 17);
            lblTituloPlan.TabIndex = 4;
            lblTituloPlan.Text = "Plan de estudios:";
            // 
            // lblPlan
            // 
            lblPlan.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblPlan.AutoSize = true;
            lblPlan.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlan.Location = new Point(170, 59);
            lblPlan.Margin = new Padding(10, 5, 10, 5);
            lblPlan.Name = "lblPlan";
            lblPlan.Size = new Size(694, 17);
            lblPlan.TabIndex = 5;
            lblPlan.Text = "";
            // 
            // tlpPlanVigente
            // 
            tlpPlanVigente.AutoSize = true;
            tlpPlanVigente.ColumnCount = 3;
            tlpPlanVigente.ColumnStyles.Add(new ColumnStyle());
            tlpPlanVigente.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tlpPlanVigente.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPlanVigente.Controls.Add(lblPlanVigente, 0, 0);
            tlpPlanVigente.Controls.Add(cboPlanesVigentes, 1, 0);
            tlpPlanVigente.Dock = DockStyle.Fill;
            tlpPlanVigente.Location = new Point(13, 100);
            tlpPlanVigente.Name = "tlpPlanVigente";
            tlpPlanVigente.RowCount = 1;
            tlpPlanVigente.RowStyles.Add(new RowStyle());
            tlpPlanVigente.Size = new Size(874, 34);
            tlpPlanVigente.TabIndex = 1;
            // 
            // lblPlanVigente
            // 
            lblPlanVigente.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblPlanVigente.AutoSize = true;
            lblPlanVigente.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlanVigente.Location = new Point(10, 8);
            lblPlanVigente.Margin = new Padding(10, 5, 10, 5);
            lblPlanVigente.Name = "lblPlanVigente";
            lblPlanVigente.Size = new Size(290, 17);
            lblPlanVigente.TabIndex = 0;
            lblPlanVigente.Text = "Plan vigente del que se eligen las opciones";
            // 
            // cboPlanesVigentes
            // 
            cboPlanesVigentes.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboPlanesVigentes.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPlanesVigentes.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboPlanesVigentes.FormattingEnabled = true;
            cboPlanesVigentes.Location = new Point(320, 5);
            cboPlanesVigentes.Margin = new Padding(10, 5, 10, 5);
            cboPlanesVigentes.Name = "cboPlanesVigentes";
            cboPlanesVigentes.Size = new Size(180, 24);
            cboPlanesVigentes.TabIndex = 1;
            cboPlanesVigentes.SelectedIndexChanged += new EventHandler(CboPlanesVigentes_SelectedIndexChanged);
            // 
            // tlpTablas
            // 
            tlpTablas.ColumnCount = 2;
            tlpTablas.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpTablas.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpTablas.Controls.Add(lblMateriasPlan, 0, 0);
            tlpTablas.Controls.Add(lblOpciones, 1, 0);
            tlpTablas.Controls.Add(dgvMateriasPlan, 0, 1);
            tlpTablas.Controls.Add(dgvOpciones, 1, 1);
            tlpTablas.Controls.Add(btnAgregar, 0, 2);
            tlpTablas.Controls.Add(btnEliminar, 1, 2);
            tlpTablas.Dock = DockStyle.Fill;
            tlpTablas.Location = new Point(13, 140);
            tlpTablas.Name = "tlpTablas";
            tlpTablas.RowCount = 3;
            tlpTablas.RowStyles.Add(new RowStyle());
            tlpTablas.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpTablas.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            tlpTablas.Size = new Size(874, 447);
            tlpTablas.TabIndex = 2;
            // 
            // lblMateriasPlan
            // 
            lblMateriasPlan.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMateriasPlan.AutoSize = true;
            lblMateriasPlan.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMateriasPlan.Location = new Point(10, 5);
            lblMateriasPlan.Margin = new Padding(10, 5, 10, 5);
            lblMateriasPlan.Name = "lblMateriasPlan";
            lblMateriasPlan.Size = new Size(417, 17);
            lblMateriasPlan.TabIndex = 0;
            lblMateriasPlan.Text = "Materias del plan vigente";
            // 
            // lblOpciones
            // 
            lblOpciones.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblOpciones.AutoSize = true;
            lblOpciones.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblOpciones.Location = new Point(447, 5);
            lblOpciones.Margin = new Padding(10, 5, 10, 5);
            lblOpciones.Name = "lblOpciones";
            lblOpciones.Size = new Size(417, 17);
            lblOpciones.TabIndex = 2;
            lblOpciones.Text = "Opciones de la electiva libre";
            estiloEncabezados.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezados.BackColor = SystemColors.Control;
            estiloEncabezados.Font = new Font("Microsoft Sans Serif", 10F);
            estiloEncabezados.ForeColor = SystemColors.WindowText;
            estiloEncabezados.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezados.WrapMode = DataGridViewTriState.True;
            estiloCeldas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldas.BackColor = SystemColors.Window;
            estiloCeldas.Font = new Font("Microsoft Sans Serif", 10F);
            estiloCeldas.ForeColor = SystemColors.ControlText;
            estiloCeldas.SelectionBackColor = SystemColors.Highlight;
            estiloCeldas.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldas.WrapMode = DataGridViewTriState.False;
            // 
            // dgvMateriasPlan
            // 
            dgvMateriasPlan.AllowUserToAddRows = false;
            dgvMateriasPlan.AllowUserToDeleteRows = false;
            dgvMateriasPlan.AllowUserToResizeRows = false;
            dgvMateriasPlan.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvMateriasPlan.BackgroundColor = SystemColors.InactiveBorder;
            dgvMateriasPlan.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            dgvMateriasPlan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMateriasPlan.DefaultCellStyle = estiloCeldas;
            dgvMateriasPlan.Dock = DockStyle.Fill;
            dgvMateriasPlan.Location = new Point(3, 30);
            dgvMateriasPlan.MultiSelect = false;
            dgvMateriasPlan.Name = "dgvMateriasPlan";
            dgvMateriasPlan.ReadOnly = true;
            dgvMateriasPlan.RowHeadersWidth = 30;
            dgvMateriasPlan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMateriasPlan.Size = new Size(424, 390);
            dgvMateriasPlan.TabIndex = 1;
            dgvMateriasPlan.CellMouseClick += new DataGridViewCellMouseEventHandler(DgvMateriasPlan_CellMouseClick);
            // 
            // dgvOpciones
            // 
            dgvOpciones.AllowUserToAddRows = false;
            dgvOpciones.AllowUserToDeleteRows = false;
            dgvOpciones.AllowUserToResizeRows = false;
            dgvOpciones.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvOpciones.BackgroundColor = SystemColors.InactiveBorder;
            dgvOpciones.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            dgvOpciones.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvOpciones.DefaultCellStyle = estiloCeldas;
            dgvOpciones.Dock = DockStyle.Fill;
            dgvOpciones.Location = new Point(440, 30);
            dgvOpciones.MultiSelect = false;
            dgvOpciones.Name = "dgvOpciones";
            dgvOpciones.ReadOnly = true;
            dgvOpciones.RowHeadersWidth = 30;
            dgvOpciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvOpciones.Size = new Size(424, 390);
            dgvOpciones.TabIndex = 3;
            dgvOpciones.CellMouseClick += new DataGridViewCellMouseEventHandler(DgvOpciones_CellMouseClick);
            // 
            // btnAgregar
            // 
            btnAgregar.Anchor = AnchorStyles.None;
            btnAgregar.BackColor = Color.DarkOrange;
            btnAgregar.Cursor = Cursors.Hand;
            btnAgregar.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAgregar.Image = Properties.Resources._1486485557_add_create_new_more_plus_81188__1_;
            btnAgregar.ImageAlign = ContentAlignment.MiddleLeft;
            btnAgregar.Location = new Point(108, 428);
            btnAgregar.Name = "btnAgregar";
            btnAgregar.Padding = new Padding(10, 0, 0, 0);
            btnAgregar.Size = new Size(220, 40);
            btnAgregar.TabIndex = 4;
            btnAgregar.Text = "Agregar como opción";
            btnAgregar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAgregar.UseVisualStyleBackColor = false;
            btnAgregar.Click += new EventHandler(BtnAgregar_Click);
            // 
            // btnEliminar
            // 
            btnEliminar.Anchor = AnchorStyles.None;
            btnEliminar.BackColor = Color.DarkOrange;
            btnEliminar.Cursor = Cursors.Hand;
            btnEliminar.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnEliminar.Image = Properties.Resources.file_folders_documents_vector_cancel_remove_delete_wrong_icon_250862__1_;
            btnEliminar.ImageAlign = ContentAlignment.MiddleLeft;
            btnEliminar.Location = new Point(545, 428);
            btnEliminar.Name = "btnEliminar";
            btnEliminar.Padding = new Padding(10, 0, 0, 0);
            btnEliminar.Size = new Size(220, 40);
            btnEliminar.TabIndex = 5;
            btnEliminar.Text = "Eliminar opción";
            btnEliminar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnEliminar.UseVisualStyleBackColor = false;
            btnEliminar.Click += new EventHandler(BtnEliminar_Click);
            // 
            // FrmElectivasLibres
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(900, 600);
            Controls.Add(tlpPrincipal);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmElectivasLibres";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Opciones de electiva libre";
            Load += new EventHandler(FrmElectivasLibres_Load);
            tlpPrincipal.ResumeLayout(false);
            tlpPrincipal.PerformLayout();
            tlpDatos.ResumeLayout(false);
            tlpDatos.PerformLayout();
            tlpPlanVigente.ResumeLayout(false);
            tlpPlanVigente.PerformLayout();
            tlpTablas.ResumeLayout(false);
            tlpTablas.PerformLayout();
            ((ISupportInitialize)dgvMateriasPlan).EndInit();
            ((ISupportInitialize)dgvOpciones).EndInit();
            ResumeLayout(false);
        }
    }
}
