/*
 * Lets the user find a subject by typing its key or its name, and passes the result to the host
 * through the ResultadoBusqueda event. LlenarAutocompletado must run first. It loads the subject
 * catalog into the materias table, which feeds both the text box suggestions and the name-to-key
 * lookup in ObtenerClaveMateria. A search starts from the button or the Enter key. It turns the
 * text into a key, loads the subject and its plans through ConsultasSQL, builds a Materia with
 * GeneradorObjetos and raises the event. When nothing is found, a warning is shown and no event is
 * raised.
 */
using Materias_Escolar.Modulos;
using Materias_Escolar.Objetos;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Materias_Escolar.Controles
{
    // Barra de búsqueda de materias por clave o nombre
    public class ControlBusqueda : UserControl
    {
        // Entrega la materia encontrada y sus planes de estudio (null si no tiene)
        public event Action<bool, Materia, BindingSource> ResultadoBusqueda;

        // Catálogo de materias (nombre, clave_materia) del autocompletado
        private DataTable materias = new DataTable();

        private TableLayoutPanel tlpBusqueda;
        private Label lblBusqueda;
        private TextBox txtBusqueda;
        private Button btnBuscar;
        private IContainer components = null;

        public ControlBusqueda()
        {
            InitializeComponent();
        }

        public void LlenarAutocompletado()
        {
            // If the query returns null or a source that is not a DataTable, the catalog is left
            // empty, so suggestions and name lookups simply find nothing.
            materias = ConsultasSQL.ObtenerMaterias()?.DataSource as DataTable ?? new DataTable();
            AutoCompleteStringCollection sugerencias = new AutoCompleteStringCollection();
            // Each row adds both its key and its name, so the box suggests either form that a
            // search accepts.
            foreach (DataRow fila in materias.Rows)
            {
                sugerencias.Add(fila["clave_materia"].ToString());
                sugerencias.Add(fila["nombre"].ToString());
            }
            txtBusqueda.AutoCompleteCustomSource = sugerencias;
        }

        private void BuscarMateria()
        {
            string texto = txtBusqueda.Text.Trim();
            int clave = ObtenerClaveMateria(texto);
            // -1 is the not-found marker from ObtenerClaveMateria, so the database is not queried
            // in that case; typing -1 itself also ends up in the not-found message.
            BindingSource BSMateria = (clave == -1) ? null : ConsultasSQL.CargarMateria(clave);
            if (BSMateria == null)
            {
                Mensajes.MensajeAviso("No se encontró ninguna materia con la clave o el nombre \"" + texto + "\".", "MATERIA NO ENCONTRADA");
                return;
            }

            Materia materia = GeneradorObjetos.GenerarObjetoMateria(BSMateria);
            BindingSource BSPlan = ConsultasSQL.CargaMateriaPlan(materia.Clave);
            // Plan data is merged into materia only when the subject has plans; otherwise the
            // event still fires, with a null BSPlan.
            if (BSPlan != null) GeneradorObjetos.GenerarObjetoDatosPlan(BSPlan, materia);

            ResultadoBusqueda?.Invoke(true, materia, BSPlan);
        }

        // Una clave numérica se busca tal cual; un nombre se busca en el catálogo del autocompletado
        private int ObtenerClaveMateria(string texto)
        {
            // A numeric text is used as the key even if no catalog row has it; for example "120"
            // goes straight to CargarMateria, while any other text falls through to the name scan.
            if (int.TryParse(texto, out int clave)) return clave;
            foreach (DataRow fila in materias.Rows)
            {
                // The catalog name is trimmed to match the caller's trimmed text, and the first
                // case-insensitive match wins if names repeat.
                if (string.Equals(fila["nombre"].ToString().Trim(), texto, StringComparison.CurrentCultureIgnoreCase))
                    return Convert.ToInt32(fila["clave_materia"]);
            }
            return -1;
        }

        private void BtnBuscar_Click(object sender, EventArgs e)
        {
            BuscarMateria();
        }

        private void TxtBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // Suppressing the key press keeps the text box from processing Enter any further once
            // the search has handled it.
            e.SuppressKeyPress = true;
            BuscarMateria();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Diseño del control
        private void InitializeComponent()
        {
            tlpBusqueda = new TableLayoutPanel();
            lblBusqueda = new Label();
            txtBusqueda = new TextBox();
            btnBuscar = new Button();
            tlpBusqueda.SuspendLayout();
            SuspendLayout();
            // 
            // tlpBusqueda
            // 
            tlpBusqueda.ColumnCount = 3;
            tlpBusqueda.ColumnStyles.Add(new ColumnStyle());
            tlpBusqueda.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBusqueda.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpBusqueda.Controls.Add(lblBusqueda, 0, 0);
            tlpBusqueda.Controls.Add(txtBusqueda, 1, 0);
            tlpBusqueda.Controls.Add(btnBuscar, 2, 0);
            tlpBusqueda.Dock = DockStyle.Fill;
            tlpBusqueda.Location = new Point(0, 0);
            tlpBusqueda.Name = "tlpBusqueda";
            tlpBusqueda.RowCount = 1;
            tlpBusqueda.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBusqueda.Size = new Size(977, 73);
            tlpBusqueda.TabIndex = 0;
            // 
            // lblBusqueda
            // 
            lblBusqueda.Anchor = AnchorStyles.Left;
            lblBusqueda.AutoSize = true;
            lblBusqueda.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblBusqueda.Location = new Point(3, 26);
            lblBusqueda.Name = "lblBusqueda";
            lblBusqueda.Size = new Size(250, 20);
            lblBusqueda.TabIndex = 0;
            lblBusqueda.Text = "Buscar materia (clave o nombre)";
            // 
            // txtBusqueda
            // 
            txtBusqueda.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtBusqueda.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtBusqueda.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtBusqueda.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtBusqueda.Location = new Point(266, 23);
            txtBusqueda.Margin = new Padding(10, 3, 10, 3);
            txtBusqueda.Name = "txtBusqueda";
            txtBusqueda.Size = new Size(561, 26);
            txtBusqueda.TabIndex = 1;
            txtBusqueda.KeyDown += new KeyEventHandler(TxtBusqueda_KeyDown);
            // 
            // btnBuscar
            // 
            btnBuscar.BackColor = Color.DarkOrange;
            btnBuscar.Cursor = Cursors.Hand;
            btnBuscar.Dock = DockStyle.Fill;
            btnBuscar.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnBuscar.ForeColor = SystemColors.ActiveCaptionText;
            btnBuscar.Image = Properties.Resources.buscar;
            btnBuscar.ImageAlign = ContentAlignment.MiddleLeft;
            btnBuscar.Location = new Point(840, 3);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new Size(134, 67);
            btnBuscar.TabIndex = 2;
            btnBuscar.Text = "Buscar";
            btnBuscar.UseVisualStyleBackColor = false;
            btnBuscar.Click += new EventHandler(BtnBuscar_Click);
            // 
            // ControlBusqueda
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpBusqueda);
            Name = "ControlBusqueda";
            Size = new Size(977, 73);
            tlpBusqueda.ResumeLayout(false);
            tlpBusqueda.PerformLayout();
            ResumeLayout(false);
        }
    }
}
