/*
 * Shows one of three subject reports for a chosen career and study plan in a read-only grid, under
 * a header holding the faculty's data. Load fills the career, report and order combos, and
 * choosing a career refills the plan combo. The show button checks the selections, then
 * MostrarReporte queries the faculty data and the chosen report. Only when both queries succeed
 * does it fill the header, rebuild the grid columns for that report and bind the rows.
 */
using Materias_Escolar.Modulos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Materias_Escolar
{
    // Reportes de materias, requisitos y equivalencias de una carrera y plan de estudios
    public class FrmReporteMaterias : Form
    {
        // Controles del formulario
        private TableLayoutPanel tlpPrincipal;
        private TableLayoutPanel tlpSeleccion;
        private TableLayoutPanel tlpEncabezado;
        private Label lblCarrera;
        private Label lblPlanEstudios;
        private Label lblReporte;
        private Label lblOrden;
        private ComboBox cboCarrera;
        private ComboBox cboPlanEstudios;
        private ComboBox cboReporte;
        private ComboBox cboOrden;
        private Button btnMostrar;
        private Label lblInstitucion;
        private Label lblFacultad;
        private Label lblDomicilio;
        private Label lblTitulo;
        private DataGridView dgvReporte;
        private IContainer components = null;

        public FrmReporteMaterias()
        {
            InitializeComponent();
            // Runs after InitializeComponent so MedidasPantalla receives a form whose controls
            // already exist.
            ManejoInterfaz.MedidasPantalla(this, 0.7, 0.8);
        }

        private void FrmReporteMaterias_Load(object sender, EventArgs e)
        {
            try
            {
                ManejoInterfaz.LlenarCombobox(cboCarrera, "clave_carrera", "Nombrecarrera", "Listado_Carreras");
                // El valor de cada reporte es su número en Modulos.REPORTE
                ManejoInterfaz.LlenarCombobox(cboReporte, new List<string> { "Materias por plan", "Requisitos", "Equivalencias" });
                // El valor es el orden que reciben los procedimientos: 0 por clave, 1 por nombre
                ManejoInterfaz.LlenarCombobox(cboOrden, new List<string> { "Por clave", "Por nombre" });
                // The order defaults to 0, by clave, and BtnMostrar_Click does not check cboOrden,
                // so a report can be shown without choosing an order.
                cboOrden.SelectedValue = "0";
                // This is turned off because CrearColumnas adds the columns each report needs
                // before the rows are bound.
                dgvReporte.AutoGenerateColumns = false;
            }
            catch (Exception)
            {
                ManejoInterfaz.ManejoError(this);
            }
        }

        private void CboCarrera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The plan combo uses clave_plan_estudios for both value and text and is filled for
            // the chosen career through the lambda. It is passed by ref, so the helper may replace
            // the field itself.
            ManejoInterfaz.LlenarComboboxSecundario(ref cboPlanEstudios, cboCarrera, "clave_plan_estudios", "clave_plan_estudios",
                                                    valor => ConsultasSQL.ObtenerPlanesCarrera(valor));
        }

        private void BtnMostrar_Click(object sender, EventArgs e)
        {
            // Clearing first means a failed check or query leaves no report or title from an
            // earlier run on screen.
            dgvReporte.DataSource = null;
            lblTitulo.Text = "";
            if (!ManejoInterfaz.ValidarComboboxes(new List<ComboBox> { cboCarrera, cboPlanEstudios, cboReporte }))
            {
                Mensajes.MensajeAviso("Por favor, seleccione la carrera, el plan de estudios y el reporte para continuar.", "REPORTE INCOMPLETO");
                return;
            }

            // The career key stays a string while the plan and the order are converted to int, the
            // types the query methods take.
            MostrarReporte((REPORTE)Convert.ToInt32(cboReporte.SelectedValue), cboCarrera.SelectedValue.ToString(),
                           Convert.ToInt32(cboPlanEstudios.SelectedValue), Convert.ToInt32(cboOrden.SelectedValue));
        }

        // Datos de la facultad arriba y renglones del reporte abajo
        private void MostrarReporte(REPORTE reporte, string carrera, int plan, int orden)
        {
            BindingSource BSFacultad = new BindingSource();
            BindingSource BSReporte = new BindingSource();
            // The faculty query runs first and short-circuits, so the report is never queried if
            // it fails. One message covers either failure, and the header and grid stay as the
            // caller cleared them.
            if (!ConsultasSQL.BuscaDatosFacultad(ref BSFacultad) || !ConsultarReporte(reporte, ref BSReporte, carrera, plan, orden))
            {
                Mensajes.MensajeError("Ocurrió un error al generar el reporte. Por favor, intentelo de nuevo.");
                return;
            }

            // The null-conditional reads leave the labels blank when there is no current faculty
            // row.
            DataRowView facultad = BSFacultad?.Current as DataRowView;
            lblInstitucion.Text = facultad?["nombre_institucion"].ToString() ?? "";
            lblFacultad.Text = facultad?["nombre_facultad"].ToString() ?? "";
            lblDomicilio.Text = facultad?["domicilio"].ToString() ?? "";
            // The title joins the visible text of the report and career combos with the numeric
            // plan.
            lblTitulo.Text = cboReporte.Text + " - " + cboCarrera.Text + ", plan " + plan;

            // The columns are rebuilt before DataSource is set, so the new rows bind to this
            // report's columns and not the previous one's.
            CrearColumnas(reporte);
            dgvReporte.DataSource = BSReporte;
        }

        private static bool ConsultarReporte(REPORTE reporte, ref BindingSource BS, string carrera, int plan, int orden)
        {
            switch (reporte)
            {
                case REPORTE.MATERIAS_X_PLAN: return ConsultasSQL.ListadoMaterias(ref BS, carrera, plan, orden);
                case REPORTE.REQUISITOS: return ConsultasSQL.BuscarRequisitosMateriasXPlan(ref BS, carrera, plan, orden);
                // Any value other than the first two, EQUIVALENCIAS included, runs the
                // equivalences query.
                default: return ConsultasSQL.BuscaMateriasEquivalentesXPlan(ref BS, carrera, plan, orden);
            }
        }

        // Cada reporte muestra las columnas que devuelve su procedimiento
        private void CrearColumnas(REPORTE reporte)
        {
            // The previous report's columns are dropped, and the two shared columns always come
            // first. A REPORTE value outside the three cases below gets only those two.
            dgvReporte.Columns.Clear();
            dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaTexto("clave_materia", "Clave"));
            dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaTexto("nombre", "Materia"));
            switch (reporte)
            {
                case REPORTE.MATERIAS_X_PLAN:
                    dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaTexto("nivel", "Nivel"));
                    dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaTexto("creditos", "Créditos"));
                    dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaTexto("NombreTipoMateria", "Tipo"));
                    dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaTexto("NombreAreaEspecializacion", "Área de especialización"));
                    break;
                case REPORTE.REQUISITOS:
                    dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaTexto("clave_materia_requisito", "Clave requisito"));
                    dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaTexto("NombreRequisito", "Requisito"));
                    dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaTexto("estatus", "Estatus"));
                    break;
                case REPORTE.EQUIVALENCIAS:
                    dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaTexto("clave_materia_revalidada", "Clave equivalente"));
                    dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaTexto("NombreEquivalente", "Equivalente"));
                    dgvReporte.Columns.Add(ManejoInterfaz.CrearColumnaCheckBox("incluyente", "Incluyente"));
                    break;
            }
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
            DataGridViewCellStyle estiloEncabezados = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCeldas = new DataGridViewCellStyle();
            tlpPrincipal = new TableLayoutPanel();
            tlpSeleccion = new TableLayoutPanel();
            lblCarrera = new Label();
            lblPlanEstudios = new Label();
            lblReporte = new Label();
            lblOrden = new Label();
            cboCarrera = new ComboBox();
            cboPlanEstudios = new ComboBox();
            cboReporte = new ComboBox();
            cboOrden = new ComboBox();
            btnMostrar = new Button();
            tlpEncabezado = new TableLayoutPanel();
            lblInstitucion = new Label();
            lblFacultad = new Label();
            lblDomicilio = new Label();
            lblTitulo = new Label();
            dgvReporte = new DataGridView();
            tlpPrincipal.SuspendLayout();
            tlpSeleccion.SuspendLayout();
            tlpEncabezado.SuspendLayout();
            ((ISupportInitialize)dgvReporte).BeginInit();
            SuspendLayout();
            // 
            // tlpPrincipal
            // 
            tlpPrincipal.ColumnCount = 1;
            tlpPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpPrincipal.Controls.Add(tlpSeleccion, 0, 0);
            tlpPrincipal.Controls.Add(tlpEncabezado, 0, 1);
            tlpPrincipal.Controls.Add(dgvReporte, 0, 2);
            tlpPrincipal.Dock = DockStyle.Fill;
            tlpPrincipal.Location = new Point(0, 0);
            tlpPrincipal.Name = "tlpPrincipal";
            tlpPrincipal.Padding = new Padding(10);
            tlpPrincipal.RowCount = 3;
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            tlpPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpPrincipal.Size = new Size(984, 561);
            tlpPrincipal.TabIndex = 0;
            // 
            // tlpSeleccion
            // 
            tlpSeleccion.BackColor = Color.WhiteSmoke;
            tlpSeleccion.ColumnCount = 5;
            tlpSeleccion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            tlpSeleccion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
            tlpSeleccion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22F));
            tlpSeleccion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            tlpSeleccion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
            tlpSeleccion.Controls.Add(lblCarrera, 0, 0);
            tlpSeleccion.Controls.Add(lblPlanEstudios, 1, 0);
            tlpSeleccion.Controls.Add(lblReporte, 2, 0);
            tlpSeleccion.Controls.Add(lblOrden, 3, 0);
            tlpSeleccion.Controls.Add(cboCarrera, 0, 1);
            tlpSeleccion.Controls.Add(cboPlanEstudios, 1, 1);
            tlpSeleccion.Controls.Add(cboReporte, 2, 1);
            tlpSeleccion.Controls.Add(cboOrden, 3, 1);
            tlpSeleccion.Controls.Add(btnMostrar, 4, 0);
            tlpSeleccion.Dock = DockStyle.Fill;
            tlpSeleccion.Location = new Point(13, 13);
            tlpSeleccion.Name = "tlpSeleccion";
            tlpSeleccion.RowCount = 2;
            tlpSeleccion.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpSeleccion.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpSeleccion.SetRowSpan(btnMostrar, 2);
            tlpSeleccion.Size = new Size(958, 74);
            tlpSeleccion.TabIndex = 0;
            // 
            // lblCarrera
            // 
            lblCarrera.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblCarrera.AutoSize = true;
            lblCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCarrera.Margin = new Padding(10, 0, 10, 0);
            lblCarrera.Name = "lblCarrera";
            lblCarrera.TabIndex = 0;
            lblCarrera.Text = "Programa Educativo";
            lblCarrera.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPlanEstudios
            // 
            lblPlanEstudios.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblPlanEstudios.AutoSize = true;
            lblPlanEstudios.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlanEstudios.Margin = new Padding(10, 0, 10, 0);
            lblPlanEstudios.Name = "lblPlanEstudios";
            lblPlanEstudios.TabIndex = 1;
            lblPlanEstudios.Text = "Plan de estudios";
            lblPlanEstudios.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblReporte
            // 
            lblReporte.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblReporte.AutoSize = true;
            lblReporte.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblReporte.Margin = new Padding(10, 0, 10, 0);
            lblReporte.Name = "lblReporte";
            lblReporte.TabIndex = 2;
            lblReporte.Text = "Reporte";
            lblReporte.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblOrden
            // 
            lblOrden.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblOrden.AutoSize = true;
            lblOrden.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblOrden.Margin = new Padding(10, 0, 10, 0);
            lblOrden.Name = "lblOrden";
            lblOrden.TabIndex = 3;
            lblOrden.Text = "Orden";
            lblOrden.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboCarrera
            // 
            cboCarrera.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboCarrera.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboCarrera.FormattingEnabled = true;
            cboCarrera.Margin = new Padding(10, 3, 10, 3);
            cboCarrera.Name = "cboCarrera";
            cboCarrera.TabIndex = 4;
            cboCarrera.SelectedIndexChanged += new EventHandler(CboCarrera_SelectedIndexChanged);
            // 
            // cboPlanEstudios
            // 
            cboPlanEstudios.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboPlanEstudios.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPlanEstudios.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboPlanEstudios.FormattingEnabled = true;
            cboPlanEstudios.Margin = new Padding(10, 3, 10, 3);
            cboPlanEstudios.Name = "cboPlanEstudios";
            cboPlanEstudios.TabIndex = 5;
            // 
            // cboReporte
            // 
            cboReporte.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboReporte.DropDownStyle = ComboBoxStyle.DropDownList;
            cboReporte.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboReporte.FormattingEnabled = true;
            cboReporte.Margin = new Padding(10, 3, 10, 3);
            cboReporte.Name = "cboReporte";
            cboReporte.TabIndex = 6;
            // 
            // cboOrden
            // 
            cboOrden.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboOrden.DropDownStyle = ComboBoxStyle.DropDownList;
            cboOrden.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboOrden.FormattingEnabled = true;
            cboOrden.Margin = new Padding(10, 3, 10, 3);
            cboOrden.Name = "cboOrden";
            cboOrden.TabIndex = 7;
            // 
            // btnMostrar
            // 
            btnMostrar.BackColor = Color.DarkOrange;
            btnMostrar.Cursor = Cursors.Hand;
            btnMostrar.Dock = DockStyle.Fill;
            btnMostrar.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnMostrar.ForeColor = SystemColors.ActiveCaptionText;
            btnMostrar.Image = Properties.Resources.Reporte_pdf;
            btnMostrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnMostrar.Margin = new Padding(10);
            btnMostrar.Name = "btnMostrar";
            btnMostrar.TabIndex = 8;
            btnMostrar.Text = "Mostrar reporte";
            btnMostrar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnMostrar.UseVisualStyleBackColor = false;
            btnMostrar.Click += new EventHandler(BtnMostrar_Click);
            // 
            // tlpEncabezado
            // 
            tlpEncabezado.ColumnCount = 1;
            tlpEncabezado.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpEncabezado.Controls.Add(lblInstitucion, 0, 0);
            tlpEncabezado.Controls.Add(lblFacultad, 0, 1);
            tlpEncabezado.Controls.Add(lblDomicilio, 0, 2);
            tlpEncabezado.Controls.Add(lblTitulo, 0, 3);
            tlpEncabezado.Dock = DockStyle.Fill;
            tlpEncabezado.Name = "tlpEncabezado";
            tlpEncabezado.RowCount = 4;
            tlpEncabezado.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpEncabezado.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpEncabezado.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpEncabezado.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tlpEncabezado.TabIndex = 1;
            // 
            // lblInstitucion
            // 
            lblInstitucion.Dock = DockStyle.Fill;
            lblInstitucion.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblInstitucion.ForeColor = SystemColors.Desktop;
            lblInstitucion.Name = "lblInstitucion";
            lblInstitucion.TabIndex = 0;
            lblInstitucion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFacultad
            // 
            lblFacultad.Dock = DockStyle.Fill;
            lblFacultad.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFacultad.Name = "lblFacultad";
            lblFacultad.TabIndex = 1;
            lblFacultad.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDomicilio
            // 
            lblDomicilio.Dock = DockStyle.Fill;
            lblDomicilio.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDomicilio.Name = "lblDomicilio";
            lblDomicilio.TabIndex = 2;
            lblDomicilio.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTitulo
            // 
            lblTitulo.Dock = DockStyle.Fill;
            lblTitulo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.TabIndex = 3;
            lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvReporte
            // 
            dgvReporte.AllowUserToAddRows = false;
            dgvReporte.AllowUserToDeleteRows = false;
            dgvReporte.AllowUserToResizeRows = false;
            dgvReporte.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvReporte.BackgroundColor = Color.White;
            estiloEncabezados.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezados.BackColor = SystemColors.Control;
            estiloEncabezados.Font = new Font("Microsoft Sans Serif", 10F);
            estiloEncabezados.ForeColor = SystemColors.WindowText;
            estiloEncabezados.WrapMode = DataGridViewTriState.True;
            dgvReporte.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            dgvReporte.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldas.BackColor = SystemColors.Window;
            estiloCeldas.Font = new Font("Microsoft Sans Serif", 10F);
            estiloCeldas.ForeColor = SystemColors.ControlText;
            estiloCeldas.SelectionBackColor = SystemColors.Highlight;
            estiloCeldas.SelectionForeColor = SystemColors.HighlightText;
            dgvReporte.DefaultCellStyle = estiloCeldas;
            dgvReporte.Dock = DockStyle.Fill;
            dgvReporte.MultiSelect = false;
            dgvReporte.Name = "dgvReporte";
            dgvReporte.ReadOnly = true;
            dgvReporte.RowHeadersVisible = false;
            dgvReporte.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvReporte.TabIndex = 2;
            // 
            // FrmReporteMaterias
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(984, 561);
            Controls.Add(tlpPrincipal);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "FrmReporteMaterias";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Reportes de materias por plan de estudios";
            Load += new EventHandler(FrmReporteMaterias_Load);
            tlpPrincipal.ResumeLayout(false);
            tlpSeleccion.ResumeLayout(false);
            tlpSeleccion.PerformLayout();
            tlpEncabezado.ResumeLayout(false);
            ((ISupportInitialize)dgvReporte).EndInit();
            ResumeLayout(false);
        }
    }
}
