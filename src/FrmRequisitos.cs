/*
 * Lets the user view, add and remove the prerequisite subjects of one subject within a career and
 * study plan, all keyed by the MateriaPaneles object passed to the constructor. On Load the header
 * labels are filled, the grid columns are defined, the combo is filled from BuscarMateriaRequisito
 * and the current prerequisites are bound through CargarRequisitos. Adding checks for an existing
 * record before inserting. Deleting uses the key captured from the last grid click. Both reload
 * the grid afterwards, which clears that key and disables Eliminar again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Materias_Escolar
{
    // Materias requisito de la materia en la carrera y plan seleccionados en FrmMaterias
    public class FrmRequisitos : Form
    {
        // Materia, carrera y plan sobre los que trabaja el formulario
        private Objetos.MateriaPaneles materia;

        // Clave de la materia requisito seleccionada en la tabla (-1 sin selección)
        private int claveRequisito = -1;

        // Controles del formulario
        private TableLayoutPanel tlpPrincipal;
        private TableLayoutPanel tlpDatosMateria;
        private TableLayoutPanel tlpAgregar;
        private TableLayoutPanel tlpBotones;
        private Label lblTitulo;
        private Label lblMateria;
        private Label lblCarrera;
        private Label lblPlan;
        private Label lblMateriaRequisito;
        private Label lblRequisitos;
        private ComboBox cboMateriaRequisito;
        private Button btnAgregar;
        private Button btnEliminar;
        private DataGridView dgvRequisitos;
        private IContainer components = null;

        public FrmRequisitos(Objetos.MateriaPaneles materia)
        {
            // The materia is stored before anything else because FrmRequisitos_Load, which runs
            // after the constructor, reads its Clave, Carrera and Plan for every label and query.
            this.materia = materia;
            InitializeComponent();
            Modulos.ManejoInterfaz.MedidasPantalla(this, 0.6, 0.7);
        }

        private void FrmRequisitos_Load(object sender, EventArgs e)
        {
            // Any exception while filling the labels or querying, such as a null Carrera, goes to
            // ManejoError. A false result from CargarRequisitos is sent there too.
            try
            {
                lblMateria.Text = "Materia: " + materia.Clave + " - " + materia.Nombre;
                lblCarrera.Text = "Carrera: " + materia.Carrera.Clave + " - " + materia.Carrera.Nombre;
                lblPlan.Text = "Plan de estudios: " + materia.Plan;

                InicializaDatagridRequisitos();
                Modulos.ManejoInterfaz.LlenarCombobox(cboMateriaRequisito, "clave_materia", "nombre",
                    Modulos.ConsultasSQL.BuscarMateriaRequisito(materia.Clave, materia.Carrera.Clave, materia.Plan, materia.Nivel));
                if (!CargarRequisitos()) Modulos.ManejoInterfaz.ManejoError(this);
            }
            catch (Exception)
            {
                Modulos.ManejoInterfaz.ManejoError(this);
            }
        }

        private void InicializaDatagridRequisitos()
        {
            // With auto-generation off, only the two columns defined here are shown, whatever
            // other fields the bound data has. This must run before CargarRequisitos sets
            // DataSource.
            dgvRequisitos.AutoGenerateColumns = false;
            dgvRequisitos.Columns.Clear();
            // The same key "clave_materia_requisito" is used to read the cell in
            // DgvRequisitos_CellMouseClick, so the two must stay in step.
            dgvRequisitos.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("clave_materia_requisito", "Clave materia"));
            dgvRequisitos.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("nombre", "Materia requisito"));
        }

        // Muestra los requisitos registrados; la selección se pierde al recargar
        private bool CargarRequisitos()
        {
            // A new BindingSource on each call replaces the grid's data entirely. The query fills
            // it by reference and reports success as a bool.
            BindingSource BSRequisitos = new BindingSource();
            bool correcto = Modulos.ConsultasSQL.BuscarRequisitosMateria(ref BSRequisitos, materia.Clave, materia.Carrera.Clave, materia.Plan);
            dgvRequisitos.DataSource = BSRequisitos;
            // Clearing the key and disabling Eliminar after every reload means a delete always
            // needs a fresh row click, so the key of a row that is no longer listed is not reused.
            claveRequisito = -1;
            btnEliminar.Enabled = false;
            return correcto;
        }

        private void DgvRequisitos_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for a click on the column header, which holds no data to read.
            if (e.RowIndex < 0) return;
            claveRequisito = Convert.ToInt32(dgvRequisitos.Rows[e.RowIndex].Cells["clave_materia_requisito"].Value);
            btnEliminar.Enabled = true;
        }

        private void BtnAgregar_Click(object sender, EventArgs e)
        {
            if (!Modulos.ManejoInterfaz.ValidarComboboxes(new List<ComboBox> { cboMateriaRequisito }))
            {
                Mensajes.MensajeAviso("Por favor, seleccione la materia requisito para poder continuar.", "FORMULARIO INCOMPLETO");
                return;
            }

            int claveMateriaRequisito = Convert.ToInt32(cboMateriaRequisito.SelectedValue);
            // Case 0 leads to the insert and case 1 is reported as already registered. Any other
            // return value, or a failed insert, falls through to the generic error message.
            switch (Modulos.ConsultasSQL.BuscarMateria_Requisito_Registrado(materia.Clave, materia.Carrera.Clave, materia.Plan, claveMateriaRequisito))
            {
                case 0:
                    // Nada en el código da significado al estatus, así que se guarda vacío
                    if (Modulos.ConsultasSQL.InsertaMatRequisito(materia.Clave, materia.Carrera.Clave, claveMateriaRequisito, materia.Plan, ""))
                    {
                        Mensajes.MensajeInformacion("La materia requisito fue guardada correctamente", "REQUISITO GUARDADO");
                        // The choice is cleared before the reload so the same subject is not added
                        // again by a second click.
                        cboMateriaRequisito.SelectedValue = "-1";
                        CargarRequisitos();
                        return;
                    }
                    break;
                case 1:
                    Mensajes.MensajeAviso("La materia seleccionada ya está registrada como requisito de esta materia.", "REQUISITO YA REGISTRADO");
                    return;
            }
            Mensajes.MensajeError("Ocurrió un error al tratar de guardar la materia requisito. Por favor, intentelo de nuevo.");
        }

        private void BtnEliminar_Click(object sender, EventArgs e)
        {
            // claveRequisito is set only by a row click, and this button is enabled only after
            // such a click.
            if (Modulos.ConsultasSQL.EliminaMateriaRequisito(materia.Clave, materia.Carrera.Clave, materia.Plan, claveRequisito))
            {
                Mensajes.MensajeInformacion("La materia requisito fue eliminada correctamente", "REQUISITO ELIMINADO");
                CargarRequisitos();
            }
            else
            {
                Mensajes.MensajeError("Ocurrió un error al tratar de eliminar la materia requisito. Por favor, intentelo de nuevo.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null. This form
            // never assigns it.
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
            tlpAgregar = new TableLayoutPanel();
            tlpBotones = new TableLayoutPanel();
            lblTitulo = new Label();
            lblMateria = new Label();
            lblCarrera = new Label();
            lblPlan = new Label();
            lblMateriaRequisito = new Label();
            lblRequisitos = new Label();
            cboMateriaRequisito = new ComboBox();
            btnAgregar = new Button();
            btnEliminar = new Button();
            dgvRequisitos = new DataGridView();
            tlpPrincipal.SuspendLayout();
            tlpDatosMateria.SuspendLayout();
            tlpAgregar.SuspendLayout();
            tlpBotones.SuspendLayout();
            ((ISupportInitialize)dgvRequisitos).BeginInit();
            SuspendLayout();
            // 
            // tlpPrincipal
            // 
            tlpPrincipal.BackColor = Color.WhiteSmoke;
            tlpPrincipal.ColumnCount = 1;
            tlpPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPrincipal.Controls.Add(lblTitulo, 0, 0);
            tlpPrincipal.Controls.Add(tlpDatosMateria, 0, 1);
            tlpPrincipal.Controls.Add(tlpAgregar, 0, 2);
            tlpPrincipal.Controls.Add(lblRequisitos, 0, 3);
            tlpPrincipal.Controls.Add(dgvRequisitos, 0, 4);
            tlpPrincipal.Controls.Add(tlpBotones, 0, 5);
            tlpPrincipal.Dock = DockStyle.Fill;
            tlpPrincipal.Location = new Point(0, 0);
            tlpPrincipal.Name = "tlpPrincipal";
            tlpPrincipal.Padding = new Padding(10);
            tlpPrincipal.RowCount = 6;
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            tlpPrincipal.Size = new Size(784, 561);
            tlpPrincipal.TabIndex = 0;
            // 
            // lblTitulo
            // 
            lblTitulo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblTitulo.AutoSize = true;
            lblTitulo.Font = new Font("Microsoft Sans Serif", 14F);
            lblTitulo.ForeColor = SystemColors.Desktop;
            lblTitulo.Location = new Point(13, 10);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Size = new Size(758, 24);
            lblTitulo.TabIndex = 0;
            lblTitulo.Text = "Materias requisito";
            // 
            // tlpDatosMateria
            // 
            tlpDatosMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpDatosMateria.AutoSize = true;
            tlpDatosMateria.BackColor = Color.White;
            tlpDatosMateria.ColumnCount = 1;
            tlpDatosMateria.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpDatosMateria.Controls.Add(lblMateria, 0, 0);
            tlpDatosMateria.Controls.Add(lblCarrera, 0, 1);
            tlpDatosMateria.Controls.Add(lblPlan, 0, 2);
            tlpDatosMateria.Location = new Point(13, 37);
            tlpDatosMateria.Name = "tlpDatosMateria";
            tlpDatosMateria.Padding = new Padding(5);
            tlpDatosMateria.RowCount = 3;
            tlpDatosMateria.RowStyles.Add(new RowStyle());
            tlpDatosMateria.RowStyles.Add(new RowStyle());
            tlpDatosMateria.RowStyles.Add(new RowStyle());
            tlpDatosMateria.Size = new Size(758, 70);
            tlpDatosMateria.TabIndex = 1;
            // 
            // lblMateria
            // 
            lblMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMateria.AutoSize = true;
            lblMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMateria.Location = new Point(8, 5);
            lblMateria.Margin = new Padding(3);
            lblMateria.Name = "lblMateria";
            lblMateria.Size = new Size(742, 17);
            lblMateria.TabIndex = 0;
            lblMateria.Text = "Materia:";
            // 
            // lblCarrera
            // 
            lblCarrera.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblCarrera.AutoSize = true;
            lblCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCarrera.Location = new Point(8, 26);
            lblCarrera.Margin = new Padding(3);
            lblCarrera.Name = "lblCarrera";
            lblCarrera.Size = new Size(742, 17);
            lblCarrera.TabIndex = 1;
            lblCarrera.Text = "Carrera:";
            // 
            // lblPlan
            // 
            lblPlan.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblPlan.AutoSize = true;
            lblPlan.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlan.Location = new Point(8, 47);
            lblPlan.Margin = new Padding(3);
            lblPlan.Name = "lblPlan";
            lblPlan.Size = new Size(742, 17);
            lblPlan.TabIndex = 2;
            lblPlan.Text = "Plan de estudios:";
            // 
            // tlpAgregar
            // 
            tlpAgregar.ColumnCount = 3;
            tlpAgregar.ColumnStyles.Add(new ColumnStyle());
            tlpAgregar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpAgregar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tlpAgregar.Controls.Add(lblMateriaRequisito, 0, 0);
            tlpAgregar.Controls.Add(cboMateriaRequisito, 1, 0);
            tlpAgregar.Controls.Add(btnAgregar, 2, 0);
            tlpAgregar.Dock = DockStyle.Fill;
            tlpAgregar.Location = new Point(13, 113);
            tlpAgregar.Name = "tlpAgregar";
            tlpAgregar.RowCount = 1;
            tlpAgregar.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpAgregar.Size = new Size(758, 69);
            tlpAgregar.TabIndex = 2;
            // 
            // lblMateriaRequisito
            // 
            lblMateriaRequisito.Anchor = AnchorStyles.Left;
            lblMateriaRequisito.AutoSize = true;
            lblMateriaRequisito.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMateriaRequisito.Location = new Point(3, 26);
            lblMateriaRequisito.Name = "lblMateriaRequisito";
            lblMateriaRequisito.Size = new Size(120, 17);
            lblMateriaRequisito.TabIndex = 0;
            lblMateriaRequisito.Text = "Materia requisito";
            // 
            // cboMateriaRequisito
            // 
            cboMateriaRequisito.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboMateriaRequisito.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMateriaRequisito.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboMateriaRequisito.FormattingEnabled = true;
            cboMateriaRequisito.Location = new Point(136, 22);
            cboMateriaRequisito.Margin = new Padding(10, 3, 10, 3);
            cboMateriaRequisito.Name = "cboMateriaRequisito";
            cboMateriaRequisito.Size = new Size(412, 24);
            cboMateriaRequisito.TabIndex = 1;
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
            btnAgregar.Location = new Point(568, 10);
            btnAgregar.Margin = new Padding(10);
            btnAgregar.Name = "btnAgregar";
            btnAgregar.Size = new Size(180, 49);
            btnAgregar.TabIndex = 2;
            btnAgregar.Text = "Agregar";
            btnAgregar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAgregar.UseVisualStyleBackColor = false;
            btnAgregar.Click += new EventHandler(BtnAgregar_Click);
            // 
            // lblRequisitos
            // 
            lblRequisitos.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblRequisitos.AutoSize = true;
            lblRequisitos.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRequisitos.Location = new Point(13, 185);
            lblRequisitos.Name = "lblRequisitos";
            lblRequisitos.Size = new Size(758, 17);
            lblRequisitos.TabIndex = 3;
            lblRequisitos.Text = "Requisitos registrados";
            // 
            // dgvRequisitos
            // 
            dgvRequisitos.AllowUserToAddRows = false;
            dgvRequisitos.AllowUserToDeleteRows = false;
            dgvRequisitos.AllowUserToResizeRows = false;
            estiloAlterno.ForeColor = SystemColors.HotTrack;
            estiloAlterno.SelectionBackColor = SystemColors.GradientInactiveCaption;
            estiloAlterno.SelectionForeColor = SystemColors.HotTrack;
            dgvRequisitos.AlternatingRowsDefaultCellStyle = estiloAlterno;
            dgvRequisitos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvRequisitos.BackgroundColor = SystemColors.InactiveBorder;
            estiloEncabezados.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezados.BackColor = SystemColors.Control;
            estiloEncabezados.Font = new Font("Microsoft Sans Serif", 10F);
            estiloEncabezados.ForeColor = SystemColors.WindowText;
            estiloEncabezados.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezados.WrapMode = DataGridViewTriState.True;
            dgvRequisitos.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            dgvRequisitos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldas.BackColor = SystemColors.Window;
            estiloCeldas.Font = new Font("Microsoft Sans Serif", 10F);
            estiloCeldas.ForeColor = SystemColors.ControlText;
            estiloCeldas.SelectionBackColor = SystemColors.Highlight;
            estiloCeldas.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldas.WrapMode = DataGridViewTriState.False;
            dgvRequisitos.DefaultCellStyle = estiloCeldas;
            dgvRequisitos.Dock = DockStyle.Fill;
            dgvRequisitos.Location = new Point(13, 205);
            dgvRequisitos.MultiSelect = false;
            dgvRequisitos.Name = "dgvRequisitos";
            dgvRequisitos.ReadOnly = true;
            dgvRequisitos.RowHeadersWidth = 62;
            dgvRequisitos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvRequisitos.Size = new Size(758, 268);
            dgvRequisitos.StandardTab = true;
            dgvRequisitos.TabIndex = 4;
            dgvRequisitos.CellMouseClick += new DataGridViewCellMouseEventHandler(DgvRequisitos_CellMouseClick);
            // 
            // tlpBotones
            // 
            tlpBotones.ColumnCount = 2;
            tlpBotones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBotones.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tlpBotones.Controls.Add(btnEliminar, 1, 0);
            tlpBotones.Dock = DockStyle.Fill;
            tlpBotones.Location = new Point(13, 479);
            tlpBotones.Name = "tlpBotones";
            tlpBotones.RowCount = 1;
            tlpBotones.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBotones.Size = new Size(758, 69);
            tlpBotones.TabIndex = 5;
            // 
            // btnEliminar
            // 
            btnEliminar.BackColor = Color.DarkOrange;
            btnEliminar.Cursor = Cursors.Hand;
            btnEliminar.Dock = DockStyle.Fill;
            btnEliminar.Enabled = false;
            btnEliminar.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnEliminar.ForeColor = SystemColors.ActiveCaptionText;
            btnEliminar.Image = Properties.Resources.file_folders_documents_vector_cancel_remove_delete_wrong_icon_250862__1_;
            btnEliminar.ImageAlign = ContentAlignment.MiddleRight;
            btnEliminar.Location = new Point(568, 10);
            btnEliminar.Margin = new Padding(10);
            btnEliminar.Name = "btnEliminar";
            btnEliminar.Size = new Size(180, 49);
            btnEliminar.TabIndex = 0;
            btnEliminar.Text = "Eliminar";
            btnEliminar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnEliminar.UseVisualStyleBackColor = false;
            btnEliminar.Click += new EventHandler(BtnEliminar_Click);
            // 
            // FrmRequisitos
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(784, 561);
            Controls.Add(tlpPrincipal);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmRequisitos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Requisitos de materia";
            Load += new EventHandler(FrmRequisitos_Load);
            tlpPrincipal.ResumeLayout(false);
            tlpPrincipal.PerformLayout();
            tlpDatosMateria.ResumeLayout(false);
            tlpDatosMateria.PerformLayout();
            tlpAgregar.ResumeLayout(false);
            tlpAgregar.PerformLayout();
            tlpBotones.ResumeLayout(false);
            ((ISupportInitialize)dgvRequisitos).EndInit();
            ResumeLayout(false);
        }
    }
}
