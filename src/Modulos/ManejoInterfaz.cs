/*
 * Shared WinForms helpers: they size a form against the primary screen, show an error and close
 * the form, build DataGridView columns with common styling, color rows, and clear, enable or
 * validate input controls. Comboboxes follow one convention throughout. Each option list starts
 * with a "-1"/"Seleccionar" entry, AsignarOpciones selects "-1" after binding,
 * ReiniciarSeleccionComboboxes resets to it, and ValidarComboboxes treats "-1" as no choice.
 * Validation paints failing controls LightCoral, and the clearing helpers set them back to
 * SystemColors.Window.
 */
using Materias_Escolar.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Materias_Escolar.Modulos
{
    static class ManejoInterfaz
    {
        /// <summary>
        /// ancho and alto are fractions of the primary screen, not of the screen the form is on.
        /// For example, 0.8 and 0.8 on a 1920x1080 screen give a 1536x864 form, with fractions
        /// truncated by the int cast.
        /// </summary>
        public static void MedidasPantalla(Form form, double ancho, double alto)
        {
            int ANCHO_PRIMARIO  = Screen.PrimaryScreen.Bounds.Width;
            int ALTO_PRIMARIO   = Screen.PrimaryScreen.Bounds.Height;

            int ANCHO_FORM      = (int)(ANCHO_PRIMARIO  * ancho);
            int ALTO_FORM       = (int)(ALTO_PRIMARIO   * alto);

            form.Size               = new Size(ANCHO_FORM, ALTO_FORM);
            form.StartPosition      = FormStartPosition.CenterScreen;

        }

        /// <summary>
        /// A null or empty mensaje falls back to the generic load-error text. The form is closed
        /// after the message call returns.
        /// </summary>
        public static void ManejoError(Form form, string mensaje = "")
        {
            if (String.IsNullOrEmpty(mensaje))
                mensaje = "Ocurrió un error al cargar la información. Por favor intentelo de nuevo.";

            Mensajes.MensajeError(mensaje);

            form.Close();
        }

        #region COLUMNAS
        /// <summary>
        /// DataPropertyName equals the column name, so the grid binds the column to the data field
        /// with that name. The column is read-only. A null config is replaced by a default
        /// ConfigColumna.
        /// </summary>
        public static DataGridViewTextBoxColumn CrearColumnaTexto(string nombre, string encabezado, ConfigColumna config = null)
        {
            if (config is null) config = new ConfigColumna();

            DataGridViewTextBoxColumn columna = new DataGridViewTextBoxColumn
            {
                Name                = nombre,
                HeaderText          = encabezado,
                DataPropertyName    = nombre,
                ReadOnly            = true
            };

            AsignarEstilosColumnas(columna, config);

            return columna;
        }

        /// <summary>
        /// Unlike text columns, checkbox columns are left editable.
        /// </summary>
        public static DataGridViewCheckBoxColumn CrearColumnaCheckBox(string nombre, string encabezado, ConfigColumna config = null)
        {
            if (config is null) config = new ConfigColumna();
            DataGridViewCheckBoxColumn columna = new DataGridViewCheckBoxColumn
            {
                Name = nombre,
                HeaderText = encabezado,
                DataPropertyName = nombre,
                ReadOnly = false
            };

            AsignarEstilosColumnas(columna, config);

            return columna;
        }

        // Metodo con configuracion general para todas las columnas que se manejan en los datagridview
        private static void AsignarEstilosColumnas(DataGridViewColumn columna, ConfigColumna config)
        {
            columna.Visible                     = config.Visible;
            columna.DefaultCellStyle.WrapMode   = config.Multilinea     ? DataGridViewTriState.True : DataGridViewTriState.False;
            columna.DefaultCellStyle.Alignment  = config.Centrado       ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            // AnchoAjustado sizes the column to its content and adds 50-pixel padding on the left
            // and right. Otherwise the column uses Fill and shares the grid's remaining width.
            columna.AutoSizeMode                = config.AnchoAjustado  ? DataGridViewAutoSizeColumnMode.AllCells : DataGridViewAutoSizeColumnMode.Fill;
            columna.SortMode                    = config.Sorteable      ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            if(config.AnchoAjustado) columna.DefaultCellStyle.Padding = new Padding(50,0,50,0);
        }
        #endregion

        #region COLOREAR RENGLONES

        /// <summary>
        /// Any status other than ERROR or MARCADO resets the row to the window color, which also
        /// removes an earlier mark.
        /// </summary>
        public static void ColorearRenglon(DataGridViewRow renglon, ESTATUS_RENGLON estatus)
        {
            switch (estatus)
            {
                case ESTATUS_RENGLON.ERROR      : renglon.DefaultCellStyle.BackColor = Color.LightCoral; break;
                case ESTATUS_RENGLON.MARCADO    : renglon.DefaultCellStyle.BackColor = Color.PaleGreen; break;
                default                         : renglon.DefaultCellStyle.BackColor = SystemColors.Window; break;
            }
        }
        #endregion

        #region CONTROLES
        /// <summary>
        /// A null list is skipped, so callers pass only the kinds of control they have. Checkboxes
        /// are cleared by unchecking them.
        /// </summary>
        public static void LimpiarDatos(    List<TextBox> textBoxes         = null, 
                                            List<ComboBox> comboBoxes       = null, 
                                            List<CheckBox> checkboxes       = null)
        {
            if(textBoxes   != null)  LimpiarTextoControles(textBoxes);
            if(comboBoxes  != null)  ReiniciarSeleccionComboboxes(comboBoxes);
            if(checkboxes  != null)  MarcarCheckBox(checkboxes, false);
        }
        public static void HabilitarDatos(  bool habilitar, 
                                            List<TextBox> textBoxes         = null, 
                                            List<ComboBox> comboBoxes       = null, 
                                            List<CheckBox> checkboxes       = null)
        {
            if (textBoxes  != null)   HabilitarControles(textBoxes, habilitar);
            if (comboBoxes != null)   HabilitarControles(comboBoxes, habilitar);
            if (checkboxes != null)   HabilitarControles(checkboxes, habilitar);
        }

        /// <summary>
        /// Also resets the background that ValidarTextboxes may have painted LightCoral.
        /// </summary>
        public static void LimpiarTextoControles<T>(List<T> controles) where T : Control
        {
            foreach (T control in controles)
            {
                control.Text        = "";
                control.BackColor   = SystemColors.Window;
            }
        }
        public static void ReiniciarSeleccionComboboxes(List<ComboBox> comboboxes)
        {
            foreach (ComboBox cb in comboboxes)
            {
                // Setting "-1" selects the placeholder entry that AsignarOpciones adds to every
                // list.
                cb.SelectedValue    = "-1";
                cb.BackColor        = SystemColors.Window;
            }
        }
        public static void HabilitarControles<T>(List<T> controles, bool habilitar) where T : Control
        {
            foreach (T control in controles)
                control.Enabled = habilitar;
        }
        public static void MarcarCheckBox(List<CheckBox> controles, bool marcado)
        {
            foreach (CheckBox control in controles)
                control.Checked = marcado;
        }

        // Iluminar campos vacios
        // Marcar campos como incorrectos/incompletos
        #region VALIDAR CONTROLES
        public static bool ValidarControles(List<TextBox> textBoxes, List<ComboBox> comboBoxes)
        {   // Todas las validaciones se compolen para que no se detenga con algun controles vacio

            bool textBoxValid = ValidarTextboxes(textBoxes);
            bool comboBoxValid = ValidarComboboxes(comboBoxes);

            // Neither list may be null, because each validator enumerates its list.
            return textBoxValid && comboBoxValid;
        }

        public static bool ValidarTextboxes(List<TextBox> textBoxes)
        {
            bool valido = true;
            foreach (TextBox textBox in textBoxes)
            {
                // Only empty text fails; text that is all spaces counts as filled.
                bool esNulo = string.IsNullOrEmpty(textBox.Text);
                textBox.BackColor = esNulo ? Color.LightCoral : SystemColors.Window;
                if (esNulo) valido = false;
            }
            return valido;
        }
        public static bool ValidarComboboxes(List<ComboBox> comboBoxes)
        {
            bool valido = true;
            foreach (ComboBox comboBox in comboBoxes)
            {
                // Fails when nothing is selected (null) or when the placeholder "-1" is selected.
                bool esValido           = comboBox.SelectedValue != null && comboBox.SelectedValue.ToString() != "-1";
                comboBox.BackColor      = esValido ? SystemColors.Window : Color.LightCoral;
                if (!esValido) valido   = false;
            }
            return valido;
        }
        #endregion

        #endregion

        #region COMBOBOX
        public static void VaciarCombobox(ComboBox combobox)
        {
            // DataSource must be cleared first, because Items.Clear throws while the combobox is
            // data-bound.
            combobox.DataSource = null;
            combobox.Items.Clear();
        }
        public static void LlenarCombobox(ComboBox combobox, List<Opcion> listaOpciones)
        {
            AsignarOpciones(combobox, listaOpciones);
        }
        /// <summary>
        /// The values are list positions as strings ("0", "1", ...), not the texts themselves.
        /// </summary>
        public static void LlenarCombobox(ComboBox combobox, List<string> opciones)
        {
            List<Opcion> listaOpciones = GenerarListadoOpciones(opciones);
            AsignarOpciones(combobox, listaOpciones);
        }
        public static void LlenarCombobox(ComboBox combobox, string nombreValor, string nombreMostrar, string NombreCatalogo = "")
        {
            // If CargaCatalogo returns null or its DataSource is not a DataTable, an empty table
            // is used, so the combobox gets only the placeholder.
            DataTable DT = ConsultasSQL.CargaCatalogo(NombreCatalogo)?.DataSource as DataTable ?? new DataTable();
            List<Opcion> listaOpciones = GenerarListadoOpciones(DT, nombreValor, nombreMostrar);
            AsignarOpciones(combobox, listaOpciones);
        }
        public static void LlenarCombobox(ComboBox combobox, string nombreValor, string nombreMostrar, BindingSource BS)
        {
            // A null BindingSource, or one not backed by a DataTable, also leaves only the
            // placeholder.
            DataTable DT = BS?.DataSource is DataTable ? (DataTable)BS.DataSource : new DataTable();
            List<Opcion> listaOpciones = GenerarListadoOpciones(DT, nombreValor, nombreMostrar);
            AsignarOpciones(combobox, listaOpciones);
        }
        public static void LlenarComboboxSecundario(ref ComboBox cboHijo, ComboBox cboPadre, string nombreValor, string nombreMostrar, Func<string, BindingSource> obtenerDatos)
        {
            // The parent's value is read without a null check, so a parent with no SelectedValue
            // throws. When the parent is on "-1" the child is disabled, but it is still filled
            // from obtenerDatos("-1").
            string seleccionado                 = cboPadre.SelectedValue.ToString();
            VaciarCombobox(cboHijo);
            cboHijo.Enabled                     = (seleccionado != "-1");
            BindingSource BS                    = obtenerDatos(seleccionado);
            LlenarCombobox(cboHijo, nombreValor, nombreMostrar, BS);
        }
        private static void AsignarOpciones(ComboBox combobox, List<Opcion> listaOpciones)
        {
            // Binds to the Opcion properties Valor and Mostrar, then selects the "-1" placeholder
            // so nothing real starts selected.
            combobox.ValueMember    = "Valor";
            combobox.DisplayMember  = "Mostrar";
            combobox.DataSource     = listaOpciones;
            combobox.SelectedValue  = "-1";
        }

        /// <summary>
        /// Rebuilds the table with only the two named columns, both typed as string, and replaces
        /// the caller's table through ref. Nulls become empty strings. A value longer than 255
        /// characters throws on assignment because of MaxLength.
        /// </summary>
        private static void ConvertirColumnasEnTexto(ref DataTable DT, string valor, string texto)
        {
            DataTable tempDataTable = new DataTable();
            foreach (DataColumn column in DT.Columns)
            {
                if (column.ColumnName != valor && column.ColumnName != texto) continue;

                DataColumn newColumn    = new DataColumn(column.ColumnName, typeof(string));
                newColumn.MaxLength     = 255;
                tempDataTable.Columns.Add(newColumn);
            }
            foreach (DataRow row in DT.Rows)
            {
                DataRow newRow = tempDataTable.NewRow();

                foreach (DataColumn column in DT.Columns)
                {
                    if (column.ColumnName != valor && column.ColumnName != texto) continue;

                    newRow[column.ColumnName] = row[column.ColumnName]?.ToString();
                }
                tempDataTable.Rows.Add(newRow);
            }
            DT = tempDataTable;
        }
        /// <summary>
        /// Values pass through ToString, so numeric keys become strings that match the "-1" string
        /// comparisons, and DBNull becomes "". A column name that is not in the table throws.
        /// </summary>
        private static List<Opcion> GenerarListadoOpciones(DataTable DT, string nombreValor, string nombreMostrar)
        {
            List<Opcion> opciones = new List<Opcion>()
            {
                new Opcion("-1", "Seleccionar"),
            };

            foreach (DataRow fila in DT.Rows)
            {
                string valor    = fila[nombreValor].ToString();
                string mostrar  = fila[nombreMostrar].ToString();
                opciones.Add(new Opcion(valor, mostrar));
            }
            return opciones;
        }

        private static List<Opcion> GenerarListadoOpciones(List<string> opciones)
        {
            List<Opcion> listaOpciones = new List<Opcion>()
            {
                new Opcion("-1", "Seleccionar"),
            };

            // For example, {"A","B"} produces ("-1","Seleccionar"), ("0","A") and ("1","B").
            for (int i = 0; i < opciones.Count; i++)
            {
                string posicion = i.ToString();
                string mostrar = opciones[i];
                listaOpciones.Add(new Opcion(posicion, mostrar));
            }
            return listaOpciones;
        }
        #endregion
    }
}
