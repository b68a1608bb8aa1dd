/*
 * Shows the subject, career and plan received at construction, lists the lab assigned to that
 * subject in a grid and fills a combo with the labs available for that career and plan. Load fills
 * the labels, builds the grid columns and calls CargarLaboratorios. Agregar and Eliminar each run
 * one database change, show a message and then reload both lists through that same method, so the
 * grid selection and the delete button are reset after every change. SeleccionarLaboratorio keeps
 * the selected lab key and btnEliminar.Enabled in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Materias_Escolar
{
    public class FrmLaboratorios : Form
    {
        // Materia, carrera y plan seleccionados en FrmMaterias
        private Objetos.MateriaPaneles materia;

        // Laboratorio de la fila seleccionada en la tabla (-1 sin selección)
        private int claveLaboratorioSeleccionado;

        // Controles del formulario
        private TableLayoutPanel tlpPrincipal;
        private TableLayoutPanel tlpDatosMateria;
        private Label lblTituloMateria;
        private Label lblMateria;
        private Label lblTituloCarrera;
        private Label lblCarrera;
        private Label lblTituloPlan;
        private Label lblPlan;
        private Panel panelLaboratorios;
        private TableLayoutPanel tlpLaboratorios;
        private Label lblLaboratoriosLibres;
        private ComboBox cboLaboratorios;
        private Button btnAgregar;
        private Label lblLaboratorioAsignado;
        private DataGridView dgvLaboratorios;
        private Button btnEliminar;
        private IContainer components = null;

        /// <summary>
        /// materia is stored before the form loads because the Load handler reads its Clave,
        /// Nombre, Carrera and Plan.
        /// </summary>
        public FrmLaboratorios(Objetos.MateriaPaneles materia)
        {
            this.materia = materia;
            InitializeComponent();
            Modulos.ManejoInterfaz.MedidasPantalla(this, 0.5, 0.6);
        }

        private void FrmLaboratorios_Load(object sender, EventArgs e)
        {
            // Any exception while filling the labels or loading, such as a null Carrera, goes to
            // the same ManejoError as a failed query.
            try
            {
                lblMateria.Text = materia.Clave + " - " + materia.Nombre;
                lblCarrera.Text = materia.Carrera.Clave + " - " + materia.Carrera.Nombre;
                lblPlan.Text = materia.Plan.ToString();
                InicializaDatagridLaboratorios();
                if (!CargarLaboratorios()) Modulos.ManejoInterfaz.ManejoError(this);
            }
            catch (Exception)
            {
                Modulos.ManejoInterfaz.ManejoError(this);
            }
        }

        private void InicializaDatagridLaboratorios()
        {
            // Only the two columns added here are shown. SeleccionarLaboratorio reads the cell
            // named clave_laboratorio, so that column must keep that name.
            dgvLaboratorios.AutoGenerateColumns = false;
            dgvLaboratorios.Columns.Clear();
            dgvLaboratorios.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("clave_laboratorio", "Clave"));
            dgvLaboratorios.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("nombre", "Laboratorio"));
        }

        // Muestra el laboratorio asignado y los laboratorios libres de la carrera y plan
        private bool CargarLaboratorios()
        {
            BindingSource BSLaboratorio = new BindingSource();
            // The method's return value comes from this query alone.
            bool correcto = Modulos.ConsultasSQL.BuscarMatEnLaboratorio(ref BSLaboratorio, materia.Clave, materia.Carrera.Clave, materia.Plan);
            dgvLaboratorios.DataSource = BSLaboratorio;

            Modulos.ManejoInterfaz.LlenarCombobox(cboLaboratorios, "clave_materia", "nombre",
                                                  Modulos.ConsultasSQL.BuscaLaboratorios(materia.Carrera.Clave, materia.Plan));

            // Queda seleccionada la primera fila, como la muestra la tabla
            SeleccionarLaboratorio(0);
            return correcto;
        }

        private void SeleccionarLaboratorio(int fila)
        {
            // Example: with an empty grid, Rows.Count is 0, so 0 < 0 is false, the key becomes -1
            // and Eliminar is disabled.
            claveLaboratorioSeleccionado = (fila < dgvLaboratorios.Rows.Count)
                ? Convert.ToInt32(dgvLaboratorios.Rows[fila].Cells["clave_laboratorio"].Value) : -1;
            btnEliminar.Enabled = claveLaboratorioSeleccionado != -1;
        }

        private void DgvLaboratorios_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on the column header gives RowIndex -1 and leaves the current selection
            // unchanged.
            if (e.RowIndex < 0) return;
            SeleccionarLaboratorio(e.RowIndex);
        }

        private void BtnAgregar_Click(object sender, EventArgs e)
        {
            if (!Modulos.ManejoInterfaz.ValidarComboboxes(new List<ComboBox> { cboLaboratorios }))
            {
                Mensajes.MensajeAviso("Por favor, seleccione el laboratorio que desea asignar a la materia.", "FORMULARIO INCOMPLETO");
                return;
            }

            // The combo was validated above, so SelectedValue is converted only when a lab is
            // chosen.
            int claveLaboratorio = Convert.ToInt32(cboLaboratorios.SelectedValue);
            // A result of 0 means the lab is not yet registered and is inserted, 1 means it
            // already is, and any other value means the check itself failed.
            switch (Modulos.ConsultasSQL.BuscarLaboratorioRegistrado(materia.Clave, materia.Carrera.Clave, materia.Plan, claveLaboratorio))
            {
                case 0:
                    if (Modulos.ConsultasSQL.InsertaMateriaLaboratorio(materia.Clave, claveLaboratorio, materia.Carrera.Clave, materia.Plan))
                        Mensajes.MensajeInformacion("El laboratorio fue asignado correctamente a la materia", "LABORATORIO ASIGNADO");
                    else
                        Mensajes.MensajeError("Ocurrió un error al asignar el laboratorio. Por favor, intentelo de nuevo.");
                    break;
                case 1:
                    Mensajes.MensajeAviso("El laboratorio seleccionado ya está asignado a la materia en esta carrera y plan de estudios.", "LABORATORIO REGISTRADO");
                    break;
                default:
                    Mensajes.MensajeError("Ocurrió un error al verificar el laboratorio. Por favor, intentelo de nuevo.");
                    break;
            }
            // Both lists are reloaded whatever the outcome, so the grid shows the database state
            // even after an error.
            if (!CargarLaboratorios()) Modulos.ManejoInterfaz.ManejoError(this);
        }

        private void BtnEliminar_Click(object sender, EventArgs e)
        {
            // The lab key comes from the last SeleccionarLaboratorio call. The button is enabled
            // only when that key is not -1.
            if (Modulos.ConsultasSQL.EliminaMateriaLaboratorio(materia.Clave, claveLaboratorioSeleccionado, materia.Carrera.Clave, materia.Plan))
                Mensajes.MensajeInformacion("El laboratorio fue eliminado de la materia", "LABORATORIO ELIMINADO");
            else
                Mensajes.MensajeError("Ocurrió un error al eliminar el laboratorio. Por favor, intentelo de nuevo.");
            if (!CargarLaboratorios()) Modulos.ManejoInterfaz.ManejoError(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not components exists, so the form's controls are
            // released either way.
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
            panelLaboratorios = new Panel();
            tlpLaboratorios = new TableLayoutPanel();
            lblLaboratoriosLibres = new Label();
            cboLaboratorios = new ComboBox();
            btnAgregar = new Button();
            lblLaboratorioAsignado = new Label();
            dgvLaboratorios = new DataGridView();
            btnEliminar = new Button();
            tlpPrincipal.SuspendLayout();
            tlpDatosMateria.SuspendLayout();
            panelLaboratorios.SuspendLayout();
            tlpLaboratorios.SuspendLayout();
            ((ISupportInitialize)dgvLaboratorios).BeginInit();
            SuspendLayout();
            // 
            // tlpPrincipal
            // 
            tlpPrincipal.ColumnCount = 1;
            tlpPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPrincipal.Controls.Add(tlpDatosMateria, 0, 0);
            tlpPrincipal.Controls.Add(panelLaboratorios, 0, 1);
            tlpPrincipal.Dock = DockStyle.Fill;
            tlpPrincipal.Location = new Point(0, 0);
            tlpPrincipal.Name = "tlpPrincipal";
            tlpPrincipal.Padding = new Padding(10);
            tlpPrincipal.RowCount = 2;
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpPrincipal.Size = new Size(784, 461);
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
            tlpDatosMateria.Location = new Point(13, 13);
            tlpDatosMateria.Name = "tlpDatosMateria";
            tlpDatosMateria.RowCount = 3;
            tlpDatosMateria.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpDatosMateria.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpDatosMateria.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpDatosMateria.Size = new Size(758, 78);
            tlpDatosMateria.TabIndex = 0;
            // 
            // lblTituloMateria
            // 
            lblTituloMateria.Anchor = AnchorStyles.Left;
            lblTituloMateria.AutoSize = true;
            lblTituloMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloMateria.Name = "lblTituloMateria";
            lblTituloMateria.TabIndex = 0;
            lblTituloMateria.Text = "Materia:";
            // 
            // lblMateria
            // 
            lblMateria.Anchor = AnchorStyles.Left;
            lblMateria.AutoSize = true;
            lblMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMateria.Name = "lblMateria";
            lblMateria.TabIndex = 1;
            // 
            // lblTituloCarrera
            // 
            lblTituloCarrera.Anchor = AnchorStyles.Left;
            lblTituloCarrera.AutoSize = true;
            lblTituloCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloCarrera.Name = "lblTituloCarrera";
            lblTituloCarrera.TabIndex = 2;
            lblTituloCarrera.Text = "Carrera:";
            // 
            // lblCarrera
            // 
            lblCarrera.Anchor = AnchorStyles.Left;
            lblCarrera.AutoSize = true;
            lblCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCarrera.Name = "lblCarrera";
            lblCarrera.TabIndex = 3;
            // 
            // lblTituloPlan
            // 
            lblTituloPlan.Anchor = AnchorStyles.Left;
            lblTituloPlan.AutoSize = true;
            lblTituloPlan.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloPlan.Name = "lblTituloPlan";
            lblTituloPlan.TabIndex = 4;
            lblTituloPlan.Text = "Plan de estudios:";
            // 
            // lblPlan
            // 
            lblPlan.Anchor = AnchorStyles.Left;
            lblPlan.AutoSize = true;
            lblPlan.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlan.Name = "lblPlan";
            lblPlan.TabIndex = 5;
            // 
            // panelLaboratorios
            // 
            panelLaboratorios.BackColor = Color.WhiteSmoke;
            panelLaboratorios.BorderStyle = BorderStyle.FixedSingle;
            panelLaboratorios.Controls.Add(tlpLaboratorios);
            panelLaboratorios.Dock = DockStyle.Fill;
            panelLaboratorios.Location = new Point(13, 97);
            panelLaboratorios.Name = "panelLaboratorios";
            panelLaboratorios.Size = new Size(758, 351);
            panelLaboratorios.TabIndex = 1;
            // 
            // tlpLaboratorios
            // 
            tlpLaboratorios.ColumnCount = 2;
            tlpLaboratorios.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpLaboratorios.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpLaboratorios.Controls.Add(lblLaboratoriosLibres, 0, 0);
            tlpLaboratorios.Controls.Add(cboLaboratorios, 0, 1);
            tlpLaboratorios.Controls.Add(btnAgregar, 1, 1);
            tlpLaboratorios.Controls.Add(lblLaboratorioAsignado, 0, 2);
            tlpLaboratorios.Controls.Add(dgvLaboratorios, 0, 3);
            tlpLaboratorios.Controls.Add(btnEliminar, 1, 4);
            tlpLaboratorios.SetColumnSpan(dgvLaboratorios, 2);
            tlpLaboratorios.Dock = DockStyle.Fill;
            tlpLaboratorios.Location = new Point(0, 0);
            tlpLaboratorios.Name = "tlpLaboratorios";
            tlpLaboratorios.Padding = new Padding(5);
            tlpLaboratorios.RowCount = 5;
            tlpLaboratorios.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpLaboratorios.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpLaboratorios.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpLaboratorios.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpLaboratorios.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpLaboratorios.Size = new Size(756, 349);
            tlpLaboratorios.TabIndex = 0;
            // 
            // lblLaboratoriosLibres
            // 
            lblLaboratoriosLibres.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            lblLaboratoriosLibres.AutoSize = true;
            lblLaboratoriosLibres.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLaboratoriosLibres.Name = "lblLaboratoriosLibres";
            lblLaboratoriosLibres.TabIndex = 0;
            lblLaboratoriosLibres.Text = "Laboratorios disponibles de la carrera y plan";
            // 
            // cboLaboratorios
            // 
            cboLaboratorios.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboLaboratorios.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLaboratorios.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboLaboratorios.FormattingEnabled = true;
            cboLaboratorios.Name = "cboLaboratorios";
            cboLaboratorios.Size = new Size(580, 24);
            cboLaboratorios.TabIndex = 1;
            // 
            // btnAgregar
            // 
            btnAgregar.BackColor = Color.DarkOrange;
            btnAgregar.Cursor = Cursors.Hand;
            btnAgregar.Dock = DockStyle.Fill;
            btnAgregar.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAgregar.Image = Properties.Resources.Add_40971;
            btnAgregar.ImageAlign = ContentAlignment.MiddleLeft;
            btnAgregar.Name = "btnAgregar";
            btnAgregar.Padding = new Padding(10, 0, 0, 0);
            btnAgregar.TabIndex = 2;
            btnAgregar.Text = "Agregar";
            btnAgregar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAgregar.UseVisualStyleBackColor = false;
            btnAgregar.Click += new EventHandler(BtnAgregar_Click);
            // 
            // lblLaboratorioAsignado
            // 
            lblLaboratorioAsignado.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            lblLaboratorioAsignado.AutoSize = true;
            lblLaboratorioAsignado.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLaboratorioAsignado.Name = "lblLaboratorioAsignado";
            lblLaboratorioAsignado.TabIndex = 3;
            lblLaboratorioAsignado.Text = "Laboratorio asignado a la materia";
            // 
            // dgvLaboratorios
            // 
            dgvLaboratorios.AllowUserToAddRows = false;
            dgvLaboratorios.AllowUserToDeleteRows = false;
            dgvLaboratorios.AllowUserToResizeRows = false;
            estiloAlterno.ForeColor = SystemColors.HotTrack;
            estiloAlterno.SelectionBackColor = SystemColors.GradientInactiveCaption;
            estiloAlterno.SelectionForeColor = SystemColors.HotTrack;
            dgvLaboratorios.AlternatingRowsDefaultCellStyle = estiloAlterno;
            dgvLaboratorios.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvLaboratorios.BackgroundColor = SystemColors.InactiveBorder;
            estiloEncabezados.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezados.BackColor = SystemColors.Control;
            estiloEncabezados.Font = new Font("Microsoft Sans Serif", 10F);
            estiloEncabezados.ForeColor = SystemColors.WindowText;
            estiloEncabezados.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezados.WrapMode = DataGridViewTriState.True;
            dgvLaboratorios.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            dgvLaboratorios.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldas.BackColor = SystemColors.Window;
            estiloCeldas.Font = new Font("Microsoft Sans Serif", 10F);
            estiloCeldas.ForeColor = SystemColors.ControlText;
            estiloCeldas.SelectionBackColor = SystemColors.Highlight;
            estiloCeldas.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldas.WrapMode = DataGridViewTriState.False;
            dgvLaboratorios.DefaultCellStyle = estiloCeldas;
            dgvLaboratorios.Dock = DockStyle.Fill;
            dgvLaboratorios.MultiSelect = false;
            dgvLaboratorios.Name = "dgvLaboratorios";
            dgvLaboratorios.ReadOnly = true;
            dgvLaboratorios.RowHeadersVisible = false;
            dgvLaboratorios.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvLaboratorios.TabIndex = 4;
            dgvLaboratorios.CellMouseClick += new DataGridViewCellMouseEventHandler(DgvLaboratorios_CellMouseClick);
            // 
            // btnEliminar
            // 
            btnEliminar.BackColor = Color.DarkOrange;
            btnEliminar.Cursor = Cursors.Hand;
            btnEliminar.Dock = DockStyle.Fill;
            btnEliminar.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnEliminar.Image = Properties.Resources.usertrash_92829;
            btnEliminar.ImageAlign = ContentAlignment.MiddleLeft;
            btnEliminar.Name = "btnEliminar";
            btnEliminar.Padding = new Padding(10, 0, 0, 0);
            btnEliminar.TabIndex = 5;
            btnEliminar.Text = "Eliminar";
            btnEliminar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnEliminar.UseVisualStyleBackColor = false;
            btnEliminar.Click += new EventHandler(BtnEliminar_Click);
            // 
            // FrmLaboratorios
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(784, 461);
            Controls.Add(tlpPrincipal);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmLaboratorios";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Laboratorio de la materia";
            Load += new EventHandler(FrmLaboratorios_Load);
            tlpPrincipal.ResumeLayout(false);
            tlpPrincipal.PerformLayout();
            tlpDatosMateria.ResumeLayout(false);
            tlpDatosMateria.PerformLayout();
            panelLaboratorios.ResumeLayout(false);
            tlpLaboratorios.ResumeLayout(false);
            tlpLaboratorios.PerformLayout();
            ((ISupportInitialize)dgvLaboratorios).EndInit();
            ResumeLayout(false);
        }
    }
}
