/*
 * Manages which subjects count as options of one elective, scoped by the elective key, career,
 * plan and specialization area held in the MateriaPaneles passed in. On load it fills the header
 * labels, builds the grid columns, fills the combo with candidate subjects and reads the
 * registered options. Adding, deleting and toggling the Activa check box each write through
 * ConsultasSQL. Add and delete always reload the grid from the database afterwards, and a toggle
 * reloads it only when saving fails. Grid clicks only record indiceOpcion, which the delete button
 * then reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Materias_Escolar
{
    // Opciones de una electiva complementaria o de profundización en su carrera, plan y área de especialización
    public class FrmElectivasCom : Form
    {
        // Electiva y plan seleccionados en FrmMaterias
        private readonly Objetos.MateriaPaneles materia;

        // Fila seleccionada en la tabla de opciones registradas (-1 sin selección)
        private int indiceOpcion = -1;

        // Controles del formulario
        private TableLayoutPanel tlpPrincipal;
        private TableLayoutPanel tlpDatos;
        private TableLayoutPanel tlpAgregar;
        private TableLayoutPanel tlpBotones;
        private Label lblMateria;
        private Label lblCarrera;
        private Label lblPlan;
        private Label lblOpcion;
        private ComboBox cboOpciones;
        private Button btnAgregar;
        private DataGridView dgvOpciones;
        private Button btnEliminar;
        private IContainer components = null;

        public FrmElectivasCom(Objetos.MateriaPaneles materia)
        {
            this.materia = materia;
            InitializeComponent();
            Modulos.ManejoInterfaz.MedidasPantalla(this, 0.6, 0.7);
        }

        private void FrmElectivasCom_Load(object sender, EventArgs e)
        {
            // Any exception while loading goes to ManejoError with this form, the same handler
            // used when the options query reports a failure.
            try
            {
                lblMateria.Text = "Materia: " + materia.Clave + " - " + materia.Nombre;
                lblCarrera.Text = "Carrera: " + materia.Carrera.Clave + " - " + materia.Carrera.Nombre;
                lblPlan.Text = "Plan de estudios: " + materia.Plan;

                // The columns are built before the options are bound, because automatic column
                // generation is turned off.
                InicializarTablaOpciones();
                Modulos.ManejoInterfaz.LlenarCombobox(cboOpciones, "clave_materia", "nombre",
                                                      Modulos.ConsultasSQL.BuscarMateriasOpcion(materia.Carrera.Clave, materia.Plan));
                CargarOpcionesRegistradas();
            }
            catch (Exception)
            {
                Modulos.ManejoInterfaz.ManejoError(this);
            }
        }

        private void InicializarTablaOpciones()
        {
            dgvOpciones.AutoGenerateColumns = false;
            // Clearing first means that running this again does not stack a second set of columns.
            dgvOpciones.Columns.Clear();
            // A FillWeight of 300 gives the name column three times the share of a column left at
            // the default of 100 in Fill mode.
            DataGridViewColumn nombre = Modulos.ManejoInterfaz.CrearColumnaTexto("nombre", "Materia");
            nombre.FillWeight = 300;
            dgvOpciones.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("clave_materia_opcion", "Clave"));
            dgvOpciones.Columns.Add(nombre);
            // The handlers below read cells by the names clave_materia_opcion, nombre and
            // opcion_activa, so these columns must carry those names.
            dgvOpciones.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaCheckBox("opcion_activa", "Activa", new Objetos.ConfigColumna { Centrado = true }));
        }

        // Muestra las opciones registradas; si la consulta falla se informa y se cierra el formulario
        private void CargarOpcionesRegistradas()
        {
            BindingSource BSOpciones = new BindingSource();
            // BSOpciones goes by ref so the query can fill or replace it; the bool only reports
            // success, and the grid is bound either way.
            bool correcto = Modulos.ConsultasSQL.BuscaOpcionesElectivasRegistradas(ref BSOpciones, materia.Clave, materia.Carrera.Clave,
                                                                                   materia.Plan, materia.AreaEspecializacion);
            dgvOpciones.DataSource = BSOpciones;
            // Nothing counts as selected until the user clicks a row.
            dgvOpciones.ClearSelection();
            indiceOpcion = -1;
            // Because adds and deletes reload through here, a failed read after them also reaches
            // ManejoError, not only a failure on first load.
            if (!correcto) Modulos.ManejoInterfaz.ManejoError(this);
        }

        private bool OpcionRegistrada(int claveOpcion)
        {
            // Keys are compared against the rows bound at the last reload, not against the
            // database.
            foreach (DataGridViewRow fila in dgvOpciones.Rows)
                if (ClaveOpcion(fila) == claveOpcion) return true;
            return false;
        }

        private int ClaveOpcion(DataGridViewRow fila)
        {
            return Convert.ToInt32(fila.Cells["clave_materia_opcion"].Value);
        }

        private void BtnAgregar_Click(object sender, EventArgs e)
        {
            if (!Modulos.ManejoInterfaz.ValidarComboboxes(new List<ComboBox> { cboOpciones }))
            {
                Mensajes.MensajeAviso("Por favor, seleccione la materia que desea agregar como opción.", "FORMULARIO INCOMPLETO");
                return;
            }

            int claveOpcion = Convert.ToInt32(cboOpciones.SelectedValue);
            if (OpcionRegistrada(claveOpcion))
            {
                Mensajes.MensajeAviso("La materia seleccionada ya está registrada como opción de esta electiva.", "OPCIÓN YA REGISTRADA");
                return;
            }

            // The new option is always stored as active, so it shows checked after the reload.
            if (!Modulos.ConsultasSQL.InsertaMateriaOpcionElectiva(materia.Clave, claveOpcion, true, materia.Carrera.Clave,
                                                                   materia.Plan, materia.AreaEspecializacion))
                Mensajes.MensajeError("Ocurrió un error al agregar la opción. Por favor, intentelo de nuevo.");
            // The reload runs whether or not the insert succeeded, and it resets indiceOpcion to
            // -1.
            CargarOpcionesRegistradas();
        }

        private void BtnEliminar_Click(object sender, EventArgs e)
        {
            // indiceOpcion is -1 after every reload, so a row must be clicked again after each add
            // or delete.
            if (indiceOpcion < 0)
            {
                Mensajes.MensajeAviso("Por favor, seleccione en la tabla la opción que desea eliminar.", "OPCIÓN NO SELECCIONADA");
                return;
            }

            DataGridViewRow fila = dgvOpciones.Rows[indiceOpcion];
            // Declining the confirmation leaves both the grid and the selection untouched.
            if (!Mensajes.MensajePregunta("¿Desea eliminar la opción \"" + fila.Cells["nombre"].Value + "\" de esta electiva?", "ELIMINAR OPCIÓN")) return;

            if (!Modulos.ConsultasSQL.EliminaMateriaOpcionElectiva(materia.Clave, ClaveOpcion(fila), materia.Carrera.Clave,
                                                                   materia.Plan, materia.AreaEspecializacion))
                Mensajes.MensajeError("Ocurrió un error al eliminar la opción. Por favor, intentelo de nuevo.");
            CargarOpcionesRegistradas();
        }

        private void DgvOpciones_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the column header report RowIndex -1.
            if (e.RowIndex >= 0) indiceOpcion = e.RowIndex;
        }

        // A check box cell keeps its new value in the edit until it is committed, so it is
        // committed at once and the change is saved from CellValueChanged. Mono does not mark the
        // cell dirty when its box is clicked, so the click commits it too.
        private void DgvOpciones_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvOpciones.IsCurrentCellDirty) dgvOpciones.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void DgvOpciones_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks, which have RowIndex -1, and clicks in any other column are ignored.
            if (e.RowIndex >= 0 && dgvOpciones.Columns[e.ColumnIndex].Name == "opcion_activa")
                dgvOpciones.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void DgvOpciones_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only value changes in the opcion_activa column of a data row are saved; all other
            // cell changes return here.
            if (e.RowIndex < 0 || dgvOpciones.Columns[e.ColumnIndex].Name != "opcion_activa") return;

            DataGridViewRow fila = dgvOpciones.Rows[e.RowIndex];
            // The committed check box value is the new state sent to the database; on success the
            // grid is not reloaded.
            bool activa = Convert.ToBoolean(fila.Cells["opcion_activa"].Value);
            if (Modulos.ConsultasSQL.ActualizarEstadoOpcionElectiva(materia.Clave, ClaveOpcion(fila), activa, materia.Carrera.Clave,
                                                                    materia.Plan, materia.AreaEspecializacion)) return;

            Mensajes.MensajeError("Ocurrió un error al actualizar el estado de la opción. Por favor, intentelo de nuevo.");
            // The grid is reloaded after this event ends, to show the stored state again.
            BeginInvoke(new Action(CargarOpcionesRegistradas));
        }

        // Libera componentes para liberar recurso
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
            DataGridViewCellStyle estiloAlterno = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloEncabezados = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCeldas = new DataGridViewCellStyle();
            tlpPrincipal = new TableLayoutPanel();
            tlpDatos = new TableLayoutPanel();
            lblMateria = new Label();
            lblCarrera = new Label();
            lblPlan = new Label();
            tlpAgregar = new TableLayoutPanel();
            lblOpcion = new Label();
            cboOpciones = new ComboBox();
            btnAgregar = new Button();
            dgvOpciones = new DataGridView();
            tlpBotones = new TableLayoutPanel();
            btnEliminar = new Button();
            tlpPrincipal.SuspendLayout();
            tlpDatos.SuspendLayout();
            tlpAgregar.SuspendLayout();
            ((ISupportInitialize)dgvOpciones).BeginInit();
            tlpBotones.SuspendLayout();
            SuspendLayout();
            // 
            // tlpPrincipal
            // 
            tlpPrincipal.BackColor = Color.WhiteSmoke;
            tlpPrincipal.ColumnCount = 1;
            tlpPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPrincipal.Controls.Add(tlpDatos, 0, 0);
            tlpPrincipal.Controls.Add(tlpAgregar, 0, 1);
            tlpPrincipal.Controls.Add(dgvOpciones, 0, 2);
            tlpPrincipal.Controls.Add(tlpBotones, 0, 3);
            tlpPrincipal.Dock = DockStyle.Fill;
            tlpPrincipal.Location = new Point(0, 0);
            tlpPrincipal.Name = "tlpPrincipal";
            tlpPrincipal.Padding = new Padding(10);
            tlpPrincipal.RowCount = 4;
            tlpPrincipal.RowStyles.Add(new RowStyle());
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tlpPrincipal.Size = new Size(784, 511);
            tlpPrincipal.TabIndex = 0;
            // 
            // tlpDatos
            // 
            tlpDatos.AutoSize = true;
            tlpDatos.ColumnCount = 1;
            tlpDatos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpDatos.Controls.Add(lblMateria, 0, 0);
            tlpDatos.Controls.Add(lblCarrera, 0, 1);
            tlpDatos.Controls.Add(lblPlan, 0, 2);
            tlpDatos.Dock = DockStyle.Fill;
            tlpDatos.Location = new Point(13, 13);
            tlpDatos.Name = "tlpDatos";
            tlpDatos.RowCount = 3;
            tlpDatos.RowStyles.Add(new RowStyle());
            tlpDatos.RowStyles.Add(new RowStyle());
            tlpDatos.RowStyles.Add(new RowStyle());
            tlpDatos.Size = new Size(758, 69);
            tlpDatos.TabIndex = 0;
            // 
            // lblMateria
            // 
            lblMateria.Anchor = AnchorStyles.Left;
            lblMateria.AutoSize = true;
            lblMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMateria.Location = new Point(3, 3);
            lblMateria.Margin = new Padding(3);
            lblMateria.Name = "lblMateria";
            lblMateria.Size = new Size(67, 17);
            lblMateria.TabIndex = 0;
            lblMateria.Text = "Materia:";
            // 
            // lblCarrera
            // 
            lblCarrera.Anchor = AnchorStyles.Left;
            lblCarrera.AutoSize = true;
            lblCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCarrera.Location = new Point(3, 26);
            lblCarrera.Margin = new Padding(3);
            lblCarrera.Name = "lblCarrera";
            lblCarrera.Size = new Size(59, 17);
            lblCarrera.TabIndex = 1;
            lblCarrera.Text = "Carrera:";
            // 
            // lblPlan
            // 
            lblPlan.Anchor = AnchorStyles.Left;
            lblPlan.AutoSize = true;
            lblPlan.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlan.Location = new Point(3, 49);
            lblPlan.Margin = new Padding(3);
            lblPlan.Name = "lblPlan";
            lblPlan.Size = new Size(119, 17);
            lblPlan.TabIndex = 2;
            lblPlan.Text = "Plan de estudios:";
            // 
            // tlpAgregar
            // 
            tlpAgregar.ColumnCount = 3;
            tlpAgregar.ColumnStyles.Add(new ColumnStyle());
            tlpAgregar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpAgregar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tlpAgregar.Controls.Add(lblOpcion, 0, 0);
            tlpAgregar.Controls.Add(cboOpciones, 1, 0);
            tlpAgregar.Controls.Add(btnAgregar, 2, 0);
            tlpAgregar.Dock = DockStyle.Fill;
            tlpAgregar.Location = new Point(13, 88);
            tlpAgregar.Name = "tlpAgregar";
            tlpAgregar.RowCount = 1;
            tlpAgregar.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpAgregar.Size = new Size(758, 54);
            tlpAgregar.TabIndex = 1;
            // 
            // lblOpcion
            // 
            lblOpcion.Anchor = AnchorStyles.Left;
            lblOpcion.AutoSize = true;
            lblOpcion.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblOpcion.Location = new Point(3, 18);
            lblOpcion.Name = "lblOpcion";
            lblOpcion.Size = new Size(111, 17);
            lblOpcion.TabIndex = 0;
            lblOpcion.Text = "Materia opción";
            // 
            // cboOpciones
            // 
            cboOpciones.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboOpciones.DropDownStyle = ComboBoxStyle.DropDownList;
            cboOpciones.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboOpciones.FormattingEnabled = true;
            cboOpciones.Location = new Point(127, 15);
            cboOpciones.Margin = new Padding(10, 3, 10, 3);
            cboOpciones.Name = "cboOpciones";
            cboOpciones.Size = new Size(471, 24);
            cboOpciones.TabIndex = 1;
            // 
            // btnAgregar
            // 
            btnAgregar.BackColor = Color.DarkOrange;
            btnAgregar.Cursor = Cursors.Hand;
            btnAgregar.Dock = DockStyle.Fill;
            btnAgregar.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAgregar.Image = Properties.Resources.Add_40971;
            btnAgregar.ImageAlign = ContentAlignment.MiddleLeft;
            btnAgregar.Location = new Point(611, 3);
            btnAgregar.Name = "btnAgregar";
            btnAgregar.Padding = new Padding(10, 0, 0, 0);
            btnAgregar.Size = new Size(144, 48);
            btnAgregar.TabIndex = 2;
            btnAgregar.Text = "Agregar";
            btnAgregar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAgregar.UseVisualStyleBackColor = false;
            btnAgregar.Click += new EventHandler(BtnAgregar_Click);
            // 
            // dgvOpciones
            // 
            dgvOpciones.AllowUserToAddRows = false;
            dgvOpciones.AllowUserToDeleteRows = false;
            dgvOpciones.AllowUserToResizeRows = false;
            estiloAlterno.ForeColor = SystemColors.HotTrack;
            estiloAlterno.SelectionBackColor = SystemColors.GradientInactiveCaption;
            estiloAlterno.SelectionForeColor = SystemColors.HotTrack;
            dgvOpciones.AlternatingRowsDefaultCellStyle = estiloAlterno;
            dgvOpciones.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvOpciones.BackgroundColor = SystemColors.InactiveBorder;
            estiloEncabezados.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezados.BackColor = SystemColors.Control;
            estiloEncabezados.Font = new Font("Microsoft Sans Serif", 10F);
            estiloEncabezados.ForeColor = SystemColors.WindowText;
            estiloEncabezados.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezados.WrapMode = DataGridViewTriState.True;
            dgvOpciones.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            dgvOpciones.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldas.BackColor = SystemColors.Window;
            estiloCeldas.Font = new Font("Microsoft Sans Serif", 10F);
            estiloCeldas.ForeColor = SystemColors.ControlText;
            estiloCeldas.SelectionBackColor = SystemColors.Highlight;
            estiloCeldas.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldas.WrapMode = DataGridViewTriState.False;
            dgvOpciones.DefaultCellStyle = estiloCeldas;
            dgvOpciones.Dock = DockStyle.Fill;
            dgvOpciones.Location = new Point(13, 148);
            dgvOpciones.MultiSelect = false;
            dgvOpciones.Name = "dgvOpciones";
            dgvOpciones.RowHeadersWidth = 30;
            dgvOpciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvOpciones.Size = new Size(758, 290);
            dgvOpciones.TabIndex = 2;
            dgvOpciones.CellMouseClick += new DataGridViewCellMouseEventHandler(DgvOpciones_CellMouseClick);
            dgvOpciones.CurrentCellDirtyStateChanged += new EventHandler(DgvOpciones_CurrentCellDirtyStateChanged);
            dgvOpciones.CellContentClick += new DataGridViewCellEventHandler(DgvOpciones_CellContentClick);
            dgvOpciones.CellValueChanged += new DataGridViewCellEventHandler(DgvOpciones_CellValueChanged);
            // 
            // tlpBotones
            // 
            tlpBotones.ColumnCount = 2;
            tlpBotones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBotones.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tlpBotones.Controls.Add(btnEliminar, 1, 0);
            tlpBotones.Dock = DockStyle.Fill;
            tlpBotones.Location = new Point(13, 444);
            tlpBotones.Name = "tlpBotones";
            tlpBotones.RowCount = 1;
            tlpBotones.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBotones.Size = new Size(758, 54);
            tlpBotones.TabIndex = 3;
            // 
            // btnEliminar
            // 
            btnEliminar.BackColor = Color.DarkOrange;
            btnEliminar.Cursor = Cursors.Hand;
            btnEliminar.Dock = DockStyle.Fill;
            btnEliminar.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnEliminar.Image = Properties.Resources.usertrash_92829;
            btnEliminar.ImageAlign = ContentAlignment.MiddleLeft;
            btnEliminar.Location = new Point(611, 3);
            btnEliminar.Name = "btnEliminar";
            btnEliminar.Padding = new Padding(10, 0, 0, 0);
            btnEliminar.Size = new Size(144, 48);
            btnEliminar.TabIndex = 0;
            btnEliminar.Text = "Eliminar";
            btnEliminar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnEliminar.UseVisualStyleBackColor = false;
            btnEliminar.Click += new EventHandler(BtnEliminar_Click);
            // 
            // FrmElectivasCom
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(784, 511);
            Controls.Add(tlpPrincipal);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "FrmElectivasCom";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Opciones de electiva";
            Load += new EventHandler(FrmElectivasCom_Load);
            tlpPrincipal.ResumeLayout(false);
            tlpPrincipal.PerformLayout();
            tlpDatos.ResumeLayout(false);
            tlpDatos.PerformLayout();
            tlpAgregar.ResumeLayout(false);
            tlpAgregar.PerformLayout();
            ((ISupportInitialize)dgvOpciones).EndInit();
            tlpBotones.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
