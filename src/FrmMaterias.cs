/*
 * A Windows Forms screen for finding, creating and editing a subject (materia) and its
 * per-study-plan details, all read and written through Modulos.ConsultasSQL. A search control
 * hands a found subject and its plan list to ResultadosBusqueda, which fills the subject fields,
 * the plan fields for the entry at indiceCP, the plan grid and the button states. Three fields
 * hold the shared state: materia (the loaded subject, null when none), indiceCP (index into
 * materia.LDetalles, -1 when no plan is chosen) and accion (whether the next save inserts or
 * updates). Add and modify buttons unlock one field group; save builds objects from the fields,
 * writes them, then reloads the subject from the database. Side buttons open modal forms for the
 * selected plan entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Materias_Escolar
{
    /// <summary>
    /// Every handler reads or replaces the same three fields, so the order in which they set
    /// materia, indiceCP and accion decides what the next display or save uses.
    /// </summary>
    public class FrmMaterias : Form
    {
        // Campos privados
        // Objetos
        private Materias_Escolar.Objetos.Materia materia;

        // Indice seleccion tablas
        private int indiceCP;

        // Guarda la accion ha realizar (agregar o actualizar)
        private Modulos.ACCION accion;

        // Controles del formulario
        private Button btnAgregar;
        private Button btnModificar;
        private Button btnAgregarMP;
        private Button btnGuardar;
        private Button btnCancelar;
        private Button btnEquivalencias;
        private Button btnRequisitos;
        private Button btnLimpiarFormulario;
        private Button btnReportes;
        private Button btnAgregaLab;
        private Panel panelPrincipal;
        private Label lblMateriasCoinciden;
        /// <summary>
        /// Read-only, single-selection grid of the subject's plans; its clave_carrera,
        /// clave_plan_estudios and Clave_Area_Especializacion cells are read back by name in
        /// BuscarDetallesMateria to find the matching entry in materia.LDetalles.
        /// </summary>
        private DataGridView dgvMateriasPlan;
        private Label label31;
        private TextBox txtClaveMateria;
        private Label lblNombreMateria;
        private Label lblduracionexamen;
        private TextBox txtNombreMateria;
        private TextBox txtDuracionExamen;
        private ComboBox cboMateriaComun;
        private Label lblMateriaCertificado;
        private TextBox txtNombreMatCertificado;
        private Label lblHorasSemana;
        private Label lblHorasTeoricas;
        private Label lblHorasPracticas;
        private TextBox txtHorasSemana;
        private TextBox txtHorasTeoria;
        private TextBox txtHorasPractica;
        private Label lblTipoAula;
        private TextBox txtClaveEntidad;
        private ComboBox cboTipoAula;
        private Label lblentidad;
        private TextBox txtClaveHabitat;
        private Label lblMateriaComun;
        private Label lblclavehabitat;
        private Label lbldepto;
        private ComboBox cboDepto;
        private ComboBox cboArea;
        private ComboBox cboClasificacion;
        private Label lblClasificacion;
        private Label lblAreaMateria;
        private Button btnPonderacion;
        private CheckBox checkPonderacionA;
        private CheckBox checkBoxImparticionA;
        private TextBox textNumExPLan;
        private TextBox textNumPacialPlan;
        private Label lbFinales;
        private Label lbParciales;
        private ComboBox cboModular;
        private Label lbModular;
        private Label lblCarrera;
        private ComboBox cboPlanEstudios;
        private Label lblPlanEstudios;
        private Label lbltipologia;
        private ComboBox cboSeleccionarLibre;
        private ComboBox cboAplicaPasantia;
        private ComboBox cboAplicaRegus;
        private ComboBox cboTipologia;
        private ComboBox cboCarrera;
        private Label lblAreaEspecializacion;
        private Label lblSeleccionLibre;
        private Label lblAplicaRegu;
        private Label lblAplicaPasantia;
        private ComboBox cboAreaEspecializacion;
        /// <summary>
        /// The only way a subject enters the form from outside: Load wires its ResultadoBusqueda
        /// event to ResultadosBusqueda.
        /// </summary>
        private Materias_Escolar.Controles.ControlBusqueda controlBusqueda1;
        private TableLayoutPanel tlpInformacionMateria;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lblMateria;
        private TableLayoutPanel tableLayoutPanel8;
        private TextBox txtPosicionMateria;
        private Label lblDibujaMateria;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tlpDatosPlan;
        private Label lbDatosPlan;
        private TableLayoutPanel tlpFormularios;
        private TableLayoutPanel tlpTablaPlanes;
        private TableLayoutPanel tlpBotonesMateria;
        private TableLayoutPanel tableLayoutPanel10;
        private Button btnModificarMP;
        private Button btnGuardarMP;
        private Button btnCancelarMP;
        private TableLayoutPanel tlpOpciones;
        private TableLayoutPanel tlpPrincip;
        private Button btnOpcionesElectiva;
        private TextBox txtCreditos;
        private Label lbCreditos2;
        private TableLayoutPanel tableLayoutPanel11;
        private Label lbTipo2;
        private ComboBox cboTipoMateria;
        private TextBox txtNivel;
        private Label lbNivel2;
        private ComboBox cboAceptaLiterales;
        private Label lbLiterales2;
        private IContainer components = null;

        // Inicialización de componentes en el diseñador
        public FrmMaterias(string ConexionDatos)
        {
            // The connection string is a static member of ConsultasSQL, so it is stored before
            // InitializeComponent and before Load runs any query, and it stays set for every later
            // call made through that class.
            Modulos.ConsultasSQL.cadenaConexion = ConexionDatos;
            InitializeComponent();
            // Pantalla ocupa 90% de alto y ancho
            Modulos.ManejoInterfaz.MedidasPantalla(this, 0.9, 0.9);
        }
        // Evento Load formulario, carga, verifica y configura inicialización de la interfaz
        void FrmMaterias_Load(object sender, EventArgs e)
        {
            try
            {
                // Search results reach the form only through this handler, each one arriving with
                // its own reiniciaSeleccion flag, subject and plan list.
                controlBusqueda1.ResultadoBusqueda += ResultadosBusqueda;

                // Inicializa controles de formulario y llena combobox
                InicializarControles();

                // Deshabilita todos los botones al inicio
                ManejoBotones(false, false);

                // The subject combos are filled only here, while the plan combos are also refilled
                // on every displayed search result.
                CargarComboboxesMateria();
                CargarComboboxesMateriaPlan();
                // -1 means no plan entry is chosen; HabilitarBotonesDetallesPlan keeps the
                // modify-plan button off until this is above -1.
                indiceCP = -1;
            }
            catch (OperationCanceledException c)
            {
                // Cancellation shows its own message, while any other exception is reported with
                // an empty message; in both cases the form stays open.
                Modulos.ManejoInterfaz.ManejoError(this, c.Message);
            }
            catch (Exception)
            {
                Modulos.ManejoInterfaz.ManejoError(this, "");
            }
        }

        // Evento shown, actualiza scroll al mostrar el formulario
        void FrmMaterias_Shown(object sender, EventArgs e)
        {
            // Runs after Load, so the panel starts at its top-left corner even if loading moved
            // the scroll position.
            ActualizarScroll();
        }

        // Inicializa los componentes del formulario habilitando los que se llenan con información
        // de las bases de datos
        private void InicializarControles()
        {
            // InicializarControles runs on Load and again after each successful subject save, so
            // this refill repeats after every save.
            controlBusqueda1.LlenarAutocompletado();

            // Deshabilita los controles del formulario de Materia
            AccionDatosMateria(Modulos.FORMULARIO.DESHABILITAR);

            // Deshabilita los controles del formulario de Plan de materia
            AccionDatosplan(Modulos.FORMULARIO.DESHABILITAR);

            // Inicializa tablas planes de estudio
            InicializaDatagridMateriaPlan();
        }

        // Actualiza el scroll del formulario al inicio.
        private void ActualizarScroll()
        {
            // Setting AutoScrollPosition to (0, 0) scrolls the main panel back to its top-left
            // corner; called after every search result and form clear.
            panelPrincipal.AutoScrollPosition = new Point(0, 0);
        }

        private void CargarComboboxesMateria()
        {
            // Each call passes the combo, two column names and a list source to LlenarCombobox;
            // the values later assigned through SelectedValue elsewhere in this form must match
            // the values these lists provide.
            Modulos.ManejoInterfaz.LlenarCombobox(cboClasificacion, "clave_clasificacion", "Nombrefsd", "Listado_Clasifica_Materias");
            Modulos.ManejoInterfaz.LlenarCombobox(cboTipoAula, "tipo_aula", "NombreTipoAula", "Listado_Tipos_Aula");
            Modulos.ManejoInterfaz.LlenarCombobox(cboArea, "clave_area", "NombreArea", "Listado_Areas");
            Modulos.ManejoInterfaz.LlenarCombobox(cboTipologia, "clave_tipologia", "NombreTipologiaMateria", "Listado_Tipologia_Materias");
            Modulos.ManejoInterfaz.LlenarCombobox(cboMateriaComun, "SeleccionComun", "NombreComun", "Listado_Comun");
        }

        private void CargarComboboxesMateriaPlan()
        {
            // Called again from ResultadosBusqueda, so each displayed subject gets freshly loaded
            // plan lists before its plan values are selected.
            Modulos.ManejoInterfaz.LlenarCombobox(cboCarrera, "clave_carrera", "Nombrecarrera", "Listado_Carreras");
            Modulos.ManejoInterfaz.LlenarCombobox(cboAplicaRegus, "SeleccionRegus", "NombreRegus", "Listado_Regus");
            Modulos.ManejoInterfaz.LlenarCombobox(cboAplicaPasantia, "SeleccionPasantia", "NombrePasantia", "Listado_Pasantia");
            Modulos.ManejoInterfaz.LlenarCombobox(cboSeleccionarLibre, "SeleccionLibre", "NombreLibre", "Listado_Seleccion");
            Modulos.ManejoInterfaz.LlenarCombobox(cboAreaEspecializacion, "Clave_Area_Especializacion", "Aespecializacion", "Listado_Areaespecializacion");
            Modulos.ManejoInterfaz.LlenarCombobox(cboModular, "CModular", "Modular", "Listado_Modular");
            Modulos.ManejoInterfaz.LlenarCombobox(cboTipoMateria, "clave_tipo", "NombreTipoMateria", "Listado_Tipos_Materia");
            Modulos.ManejoInterfaz.LlenarCombobox(cboAceptaLiterales, "ALiterales", "NombreLiterales", "Listado_Literales");
        }

        // Funciones Enlazadas
        private void CboArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cascade: whenever the area changes, including when MuestraDatosmateria sets it in
            // code, the department list is rebuilt from ObtenerDepartamentos for the new area
            // value.
            Modulos.ManejoInterfaz.LlenarComboboxSecundario(ref cboDepto, cboArea, "clave_departamento", "NombreDepartamento",
                                                            valor => Modulos.ConsultasSQL.ObtenerDepartamentos(valor));
        }

        private void CboCarrera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cascade: a career change rebuilds the plan list from ObtenerPlanesCarrera;
            // clave_plan_estudios is both value and display, so the plan key itself is shown.
            Modulos.ManejoInterfaz.LlenarComboboxSecundario(ref cboPlanEstudios, cboCarrera, "clave_plan_estudios", "clave_plan_estudios",
                                                           valor => Modulos.ConsultasSQL.ObtenerPlanesCarrera(valor));
        }

        private void InicializaDatagridMateriaPlan()
        {
            // Without AutoGenerateColumns off, binding would add one column per source field;
            // Columns.Clear keeps repeated calls after each save from stacking a second set of six
            // columns.
            dgvMateriasPlan.AutoGenerateColumns = false;
            dgvMateriasPlan.Columns.Clear();
            // The first arguments match the cell names read by BuscarDetallesMateria, so renaming
            // one means renaming the other.
            dgvMateriasPlan.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("clave_materia", "Clave Materia"));
            dgvMateriasPlan.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("nombre", "Nombre"));
            dgvMateriasPlan.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("clave_carrera", "Clave de carrera"));
            dgvMateriasPlan.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("NombreCarrera", "Carrera"));
            dgvMateriasPlan.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("clave_plan_estudios", "Plan de estudios"));
            dgvMateriasPlan.Columns.Add(Modulos.ManejoInterfaz.CrearColumnaTexto("Clave_Area_Especializacion", "Area de especialización"));
        }

        /// <summary>
        /// Used after every successful save so the form shows what the database now holds rather
        /// than what was typed.
        /// </summary>
        private void RecargarInformacionMateria()
        {
            // Busca información de la materia y sus Planes en las bases de datos
            BindingSource BSPlan = new BindingSource();
            // BSPlan starts as an empty BindingSource; when the subject cannot be reloaded it
            // stays that empty, non-null object, so ResultadosBusqueda sets indiceCP to 0 and
            // shows the previous subject.
            BuscarInformacionMateria(ref BSPlan);

            // Muestra la función resultado de búsqueda con el resultado anterior
            ResultadosBusqueda(true, materia, BSPlan);
        }

        private void BuscarInformacionMateria(ref BindingSource BSPlan)
        {
            // Obtiene información de la materia
            BindingSource BSmateria = Modulos.ConsultasSQL.CargarMateria(materia.Clave);

            if (BSmateria != null)
            {
                // The field is replaced before the plans are loaded, so the plan lookup and
                // everything after it work on the freshly read subject.
                materia = Modulos.GeneradorObjetos.GenerarObjetoMateria(BSmateria);
                BSPlan = BuscarInformacionPlanesMateria(materia);
            }
            else
            {
                Mensajes.MensajeError("Ocurrió un error al recargar la información actualizada. Por favor realice la búsqueda de la materia nuevamente.");
            }
        }

        // Busca información sobre los planes de estudios de la materia, 
        // si la materia tiene algún plan de estudios entonces recarga toda la información de la materia 
        private BindingSource BuscarInformacionPlanesMateria(Objetos.Materia materia)
        {
            // A null result means no plan rows; the caller then passes null on, which sets
            // indiceCP to -1 and leads to the no-plan question.
            BindingSource planEstudios = Modulos.ConsultasSQL.CargaMateriaPlan(materia.Clave);
            // The subject passed here is the one the caller has just stored in the field, so the
            // plan data is built with that same object.
            if (planEstudios != null) Modulos.GeneradorObjetos.GenerarObjetoDatosPlan(planEstudios, materia);
            return planEstudios;
        }

        // Determina si se deben reiniciar los componentes.
        // Manda llamar a las funciones correspondientes para cargar en el formulario búsquedas de materia y plan.
        private void ResultadosBusqueda(bool reiniciaSeleccion, Objetos.Materia materia, BindingSource BSPlan = null)
        {
            ActualizarScroll();
            // Only a reset moves the selection: a plan list gives indiceCP 0 (first entry), null
            // gives -1; with reiniciaSeleccion false, as in both cancel buttons, the current index
            // is kept.
            if (reiniciaSeleccion) indiceCP = (BSPlan == null) ? -1 : 0;
            this.materia = materia;

            // The field is assigned before this check, so a null subject also clears the form's
            // current subject; nothing is displayed in that case, which is what happens when
            // cancelling after Agregar.
            if (this.materia == null) return;

            CargarComboboxesMateriaPlan();
            MuestraDatosmateria(materia);
            MuestraDatosPlan();
            // Runs after the plan fields are shown so the type it checks comes from the entry at
            // indiceCP that is now displayed.
            ValidarLaboratorio();

            // The grid is rebound, and the no-plan question asked, only when the selection was
            // reset.
            if (reiniciaSeleccion) MostrarPlanesMateria(BSPlan);
        }

        private void MostrarPlanesMateria(BindingSource BSPlan)
        {
            // Unbinding first drops the previous subject's rows before the new source, or nothing,
            // is attached.
            dgvMateriasPlan.DataSource = null;

            if (BSPlan != null)
            {
                dgvMateriasPlan.DataSource = BSPlan;
                // Puts both button groups back in browse mode; with a subject loaded and indiceCP
                // 0 this enables add, modify, add-plan and modify-plan.
                ManejoBotones(false, false);
            }
            else
            {
                // Answering yes calls the add-plan click handler directly, putting the plan fields
                // in insert mode for this subject.
                if (Mensajes.MensajePregunta("Actualmente, esta materia no está vinculada a ningún plan de estudios.¿Desea realizar la asignación correspondiente?", "MATERIA SIN PLAN ASIGNADO"))
                    BtnAgregaMP_Click(null, null);
                else
                    ManejoBotones(false, false);
            }
        }

        private void MuestraDatosmateria(Objetos.Materia materia)
        {
            if (materia == null) return;

            txtClaveMateria.Text = materia.Clave.ToString();
            txtClaveHabitat.Text = materia.ClaveInterna;
            txtNombreMateria.Text = materia.Nombre;
            // Set after the name because setting txtNombreMateria fires
            // TxtNombreMateria_TextChanged, which overwrites this box with a lowercase copy; this
            // line then restores the stored certificate name.
            txtNombreMatCertificado.Text = materia.NombreConstancias;
            txtDuracionExamen.Text = materia.DuracionExamen.ToString();
            txtHorasSemana.Text = materia.Horas.Semana.ToString();
            txtHorasPractica.Text = materia.Horas.Practica.ToString();
            txtHorasTeoria.Text = materia.Horas.Teoria.ToString();
            txtClaveEntidad.Text = materia.ClaveEntidad;


            // The area is set before the department because the area change refills cboDepto;
            // setting the department first would have it wiped by that refill.
            cboArea.SelectedValue = materia.Area.Clave.ToString();
            cboDepto.SelectedValue = materia.Departamento.Clave.ToString();
            cboTipoAula.SelectedValue = materia.Aula.Clave.ToString();
            // Boolean flags are stored in the combos as "1" or "0": true becomes 1 through
            // Convert.ToInt32, then "1".
            cboMateriaComun.SelectedValue = Convert.ToInt32(materia.Comun).ToString();
            cboClasificacion.SelectedValue = materia.ClaveClasificacion;
            // Displayed data is read-only until Modificar or Agregar enables the fields again.
            AccionDatosMateria(Modulos.FORMULARIO.DESHABILITAR);
        }

        private void MuestraDatosPlan()
        {
            // With LDetalles present, indiceCP has to be a valid index into it, since the entry is
            // read without a bounds check.
            if (materia.LDetalles == null) return;

            Objetos.Detalles dPlan = materia.LDetalles[indiceCP];

            cboTipologia.SelectedValue = dPlan.Tipologia.Clave.ToString();
            // The career is set before the plan because the career change rebuilds
            // cboPlanEstudios; the plan selection has to come after that refill.
            cboCarrera.SelectedValue = dPlan.Carrera.Clave;
            cboPlanEstudios.SelectedValue = dPlan.Plan.ToString();
            txtNivel.Text = dPlan.Nivel.ToString();
            txtCreditos.Text = dPlan.Creditos.ToString();
            cboTipoMateria.SelectedValue = dPlan.Tipo.Clave.ToString();
            // Same "1"/"0" mapping as the subject flags; for example AceptaLiterales false gives
            // 0, then "0".
            cboAceptaLiterales.SelectedValue = Convert.ToInt32(dPlan.Examenes.AceptaLiterales).ToString();
            cboAplicaRegus.SelectedValue = Convert.ToInt32(dPlan.Regularizacion).ToString();
            cboAplicaPasantia.SelectedValue = Convert.ToInt32(dPlan.Pasantia).ToString();
            cboSeleccionarLibre.SelectedValue = Convert.ToInt32(dPlan.SeleccionLibre).ToString();
            txtPosicionMateria.Text = dPlan.PosicionMapa.ToString();
            cboAreaEspecializacion.SelectedValue = dPlan.AreaEspecializacion.Clave.ToString();
            cboModular.SelectedValue = Convert.ToInt32(dPlan.Modular).ToString();
            textNumPacialPlan.Text = dPlan.Examenes.Paciales.ToString();
            textNumExPLan.Text = dPlan.Examenes.Finales.ToString();
            checkBoxImparticionA.Checked = dPlan.ImparticionAnual;
            checkPonderacionA.Checked = dPlan.PonderacionAnual;
            // Plan fields are locked after display until the modify or add plan buttons unlock
            // them.
            AccionDatosplan(Modulos.FORMULARIO.DESHABILITAR);
        }

        // Evento usuario seleccion de fila en los planes de estudios
        private void DgvMateriasPlan_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on the column header reports RowIndex -1, which has no data row to read.
            if (e.RowIndex < 0) return;
            DataGridViewRow filaSeleccionada = dgvMateriasPlan.Rows[e.RowIndex];
            // Busca detalles correspondientes a la fila seleccionada
            indiceCP = BuscarDetallesMateria(filaSeleccionada);
            MuestraDatosPlan();
        }

        // Busca los detalles de plan de una materia que sean iguales a los de la fila seleccionada en
        // la table de detalles de plan de estudios
        private int BuscarDetallesMateria(DataGridViewRow filaSeleccionada)
        {
            string carrera = filaSeleccionada.Cells["clave_carrera"].Value.ToString();
            int plan = Convert.ToInt32(filaSeleccionada.Cells["clave_plan_estudios"].Value);
            int areaEspecializacion = Convert.ToInt32(filaSeleccionada.Cells["Clave_Area_Especializacion"].Value);
            // Career, plan and specialization area together pick one entry; for example a row with
            // plan 2015 and area 3 matches only a detail with Plan 2015, AreaEspecializacion.Clave
            // 3 and the same career key. FindIndex returns -1 when nothing matches.
            return materia.LDetalles.FindIndex(d => d.Carrera.Clave == carrera && d.Plan == plan && d.AreaEspecializacion.Clave == areaEspecializacion);
        }

        // Verifica si una materia con laboratorio tiene uno asignado y ofrece agregarlo
        private void ValidarLaboratorio()
        {
            Modulos.TIPOSMATERIAS tipoMateria = ObtenerTipoMateriaSeleccion();
            // Only subjects whose selected plan type is OBLIGATORIA_CON_LABORATORIO are checked;
            // any other type, including INVALIDO, leaves now.
            if (tipoMateria != Modulos.TIPOSMATERIAS.OBLIGATORIA_CON_LABORATORIO) return;

            btnAgregaLab.Enabled = true;
            btnAgregaLab.Visible = true;

            BindingSource BSlaboratorio = new BindingSource();
            Objetos.Detalles detalles = materia.LDetalles[indiceCP];
            // The lookup is keyed on subject, career and plan of the selected entry, and the
            // result comes back through the ref parameter.
            Modulos.ConsultasSQL.BuscarMatEnLaboratorio(ref BSlaboratorio, materia.Clave, detalles.Carrera.Clave, detalles.Plan);
            // A DataTable with at least one row means a laboratory is already linked, so no
            // question is asked.
            if (BSlaboratorio != null && BSlaboratorio.DataSource is System.Data.DataTable dt && dt.Rows.Count > 0) return;

            if (!Mensajes.MensajePregunta("¿Esta materia es de teoria, pero no posee un laboratorio asignado, desea agregarlo ahora?", "ASIGNAR LABORATORIO")) return;
            // The user is asked first and the plan check comes after; CamposRequeridosLlenos shows
            // its own warning when it fails.
            if (!CamposRequeridosLlenos()) return;

            this.AbrirFormularioMenuMateria<FrmLaboratorios>();
        }

        // Realiza la acción correspondiente a los controles de materia en el formulario
        private bool AccionDatosMateria(Modulos.FORMULARIO accion)
        {
            bool exitoso = false;

            // The lists are rebuilt on each call, so removing an item in one case never affects
            // later calls.
            List<TextBox> textbox = new List<TextBox> { txtClaveMateria, txtClaveHabitat, txtNombreMateria, txtNombreMatCertificado,
                                txtDuracionExamen, txtHorasSemana, txtHorasPractica, txtHorasTeoria, txtClaveEntidad};
            List<ComboBox> combobox = new List<ComboBox> { cboMateriaComun, cboArea, cboDepto, cboTipoAula, cboClasificacion };
            switch (accion)
            {
                case Modulos.FORMULARIO.LIMPIAR:
                    Modulos.ManejoInterfaz.LimpiarDatos(textbox, combobox);
                    exitoso = true;
                    break;
                case Modulos.FORMULARIO.HABILITAR:
                    // The department combo is left out of enabling; only the other fields are
                    // unlocked here.
                    combobox.Remove(cboDepto);
                    Modulos.ManejoInterfaz.HabilitarDatos(true, textbox, combobox);
                    exitoso = true;
                    break;
                case Modulos.FORMULARIO.DESHABILITAR:
                    Modulos.ManejoInterfaz.HabilitarDatos(false, textbox, combobox);
                    exitoso = true;
                    break;
                case Modulos.FORMULARIO.VALIDAR:
                    // Validation includes the department, so a subject with no department chosen
                    // fails and the save is refused.
                    exitoso = Modulos.ManejoInterfaz.ValidarControles(textbox, combobox);
                    break;
            }
            // An enum value not handled above returns false.
            return exitoso;
        }

        // Realiza la acción correspondiente a los controles de plan de estudios de materia en el formulario
        private bool AccionDatosplan(Modulos.FORMULARIO formulario)
        {
            bool exitoso = false;

            List<TextBox> textbox = new List<TextBox> { txtNivel, txtCreditos, txtPosicionMateria, textNumExPLan, textNumPacialPlan };
            List<ComboBox> combobox = new List<ComboBox> { cboTipologia, cboCarrera, cboPlanEstudios , cboTipoMateria,
                                cboAceptaLiterales ,cboAplicaRegus,cboAplicaPasantia, cboSeleccionarLibre, cboAreaEspecializacion, cboModular};
            // The two check boxes are only enabled or disabled; LIMPIAR leaves their state as it
            // is and VALIDAR does not look at them.
            List<CheckBox> checkbox = new List<CheckBox> { checkBoxImparticionA, checkPonderacionA };

            switch (formulario)
            {
                case Modulos.FORMULARIO.LIMPIAR:
                    Modulos.ManejoInterfaz.LimpiarDatos(textbox, combobox);
                    exitoso = true;
                    break;
                case Modulos.FORMULARIO.HABILITAR:
                    // This reads the form field accion, not the parameter: in update mode career
                    // and plan stay locked because they identify which plan entry is being
                    // changed.
                    if (accion == Modulos.ACCION.ACTUALIZAR)
                    {
                        combobox.Remove(cboPlanEstudios);
                        combobox.Remove(cboCarrera);
                    }
                    Modulos.ManejoInterfaz.HabilitarDatos(true, textbox, combobox, checkbox);
                    exitoso = true;
                    break;
                case Modulos.FORMULARIO.DESHABILITAR:
                    Modulos.ManejoInterfaz.HabilitarDatos(false, textbox, combobox, checkbox);
                    exitoso = true;
                    break;
                case Modulos.FORMULARIO.VALIDAR:
                    // Returns the result of ValidarControles for the text boxes and combos;
                    // btnGuardarMP_Click refuses to save when it is false.
                    exitoso = Modulos.ManejoInterfaz.ValidarControles(textbox, combobox);
                    break;
            }
            return exitoso;
        }

        // Genera un objeto Materia a partir de los datos de la materia en el formulario de materia
        private Objetos.Materia GenerarMateria()
        {
            // Every numeric field is parsed here; empty or non-numeric text throws, for example ""
            // or "a" in txtHorasSemana, and the exception ends the save in BtnGuardar_Click's
            // catch.
            return new Objetos.Materia(
                    Convert.ToInt32(txtClaveMateria.Text), txtClaveHabitat.Text, txtNombreMateria.Text, txtNombreMatCertificado.Text,
                    Convert.ToBoolean(Convert.ToInt32(cboMateriaComun.SelectedValue)), short.Parse(txtDuracionExamen.Text),
                    new Objetos.Horas(Convert.ToInt32(txtHorasSemana.Text), Convert.ToInt32(txtHorasTeoria.Text), Convert.ToInt32(txtHorasPractica.Text)),
                    new Objetos.Area(Convert.ToInt32(cboArea.SelectedValue), cboArea.Text),
                    new Objetos.Departamento(Convert.ToInt32(cboDepto.SelectedValue), cboDepto.Text),
                    new Objetos.Aula(Convert.ToInt32(cboTipoAula.SelectedValue), cboTipoAula.Text),
                    cboClasificacion.SelectedValue.ToString(), txtClaveEntidad.Text
                );
        }

        // Genera un objeto Detalles a partir de los datos de la materia en el formulario de plan de estudios
        private Objetos.Detalles GeneraDatosPlan()
        {
            // Parses the plan fields the same way; a parse failure throws and is caught in
            // btnGuardarMP_Click, so nothing is sent to the database.
            return new Objetos.Detalles(
                    new Objetos.Tipologia(Convert.ToInt32(cboTipologia.SelectedValue), cboTipologia.Text),
                    new Objetos.Carrera(cboCarrera.SelectedValue.ToString(), cboCarrera.Text),
                    Convert.ToInt32(cboPlanEstudios.SelectedValue), short.Parse(txtNivel.Text), short.Parse(txtCreditos.Text),
                    new Objetos.Tipo(Convert.ToInt32(cboTipoMateria.SelectedValue), cboTipoMateria.Text),
                    new Objetos.Examenes(Convert.ToInt32(textNumExPLan.Text), Convert.ToInt32(textNumPacialPlan.Text), Convert.ToBoolean(Convert.ToInt32(cboAceptaLiterales.SelectedValue))),
                    Convert.ToBoolean(Convert.ToInt32(cboAplicaRegus.SelectedValue)),
                    Convert.ToBoolean(Convert.ToInt32(cboAplicaPasantia.SelectedValue)),
                    Convert.ToBoolean(Convert.ToInt32(cboSeleccionarLibre.SelectedValue)),
                    Convert.ToInt32(txtPosicionMateria.Text),
                    new Objetos.AreaEspecializacion(Convert.ToInt32(cboAreaEspecializacion.SelectedValue), cboAreaEspecializacion.Text),
                    Convert.ToBoolean(Convert.ToInt32(cboModular.SelectedValue)),
                    checkBoxImparticionA.Checked, checkPonderacionA.Checked
                );
        }

        // Busca los botones que correspondan y los envia al metodo que habilita o deshabilita
        // los controles en el formulario
        private void ManejoBotones(bool editarMateria, bool editarPlan)
        {
            // Each flag also disables the other group: editing the subject turns off all plan
            // buttons and the reverse; for example (true, false) enables only Guardar and Cancelar
            // of the subject group.
            HabilitarBotonesMenu();
            HabilitarBotonesMateria(editarMateria, editarPlan);
            HabilitarBotonesDetallesPlan(editarPlan, editarMateria);
        }

        private void HabilitarBotonesMenu()
        {
            // Crear listas de botones
            List<Button> lbLaboratorios = new List<Button> { btnAgregaLab };
            List<Button> lbOpcElectiva = new List<Button> { btnOpcionesElectiva };
            List<Button> lbGenerales = new List<Button> { btnEquivalencias, btnRequisitos, btnPonderacion, btnLimpiarFormulario };

            Modulos.TIPOSMATERIAS tipoMateriaSeleccionada = ObtenerTipoMateriaSeleccion();
            bool materiaEncontrada = (materia != null);
            // The laboratory button is shown only for a loaded subject whose selected plan type is
            // OBLIGATORIA_CON_LABORATORIO.
            bool materiaConLaboratorio = materiaEncontrada && tipoMateriaSeleccionada == Modulos.TIPOSMATERIAS.OBLIGATORIA_CON_LABORATORIO;
            // The three electiva types enable the electiva button; BtnOpcionesElectiva_Click then
            // picks the form from the same types.
            bool esElectivaValida = materiaEncontrada &&
                new[] { Modulos.TIPOSMATERIAS.ELECTIVA_COMPLEMENTARIA, Modulos.TIPOSMATERIAS.ELECTIVA_PROFUNDIZACIÓN, Modulos.TIPOSMATERIAS.ELECTIVA_LIBRE }.Contains(tipoMateriaSeleccionada);

            // Habilitar o deshabilitar botones
            Modulos.ManejoInterfaz.HabilitarControles(lbLaboratorios, materiaConLaboratorio);
            Modulos.ManejoInterfaz.HabilitarControles(lbOpcElectiva, esElectivaValida);
            // The reports button is not in any list, so its state is never changed here.
            Modulos.ManejoInterfaz.HabilitarControles(lbGenerales, materiaEncontrada);
        }

        private void HabilitarBotonesMateria(bool editar, bool deshabilitaTodo)
        {
            // Crear listas de botones
            List<Button> listaAgregar = new List<Button> { btnAgregar };
            List<Button> listaModificar = new List<Button> { btnModificar };
            List<Button> listaEdicion = new List<Button> { btnGuardar, btnCancelar };

            // Condiciones de habilitado para los botones
            bool agregarMateria = !editar && !deshabilitaTodo;
            // Modifying needs a loaded subject; adding does not, so Agregar stays available while
            // browsing with no subject.
            bool modificarMateria = !editar && materia != null && !deshabilitaTodo;
            bool enEdicion = editar && !deshabilitaTodo;

            // Habilitar o deshabilitar botones
            Modulos.ManejoInterfaz.HabilitarControles(listaAgregar, agregarMateria);
            Modulos.ManejoInterfaz.HabilitarControles(listaModificar, modificarMateria);
            Modulos.ManejoInterfaz.HabilitarControles(listaEdicion, enEdicion);
        }

        private void HabilitarBotonesDetallesPlan(bool editar, bool deshabilitaTodo)
        {
            // Crear listas de botones
            List<Button> listAgregar = new List<Button> { btnAgregarMP };
            List<Button> listaModificar = new List<Button> { btnModificarMP };
            List<Button> listaEdicion = new List<Button> { btnGuardarMP, btnCancelarMP };

            // Condiciones de habilitado para los botones
            bool agregarDetallesPlan = !editar && materia != null && !deshabilitaTodo;
            // Modify-plan also needs a selected entry: indiceCP 0 enables it, -1 leaves it off.
            bool modificarDetallesPlan = !editar && materia != null && indiceCP > -1 && !deshabilitaTodo;
            bool enEdicion = editar & !deshabilitaTodo;

            // Habilitar o deshabilitar botones
            Modulos.ManejoInterfaz.HabilitarControles(listAgregar, agregarDetallesPlan);
            Modulos.ManejoInterfaz.HabilitarControles(listaModificar, modificarDetallesPlan);
            Modulos.ManejoInterfaz.HabilitarControles(listaEdicion, enEdicion);
        }

        // Envía el formulario a modo de inserción de materia
        private void BtnAgregar_Click(object sender, EventArgs e)
        {
            // Cleared first so no later step treats the previously shown subject as the one being
            // edited.
            materia = null;
            // LimpiarFormulario also empties the grid and resets the buttons to browse mode; the
            // ManejoBotones call below then switches them to edit mode.
            LimpiarFormulario(true, true, true);
            AccionDatosMateria(Modulos.FORMULARIO.HABILITAR);
            // Tells GuardarMateria to insert on the next save.
            accion = Modulos.ACCION.AGREGAR;
            ManejoBotones(true, false);
        }

        // Envía el formulario a modo de actualización de materia
        private void BtnModificar_Click(object sender, EventArgs e)
        {
            AccionDatosMateria(Modulos.FORMULARIO.HABILITAR);
            // La clave identifica la materia que se actualiza, así que no se edita
            txtClaveMateria.Enabled = false;
            accion = Modulos.ACCION.ACTUALIZAR;
            ManejoBotones(true, false);
        }

        // Evento enviado al atualizar o insertar la materia
        private void BtnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AccionDatosMateria(Modulos.FORMULARIO.VALIDAR))
                {
                    Mensajes.MensajeAviso("Por favor, complete la información de la materia para poder continuar.", "FORMULARIO INCOMPLETO");
                    return;
                }

                // Only a successful write reloads the form; on failure the fields keep the typed
                // values and stay in edit mode.
                if (GuardarMateria())
                {
                    ManejoBotones(false, false);
                    // Relocks both field groups and rebuilds the grid columns before the reload
                    // displays the saved subject.
                    InicializarControles();
                    RecargarInformacionMateria();
                }
            }
            catch
            {
                Mensajes.MensajeError("Ocurrió un error al validar los datos a insertar. Por favor, intentelo de nuevo.");
            }
        }

        private bool GuardarMateria()
        {
            // The field is replaced by the typed values before the write, so the reload that
            // follows uses the key just typed, which is how a newly inserted subject is found
            // again.
            materia = GenerarMateria();
            switch (accion)
            {
                case Modulos.ACCION.AGREGAR:
                    if (Modulos.ConsultasSQL.InsertarMateria(materia))
                    {
                        Mensajes.MensajeInformacion("La materia fue guardada correctamente", "MATERIA GUARDADA");
                        return true;
                    }
                    break;
                case Modulos.ACCION.ACTUALIZAR:
                    if (Modulos.ConsultasSQL.ModificarMateria(materia))
                    {
                        Mensajes.MensajeInformacion("La materia fue actualizada correctamente", "MATERIA ACTUALIZADA");
                        return true;
                    }
                    break;
            }
            // Reached when the database call returns false or accion holds neither value.
            Mensajes.MensajeError("Ocurrió un error al tratar de insertar la materia. Por favor, intentelo de nuevo.");
            return false;
        }

        // Cancela las acciones de los botones guardar y modificar de materia
        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            // Clears only the subject fields, then ResultadosBusqueda redisplays the stored
            // subject; when that subject is null, as after Agregar, the fields stay empty.
            LimpiarFormulario(false, true, false);
            ResultadosBusqueda(false, materia);
            AccionDatosMateria(Modulos.FORMULARIO.DESHABILITAR);
            ManejoBotones(false, false);
        }

        // Envia a formulario a modo de agregar un plan a materia
        private void BtnAgregaMP_Click(object sender, EventArgs e)
        {
            // Must be set before AccionDatosplan so HABILITAR leaves career and plan editable for
            // a new entry.
            accion = Modulos.ACCION.AGREGAR;
            // Clears only the plan fields; the subject fields and grid are kept.
            LimpiarFormulario(false, false, true);
            AccionDatosplan(Modulos.FORMULARIO.HABILITAR);
            ManejoBotones(false, true);
        }

        // Envía a formulario a modo de editar plan actual de materia
        private void btnModificarMP_Click(object sender, EventArgs e)
        {
            accion = Modulos.ACCION.ACTUALIZAR;
            // With accion ACTUALIZAR, HABILITAR keeps career and plan locked so the update targets
            // the entry already shown.
            AccionDatosplan(Modulos.FORMULARIO.HABILITAR);
            ManejoBotones(false, true);
        }

        // Evento enviado para guardar os actualizar informacion de plan de estudios de materia
        private void btnGuardarMP_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AccionDatosplan(Modulos.FORMULARIO.VALIDAR))
                {
                    Mensajes.MensajeAviso("Por favor, complete la información de plan de estudios de la materia para poder continuar.", "FORMULARIO INCOMPLETO");
                    return;
                }

                // After a successful write the subject is reloaded, which resets indiceCP to the
                // first plan entry.
                if (GuardarMateriaPlan())
                {
                    ManejoBotones(false, false);
                    AccionDatosplan(Modulos.FORMULARIO.DESHABILITAR);
                    RecargarInformacionMateria();
                }
            }
            catch (Exception)
            {
                Mensajes.MensajeError("Ocurrió un error al validar los datos a insertar. Por favor, intentelo de nuevo.");
            }

        }

        private bool GuardarMateriaPlan()
        {
            Objetos.Detalles detalles = GeneraDatosPlan();
            // Reads the accion set by the last add-plan or modify-plan click; both calls send the
            // field's subject together with the new details.
            switch (accion)
            {
                case Modulos.ACCION.AGREGAR:
                    if (Modulos.ConsultasSQL.InsertarMateriaPlan(materia, detalles))
                    {
                        Mensajes.MensajeInformacion("La información de plan de estudios de la materia fue guardada correctamente", "MATERIA GUARDADA");
                        return true;
                    }
                    break;
                case Modulos.ACCION.ACTUALIZAR:
                    if (Modulos.ConsultasSQL.ModificarMateriaPlan(materia, detalles))
                    {
                        Mensajes.MensajeInformacion("La información de plan de estudios de la materia fue actualizada correctamente", "MATERIA ACTUALIZADA");
                        return true;
                    }
                    break;
            }
            // Reached when the database call returns false or accion holds neither value.
            Mensajes.MensajeError("Ocurrió un error al tratar de insertar la información de plan de estudios de la materia. Por favor, intentelo de nuevo.");
            return false;
        }

        // Cancela las acciones de los botones guardar y modificar plan de materia
        private void btnCancelarMP_Click(object sender, EventArgs e)
        {
            AccionDatosplan(Modulos.FORMULARIO.DESHABILITAR);
            LimpiarFormulario(false, false, true);
            // Redisplays the stored subject without resetting indiceCP, so the plan entry that was
            // selected before editing is shown again.
            ResultadosBusqueda(false, materia);
            ManejoBotones(false, false);
        }

        // Evento limpiar formulario
        private void BtnLimpiarFormulario_Click(object sender, EventArgs e)
        {
            // Clears both field groups and the grid and drops the loaded subject, leaving the form
            // as it was after Load.
            LimpiarFormulario(true, true, true);
        }

        // Limpia tablas y formularios
        private void LimpiarFormulario(bool limpiarBusqueda, bool formularioMateria, bool formularioPlan)
        {
            // LIMPIAR only clears; fields keep whatever enabled state they had.
            if (formularioMateria) AccionDatosMateria(Modulos.FORMULARIO.LIMPIAR);
            if (formularioPlan) AccionDatosplan(Modulos.FORMULARIO.LIMPIAR);
            if (limpiarBusqueda)
            {
                // Limpiar tabla de planes de la materia
                dgvMateriasPlan.DataSource = null;
                // The binding is removed first because a DataGridView refuses Rows.Clear while a
                // DataSource is set.
                dgvMateriasPlan.Rows.Clear();
                // With no subject, the ManejoBotones call below disables every button that needs
                // one.
                materia = null;
            }
            ManejoBotones(false, false);
            ActualizarScroll();
        }

        // Evento del boton reporte
        private void btnReportes_Click(object sender, EventArgs e)
        {
            // The using block disposes the report form once its modal dialog closes.
            using (FrmReporteMaterias reportes = new FrmReporteMaterias())
                reportes.ShowDialog();
        }

        // Botones que envían a formularios correspondientes
        // Bloque: Botones envian a formularios externos padres con control de usuario etiqueta

        // Envia a despliegue de menu de equivalencias de materia
        private void BtnEquivalencias_Click(object sender, EventArgs e)
        {
            this.AbrirFormularioMenuMateria<FrmEquivalencias>();
        }

        // Envia a despliegue de menu de requisitos de materia
        private void BtnRequisitos_Click(object sender, EventArgs e)
        {
            this.AbrirFormularioMenuMateria<FrmRequisitos>();
        }

        // Envia a formulario de laboratorio de materia
        private void BtnAgregaLab_Click(object sender, EventArgs e)
        {
            // Same required-plan check and form launch as the automatic prompt in
            // ValidarLaboratorio.
            this.AbrirFormularioMenuMateria<FrmLaboratorios>();
        }

        // Envia a formulario de ponderación por asignar a materia
        private void BtnPonderacion_Click(object sender, EventArgs e)
        {
            this.AbrirFormularioMenuMateria<FrmPonderacion>();
        }

        // Envia a formulario de electivas complementarias o optativas
        private void BtnOpcionesElectiva_Click(object sender, EventArgs e)
        {
            Modulos.TIPOSMATERIAS[] electivasComOpt = { Modulos.TIPOSMATERIAS.ELECTIVA_COMPLEMENTARIA, Modulos.TIPOSMATERIAS.ELECTIVA_PROFUNDIZACIÓN };
            Modulos.TIPOSMATERIAS[] electivasLibre = { Modulos.TIPOSMATERIAS.ELECTIVA_LIBRE};
            Modulos.TIPOSMATERIAS tipoMateriaActual = ObtenerTipoMateriaSeleccion();

            // The two type sets do not overlap, so at most one form opens; INVALIDO or any other
            // type opens nothing.
            if (electivasComOpt.Contains(tipoMateriaActual)) this.AbrirFormularioMenuMateria<FrmElectivasCom>();
            if (electivasLibre.Contains(tipoMateriaActual)) this.AbrirFormularioMenuMateria<FrmElectivasLibres>();
        }

        // Verificas campos requeridos y envia referencia de control de usuario en modo edición a formulario de datos correspondiente
        private void AbrirFormularioMenuMateria<T>() where T : Form
        {
            // CamposRequeridosLlenos shows its own warning, so a failed check just returns.
            if (!CamposRequeridosLlenos()) return;

            // Genera control de usuario a partir de los datos de la materia seleccionada
            Objetos.MateriaPaneles mp = GeneraMateriaPaneles();
            // The type constraint only requires a Form. T must also have a public constructor that
            // takes a single MateriaPaneles, or CreateInstance throws at run time.
            // The form is modal and disposed when it closes. The subject is not reloaded.
            using (Form form = (Form)Activator.CreateInstance(typeof(T), new object[] { mp }))
                form.ShowDialog();
        }

        private bool CamposRequeridosLlenos()
        {
            // Bounds are checked first so the entry lookup below cannot go out of range; for
            // example indiceCP -1 or a null LDetalles fails here.
            bool camposLlenos = materia != null && materia.LDetalles != null && indiceCP >= 0 && indiceCP < materia.LDetalles.Count;
            if (camposLlenos)
            {
                Objetos.Detalles detalles = materia.LDetalles[indiceCP];
                // The entry also needs a non-empty career key and a Plan of 0 or more before any
                // linked form may open.
                camposLlenos = (!string.IsNullOrEmpty(detalles.Carrera.Clave) && detalles.Plan > -1);
            }
            if (!camposLlenos) Mensajes.MensajeAviso("Antes de continuar, es necesario asignar un plan de estudios a la materia", "ASIGNACIÓN DE PLAN REQUERIDA");
            return camposLlenos;
        }

        private Objetos.MateriaPaneles GeneraMateriaPaneles()
        {
            // Reads LDetalles[indiceCP] without checks, so AbrirFormularioMenuMateria calls it
            // only after CamposRequeridosLlenos has passed.
            return new Objetos.MateriaPaneles(materia.Clave, materia.Nombre, materia.LDetalles[indiceCP].Nivel,
                materia.LDetalles[indiceCP].Tipo.Clave, materia.LDetalles[indiceCP].Examenes.Paciales, materia.LDetalles[indiceCP].Carrera,
                materia.LDetalles[indiceCP].Plan, materia.LDetalles[indiceCP].AreaEspecializacion.Clave);
        }
        // Bloque: Botones envian a formularios externos padres

        // Sobrescritura de funciones base y de protección
        #region 
        private void TxtNombreMateria_TextChanged(object sender, EventArgs e)
        {
            // The name box forces upper case, so the certificate name becomes its lowercase copy,
            // for example "ÁLGEBRA" gives "álgebra"; any manual edit to the certificate box is
            // lost on the next name change.
            txtNombreMatCertificado.Text = txtNombreMateria.Text.ToLowerInvariant();
        }

        // Si materia seleccionada no existe, regresa tipomateria.invalido
        private Modulos.TIPOSMATERIAS ObtenerTipoMateriaSeleccion()
        {
            Modulos.TIPOSMATERIAS tipoMateria = Modulos.TIPOSMATERIAS.INVALIDO;
            // Each condition guards the next, so a missing subject, plan list, valid index or type
            // all give INVALIDO.
            if (materia != null && materia.LDetalles != null && indiceCP >= 0 && indiceCP < materia.LDetalles.Count && materia.LDetalles[indiceCP].Tipo != null)
            {
                // The numeric type key is cast straight to the enum, so the values of
                // TIPOSMATERIAS must match the keys in the type list.
                tipoMateria = (Modulos.TIPOSMATERIAS)materia.LDetalles[indiceCP].Tipo.Clave;
            }
            return tipoMateria;
        }

        // Libera componentes para liberar recurso
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it is not null; base.Dispose
            // then releases the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        // Diseño del formulario
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloAlterno = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloEncabezados = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCeldas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloEncabezadoFilas = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMaterias));
            panelPrincipal = new Panel();
            tlpFormularios = new TableLayoutPanel();
            tlpTablaPlanes = new TableLayoutPanel();
            lblMateriasCoinciden = new Label();
            dgvMateriasPlan = new DataGridView();
            tlpDatosPlan = new TableLayoutPanel();
            tableLayoutPanel11 = new TableLayoutPanel();
            cboAceptaLiterales = new ComboBox();
            lbLiterales2 = new Label();
            lbTipo2 = new Label();
            txtCreditos = new TextBox();
            cboTipoMateria = new ComboBox();
            txtNivel = new TextBox();
            lbCreditos2 = new Label();
            lbNivel2 = new Label();
            tableLayoutPanel10 = new TableLayoutPanel();
            btnModificarMP = new Button();
            btnGuardarMP = new Button();
            btnCancelarMP = new Button();
            btnAgregarMP = new Button();
            lbDatosPlan = new Label();
            tableLayoutPanel7 = new TableLayoutPanel();
            lbltipologia = new Label();
            cboTipologia = new ComboBox();
            cboCarrera = new ComboBox();
            lblCarrera = new Label();
            lblPlanEstudios = new Label();
            cboPlanEstudios = new ComboBox();
            tableLayoutPanel9 = new TableLayoutPanel();
            textNumExPLan = new TextBox();
            checkPonderacionA = new CheckBox();
            lblAreaEspecializacion = new Label();
            checkBoxImparticionA = new CheckBox();
            lbFinales = new Label();
            textNumPacialPlan = new TextBox();
            cboAreaEspecializacion = new ComboBox();
            cboModular = new ComboBox();
            lbParciales = new Label();
            lbModular = new Label();
            tableLayoutPanel8 = new TableLayoutPanel();
            txtPosicionMateria = new TextBox();
            lblAplicaRegu = new Label();
            cboAplicaRegus = new ComboBox();
            lblAplicaPasantia = new Label();
            cboAplicaPasantia = new ComboBox();
            lblSeleccionLibre = new Label();
            cboSeleccionarLibre = new ComboBox();
            lblDibujaMateria = new Label();
            tlpInformacionMateria = new TableLayoutPanel();
            tlpBotonesMateria = new TableLayoutPanel();
            btnAgregar = new Button();
            btnModificar = new Button();
            btnGuardar = new Button();
            btnCancelar = new Button();
            lblMateria = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            label31 = new Label();
            txtClaveMateria = new TextBox();
            lblNombreMateria = new Label();
            txtNombreMateria = new TextBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            cboDepto = new ComboBox();
            lbldepto = new Label();
            lblAreaMateria = new Label();
            cboArea = new ComboBox();
            cboClasificacion = new ComboBox();
            lblClasificacion = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            lblMateriaCertificado = new Label();
            txtNombreMatCertificado = new TextBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            lblMateriaComun = new Label();
            cboMateriaComun = new ComboBox();
            lblclavehabitat = new Label();
            txtClaveHabitat = new TextBox();
            lblTipoAula = new Label();
            cboTipoAula = new ComboBox();
            lblentidad = new Label();
            txtClaveEntidad = new TextBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            txtHorasPractica = new TextBox();
            lblHorasPracticas = new Label();
            lblduracionexamen = new Label();
            txtDuracionExamen = new TextBox();
            lblHorasSemana = new Label();
            lblHorasTeoricas = new Label();
            txtHorasSemana = new TextBox();
            txtHorasTeoria = new TextBox();
            tlpOpciones = new TableLayoutPanel();
            btnOpcionesElectiva = new Button();
            btnAgregaLab = new Button();
            btnEquivalencias = new Button();
            btnLimpiarFormulario = new Button();
            btnRequisitos = new Button();
            btnPonderacion = new Button();
            btnReportes = new Button();
            tlpPrincip = new TableLayoutPanel();
            controlBusqueda1 = new Materias_Escolar.Controles.ControlBusqueda();
            panelPrincipal.SuspendLayout();
            tlpFormularios.SuspendLayout();
            tlpTablaPlanes.SuspendLayout();
            ((ISupportInitialize)dgvMateriasPlan).BeginInit();
            tlpDatosPlan.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            tlpInformacionMateria.SuspendLayout();
            tlpBotonesMateria.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tlpOpciones.SuspendLayout();
            tlpPrincip.SuspendLayout();
            SuspendLayout();
            // 
            // panelPrincipal
            // 
            panelPrincipal.AutoScroll = true;
            panelPrincipal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelPrincipal.BackColor = Color.WhiteSmoke;
            panelPrincipal.BorderStyle = BorderStyle.FixedSingle;
            panelPrincipal.Controls.Add(tlpFormularios);
            panelPrincipal.Dock = DockStyle.Fill;
            panelPrincipal.Location = new Point(3, 82);
            panelPrincipal.Name = "panelPrincipal";
            panelPrincipal.Size = new Size(977, 541);
            panelPrincipal.TabIndex = 94;
            // 
            // tlpFormularios
            // 
            tlpFormularios.ColumnCount = 1;
            tlpFormularios.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpFormularios.Controls.Add(tlpTablaPlanes, 0, 0);
            tlpFormularios.Controls.Add(tlpDatosPlan, 0, 2);
            tlpFormularios.Controls.Add(tlpInformacionMateria, 0, 1);
            tlpFormularios.Dock = DockStyle.Top;
            tlpFormularios.Location = new Point(0, 0);
            tlpFormularios.Margin = new Padding(10, 3, 10, 3);
            tlpFormularios.Name = "tlpFormularios";
            tlpFormularios.RowCount = 3;
            tlpFormularios.RowStyles.Add(new RowStyle(SizeType.Absolute, 230F));
            tlpFormularios.RowStyles.Add(new RowStyle());
            tlpFormularios.RowStyles.Add(new RowStyle());
            tlpFormularios.Size = new Size(958, 969);
            tlpFormularios.TabIndex = 0;
            // 
            // tlpTablaPlanes
            // 
            tlpTablaPlanes.ColumnCount = 1;
            tlpTablaPlanes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpTablaPlanes.Controls.Add(lblMateriasCoinciden, 0, 0);
            tlpTablaPlanes.Controls.Add(dgvMateriasPlan, 0, 1);
            tlpTablaPlanes.Dock = DockStyle.Fill;
            tlpTablaPlanes.Location = new Point(3, 3);
            tlpTablaPlanes.Name = "tlpTablaPlanes";
            tlpTablaPlanes.RowCount = 2;
            tlpTablaPlanes.RowStyles.Add(new RowStyle());
            tlpTablaPlanes.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpTablaPlanes.Size = new Size(952, 224);
            tlpTablaPlanes.TabIndex = 0;
            // 
            // lblMateriasCoinciden
            // 
            lblMateriasCoinciden.AutoSize = true;
            lblMateriasCoinciden.Dock = DockStyle.Fill;
            lblMateriasCoinciden.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMateriasCoinciden.Location = new Point(3, 0);
            lblMateriasCoinciden.Name = "lblMateriasCoinciden";
            lblMateriasCoinciden.Size = new Size(946, 24);
            lblMateriasCoinciden.TabIndex = 0;
            lblMateriasCoinciden.Text = "Planes de estudio de materia";
            // 
            // dgvMateriasPlan
            // 
            dgvMateriasPlan.AllowUserToAddRows = false;
            dgvMateriasPlan.AllowUserToDeleteRows = false;
            dgvMateriasPlan.AllowUserToResizeColumns = false;
            dgvMateriasPlan.AllowUserToResizeRows = false;
            estiloAlterno.ForeColor = SystemColors.HotTrack;
            estiloAlterno.SelectionBackColor = SystemColors.GradientInactiveCaption;
            estiloAlterno.SelectionForeColor = SystemColors.HotTrack;
            dgvMateriasPlan.AlternatingRowsDefaultCellStyle = estiloAlterno;
            dgvMateriasPlan.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvMateriasPlan.BackgroundColor = SystemColors.InactiveBorder;
            estiloEncabezados.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezados.BackColor = SystemColors.Control;
            estiloEncabezados.Font = new Font("Microsoft Sans Serif", 10F);
            estiloEncabezados.ForeColor = SystemColors.WindowText;
            estiloEncabezados.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezados.WrapMode = DataGridViewTriState.True;
            dgvMateriasPlan.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            dgvMateriasPlan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCeldas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCeldas.BackColor = SystemColors.Window;
            estiloCeldas.Font = new Font("Microsoft Sans Serif", 10F);
            estiloCeldas.ForeColor = SystemColors.ControlText;
            estiloCeldas.SelectionBackColor = SystemColors.Highlight;
            estiloCeldas.SelectionForeColor = SystemColors.HighlightText;
            estiloCeldas.WrapMode = DataGridViewTriState.False;
            dgvMateriasPlan.DefaultCellStyle = estiloCeldas;
            dgvMateriasPlan.Dock = DockStyle.Fill;
            dgvMateriasPlan.Location = new Point(3, 27);
            dgvMateriasPlan.MultiSelect = false;
            dgvMateriasPlan.Name = "dgvMateriasPlan";
            dgvMateriasPlan.ReadOnly = true;
            estiloEncabezadoFilas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezadoFilas.BackColor = SystemColors.Control;
            estiloEncabezadoFilas.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            estiloEncabezadoFilas.ForeColor = SystemColors.WindowText;
            estiloEncabezadoFilas.SelectionBackColor = SystemColors.Highlight;
            estiloEncabezadoFilas.SelectionForeColor = SystemColors.HighlightText;
            estiloEncabezadoFilas.WrapMode = DataGridViewTriState.True;
            dgvMateriasPlan.RowHeadersDefaultCellStyle = estiloEncabezadoFilas;
            dgvMateriasPlan.RowHeadersWidth = 62;
            dgvMateriasPlan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMateriasPlan.Size = new Size(946, 194);
            dgvMateriasPlan.StandardTab = true;
            dgvMateriasPlan.TabIndex = 1;
            dgvMateriasPlan.CellMouseClick += new DataGridViewCellMouseEventHandler(DgvMateriasPlan_CellMouseClick);
            // 
            // tlpDatosPlan
            // 
            tlpDatosPlan.ColumnCount = 1;
            tlpDatosPlan.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpDatosPlan.Controls.Add(tableLayoutPanel11, 0, 2);
            tlpDatosPlan.Controls.Add(tableLayoutPanel10, 0, 5);
            tlpDatosPlan.Controls.Add(lbDatosPlan, 0, 0);
            tlpDatosPlan.Controls.Add(tableLayoutPanel7, 0, 1);
            tlpDatosPlan.Controls.Add(tableLayoutPanel9, 0, 4);
            tlpDatosPlan.Controls.Add(tableLayoutPanel8, 0, 3);
            tlpDatosPlan.Dock = DockStyle.Fill;
            tlpDatosPlan.Location = new Point(3, 639);
            tlpDatosPlan.Margin = new Padding(3, 10, 3, 3);
            tlpDatosPlan.Name = "tlpDatosPlan";
            tlpDatosPlan.RowCount = 7;
            tlpDatosPlan.RowStyles.Add(new RowStyle());
            tlpDatosPlan.RowStyles.Add(new RowStyle());
            tlpDatosPlan.RowStyles.Add(new RowStyle());
            tlpDatosPlan.RowStyles.Add(new RowStyle());
            tlpDatosPlan.RowStyles.Add(new RowStyle());
            tlpDatosPlan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            tlpDatosPlan.RowStyles.Add(new RowStyle());
            tlpDatosPlan.Size = new Size(952, 327);
            tlpDatosPlan.TabIndex = 108;
            // 
            // tableLayoutPanel11
            // 
            tableLayoutPanel11.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel11.ColumnCount = 4;
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 41.33192F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.85835F));
            tableLayoutPanel11.Controls.Add(cboAceptaLiterales, 3, 1);
            tableLayoutPanel11.Controls.Add(lbLiterales2, 3, 0);
            tableLayoutPanel11.Controls.Add(lbTipo2, 2, 0);
            tableLayoutPanel11.Controls.Add(txtCreditos, 1, 1);
            tableLayoutPanel11.Controls.Add(cboTipoMateria, 2, 1);
            tableLayoutPanel11.Controls.Add(txtNivel, 0, 1);
            tableLayoutPanel11.Controls.Add(lbCreditos2, 1, 0);
            tableLayoutPanel11.Controls.Add(lbNivel2, 0, 0);
            tableLayoutPanel11.Location = new Point(3, 81);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.RowCount = 2;
            tableLayoutPanel11.RowStyles.Add(new RowStyle());
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel11.Size = new Size(946, 48);
            tableLayoutPanel11.TabIndex = 103;
            // 
            // cboAceptaLiterales
            // 
            cboAceptaLiterales.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboAceptaLiterales.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAceptaLiterales.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboAceptaLiterales.FormattingEnabled = true;
            cboAceptaLiterales.Location = new Point(682, 20);
            cboAceptaLiterales.Margin = new Padding(10, 3, 10, 3);
            cboAceptaLiterales.Name = "cboAceptaLiterales";
            cboAceptaLiterales.Size = new Size(254, 24);
            cboAceptaLiterales.TabIndex = 103;
            // 
            // lbLiterales2
            // 
            lbLiterales2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lbLiterales2.AutoSize = true;
            lbLiterales2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbLiterales2.Location = new Point(675, 0);
            lbLiterales2.Name = "lbLiterales2";
            lbLiterales2.Size = new Size(268, 17);
            lbLiterales2.TabIndex = 104;
            lbLiterales2.Text = "¿Acepta literales en las calificaciones?";
            lbLiterales2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbTipo2
            // 
            lbTipo2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lbTipo2.AutoSize = true;
            lbTipo2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbTipo2.Location = new Point(285, 0);
            lbTipo2.Name = "lbTipo2";
            lbTipo2.Size = new Size(384, 17);
            lbTipo2.TabIndex = 104;
            lbTipo2.Text = "Tipo materia";
            lbTipo2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtCreditos
            // 
            txtCreditos.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtCreditos.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCreditos.Location = new Point(151, 21);
            txtCreditos.Margin = new Padding(10, 3, 10, 3);
            txtCreditos.MaxLength = 2;
            txtCreditos.Name = "txtCreditos";
            txtCreditos.Size = new Size(121, 23);
            txtCreditos.TabIndex = 104;
            txtCreditos.TextAlign = HorizontalAlignment.Center;
            // 
            // cboTipoMateria
            // 
            cboTipoMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboTipoMateria.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTipoMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboTipoMateria.FormattingEnabled = true;
            cboTipoMateria.Location = new Point(292, 20);
            cboTipoMateria.Margin = new Padding(10, 3, 10, 3);
            cboTipoMateria.Name = "cboTipoMateria";
            cboTipoMateria.Size = new Size(370, 24);
            cboTipoMateria.TabIndex = 103;
            // 
            // txtNivel
            // 
            txtNivel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtNivel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNivel.Location = new Point(10, 21);
            txtNivel.Margin = new Padding(10, 3, 10, 3);
            txtNivel.MaxLength = 2;
            txtNivel.Name = "txtNivel";
            txtNivel.Size = new Size(121, 23);
            txtNivel.TabIndex = 103;
            txtNivel.TextAlign = HorizontalAlignment.Center;
            // 
            // lbCreditos2
            // 
            lbCreditos2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lbCreditos2.AutoSize = true;
            lbCreditos2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbCreditos2.Location = new Point(151, 0);
            lbCreditos2.Margin = new Padding(10, 0, 10, 0);
            lbCreditos2.Name = "lbCreditos2";
            lbCreditos2.Size = new Size(121, 17);
            lbCreditos2.TabIndex = 103;
            lbCreditos2.Text = "Créditos";
            lbCreditos2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbNivel2
            // 
            lbNivel2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lbNivel2.AutoSize = true;
            lbNivel2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbNivel2.Location = new Point(10, 0);
            lbNivel2.Margin = new Padding(10, 0, 10, 0);
            lbNivel2.Name = "lbNivel2";
            lbNivel2.Size = new Size(121, 17);
            lbNivel2.TabIndex = 103;
            lbNivel2.Text = "Nivel";
            lbNivel2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.ColumnCount = 4;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel10.Controls.Add(btnModificarMP, 1, 0);
            tableLayoutPanel10.Controls.Add(btnGuardarMP, 2, 0);
            tableLayoutPanel10.Controls.Add(btnCancelarMP, 3, 0);
            tableLayoutPanel10.Controls.Add(btnAgregarMP, 0, 0);
            tableLayoutPanel10.Dock = DockStyle.Fill;
            tableLayoutPanel10.Location = new Point(3, 256);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 1;
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel10.Size = new Size(946, 69);
            tableLayoutPanel10.TabIndex = 110;
            // 
            // btnModificarMP
            // 
            btnModificarMP.AutoSize = true;
            btnModificarMP.BackColor = Color.DarkOrange;
            btnModificarMP.Cursor = Cursors.Hand;
            btnModificarMP.Dock = DockStyle.Fill;
            btnModificarMP.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnModificarMP.ForeColor = SystemColors.ActiveCaptionText;
            btnModificarMP.Image = Properties.Resources.refresh_15257;
            btnModificarMP.ImageAlign = ContentAlignment.MiddleRight;
            btnModificarMP.Location = new Point(246, 10);
            btnModificarMP.Margin = new Padding(10);
            btnModificarMP.Name = "btnModificarMP";
            btnModificarMP.Size = new Size(216, 49);
            btnModificarMP.TabIndex = 2;
            btnModificarMP.Text = "Modifica plan";
            btnModificarMP.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnModificarMP.UseVisualStyleBackColor = false;
            btnModificarMP.Click += new EventHandler(btnModificarMP_Click);
            // 
            // btnGuardarMP
            // 
            btnGuardarMP.AutoSize = true;
            btnGuardarMP.BackColor = Color.DarkOrange;
            btnGuardarMP.Cursor = Cursors.Hand;
            btnGuardarMP.Dock = DockStyle.Fill;
            btnGuardarMP.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnGuardarMP.ForeColor = SystemColors.ActiveCaptionText;
            btnGuardarMP.Image = Properties.Resources.Save_37110;
            btnGuardarMP.ImageAlign = ContentAlignment.MiddleRight;
            btnGuardarMP.Location = new Point(482, 10);
            btnGuardarMP.Margin = new Padding(10);
            btnGuardarMP.Name = "btnGuardarMP";
            btnGuardarMP.Size = new Size(216, 49);
            btnGuardarMP.TabIndex = 3;
            btnGuardarMP.Text = "Guarda plan";
            btnGuardarMP.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnGuardarMP.UseVisualStyleBackColor = false;
            btnGuardarMP.Click += new EventHandler(btnGuardarMP_Click);
            // 
            // btnCancelarMP
            // 
            btnCancelarMP.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnCancelarMP.BackColor = Color.DarkOrange;
            btnCancelarMP.Cursor = Cursors.Hand;
            btnCancelarMP.Dock = DockStyle.Fill;
            btnCancelarMP.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancelarMP.ForeColor = SystemColors.ActiveCaptionText;
            btnCancelarMP.Image = Properties.Resources.file_folders_documents_vector_cancel_remove_delete_wrong_icon_250862__1_;
            btnCancelarMP.ImageAlign = ContentAlignment.MiddleRight;
            btnCancelarMP.Location = new Point(718, 10);
            btnCancelarMP.Margin = new Padding(10);
            btnCancelarMP.Name = "btnCancelarMP";
            btnCancelarMP.Size = new Size(218, 49);
            btnCancelarMP.TabIndex = 4;
            btnCancelarMP.Text = "Cancelar";
            btnCancelarMP.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCancelarMP.UseVisualStyleBackColor = false;
            btnCancelarMP.Click += new EventHandler(btnCancelarMP_Click);
            // 
            // btnAgregarMP
            // 
            btnAgregarMP.BackColor = Color.DarkOrange;
            btnAgregarMP.Cursor = Cursors.Hand;
            btnAgregarMP.Dock = DockStyle.Fill;
            btnAgregarMP.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAgregarMP.ForeColor = SystemColors.ActiveCaptionText;
            btnAgregarMP.Image = Properties.Resources.cv_102350;
            btnAgregarMP.ImageAlign = ContentAlignment.MiddleRight;
            btnAgregarMP.Location = new Point(10, 10);
            btnAgregarMP.Margin = new Padding(10);
            btnAgregarMP.Name = "btnAgregarMP";
            btnAgregarMP.Size = new Size(216, 49);
            btnAgregarMP.TabIndex = 1;
            btnAgregarMP.Text = "Asigna plan";
            btnAgregarMP.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAgregarMP.UseVisualStyleBackColor = false;
            btnAgregarMP.Click += new EventHandler(BtnAgregaMP_Click);
            // 
            // lbDatosPlan
            // 
            lbDatosPlan.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lbDatosPlan.AutoSize = true;
            lbDatosPlan.Font = new Font("Microsoft Sans Serif", 14F);
            lbDatosPlan.ForeColor = SystemColors.Desktop;
            lbDatosPlan.Location = new Point(3, 0);
            lbDatosPlan.Name = "lbDatosPlan";
            lbDatosPlan.Size = new Size(946, 24);
            lbDatosPlan.TabIndex = 0;
            lbDatosPlan.Text = "Información de materia en plan de estudios";
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel7.ColumnCount = 3;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel7.Controls.Add(lbltipologia, 0, 0);
            tableLayoutPanel7.Controls.Add(cboTipologia, 0, 1);
            tableLayoutPanel7.Controls.Add(cboCarrera, 1, 1);
            tableLayoutPanel7.Controls.Add(lblCarrera, 1, 0);
            tableLayoutPanel7.Controls.Add(lblPlanEstudios, 2, 0);
            tableLayoutPanel7.Controls.Add(cboPlanEstudios, 2, 1);
            tableLayoutPanel7.Location = new Point(3, 27);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 2;
            tableLayoutPanel7.RowStyles.Add(new RowStyle());
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel7.Size = new Size(946, 48);
            tableLayoutPanel7.TabIndex = 92;
            // 
            // lbltipologia
            // 
            lbltipologia.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lbltipologia.AutoSize = true;
            lbltipologia.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbltipologia.Location = new Point(10, 0);
            lbltipologia.Margin = new Padding(10, 0, 10, 0);
            lbltipologia.Name = "lbltipologia";
            lbltipologia.Size = new Size(216, 17);
            lbltipologia.TabIndex = 54;
            lbltipologia.Text = "Tipología";
            lbltipologia.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboTipologia
            // 
            cboTipologia.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboTipologia.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTipologia.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboTipologia.FormattingEnabled = true;
            cboTipologia.Location = new Point(10, 20);
            cboTipologia.Margin = new Padding(10, 3, 10, 3);
            cboTipologia.Name = "cboTipologia";
            cboTipologia.Size = new Size(216, 24);
            cboTipologia.TabIndex = 1;
            // 
            // cboCarrera
            // 
            cboCarrera.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboCarrera.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboCarrera.FormattingEnabled = true;
            cboCarrera.Location = new Point(246, 20);
            cboCarrera.Margin = new Padding(10, 3, 10, 3);
            cboCarrera.Name = "cboCarrera";
            cboCarrera.Size = new Size(500, 24);
            cboCarrera.TabIndex = 2;
            cboCarrera.SelectedIndexChanged += new EventHandler(CboCarrera_SelectedIndexChanged);
            // 
            // lblCarrera
            // 
            lblCarrera.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblCarrera.AutoSize = true;
            lblCarrera.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCarrera.Location = new Point(246, 0);
            lblCarrera.Margin = new Padding(10, 0, 10, 0);
            lblCarrera.Name = "lblCarrera";
            lblCarrera.Size = new Size(500, 17);
            lblCarrera.TabIndex = 32;
            lblCarrera.Text = "Programa Educativo";
            lblCarrera.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPlanEstudios
            // 
            lblPlanEstudios.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblPlanEstudios.AutoSize = true;
            lblPlanEstudios.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlanEstudios.Location = new Point(766, 0);
            lblPlanEstudios.Margin = new Padding(10, 0, 10, 0);
            lblPlanEstudios.Name = "lblPlanEstudios";
            lblPlanEstudios.Size = new Size(170, 17);
            lblPlanEstudios.TabIndex = 33;
            lblPlanEstudios.Text = "Plan de Estudios";
            lblPlanEstudios.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboPlanEstudios
            // 
            cboPlanEstudios.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboPlanEstudios.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPlanEstudios.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboPlanEstudios.FormattingEnabled = true;
            cboPlanEstudios.Location = new Point(766, 20);
            cboPlanEstudios.Margin = new Padding(10, 3, 10, 3);
            cboPlanEstudios.Name = "cboPlanEstudios";
            cboPlanEstudios.Size = new Size(170, 24);
            cboPlanEstudios.TabIndex = 3;
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel9.ColumnCount = 5;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel9.Controls.Add(textNumExPLan, 3, 1);
            tableLayoutPanel9.Controls.Add(checkPonderacionA, 4, 1);
            tableLayoutPanel9.Controls.Add(lblAreaEspecializacion, 0, 0);
            tableLayoutPanel9.Controls.Add(checkBoxImparticionA, 4, 0);
            tableLayoutPanel9.Controls.Add(lbFinales, 3, 0);
            tableLayoutPanel9.Controls.Add(textNumPacialPlan, 2, 1);
            tableLayoutPanel9.Controls.Add(cboAreaEspecializacion, 0, 1);
            tableLayoutPanel9.Controls.Add(cboModular, 1, 1);
            tableLayoutPanel9.Controls.Add(lbParciales, 2, 0);
            tableLayoutPanel9.Controls.Add(lbModular, 1, 0);
            tableLayoutPanel9.Location = new Point(3, 192);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 2;
            tableLayoutPanel9.RowStyles.Add(new RowStyle());
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.Size = new Size(946, 58);
            tableLayoutPanel9.TabIndex = 107;
            // 
            // textNumExPLan
            // 
            textNumExPLan.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            textNumExPLan.Location = new Point(658, 31);
            textNumExPLan.Margin = new Padding(10, 3, 10, 3);
            textNumExPLan.Name = "textNumExPLan";
            textNumExPLan.Size = new Size(120, 20);
            textNumExPLan.TabIndex = 11;
            textNumExPLan.TextAlign = HorizontalAlignment.Center;
            // 
            // checkPonderacionA
            // 
            checkPonderacionA.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            checkPonderacionA.AutoSize = true;
            checkPonderacionA.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkPonderacionA.Location = new Point(798, 31);
            checkPonderacionA.Margin = new Padding(10, 2, 2, 2);
            checkPonderacionA.Name = "checkPonderacionA";
            checkPonderacionA.Size = new Size(146, 21);
            checkPonderacionA.TabIndex = 13;
            checkPonderacionA.Text = "Ponderación anual";
            checkPonderacionA.UseVisualStyleBackColor = true;
            // 
            // lblAreaEspecializacion
            // 
            lblAreaEspecializacion.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblAreaEspecializacion.AutoSize = true;
            lblAreaEspecializacion.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAreaEspecializacion.Location = new Point(10, 4);
            lblAreaEspecializacion.Margin = new Padding(10, 0, 10, 0);
            lblAreaEspecializacion.Name = "lblAreaEspecializacion";
            lblAreaEspecializacion.Size = new Size(198, 17);
            lblAreaEspecializacion.TabIndex = 43;
            lblAreaEspecializacion.Text = "Área de especialización";
            lblAreaEspecializacion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // checkBoxImparticionA
            // 
            checkBoxImparticionA.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            checkBoxImparticionA.AutoSize = true;
            checkBoxImparticionA.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBoxImparticionA.Location = new Point(798, 2);
            checkBoxImparticionA.Margin = new Padding(10, 2, 2, 2);
            checkBoxImparticionA.Name = "checkBoxImparticionA";
            checkBoxImparticionA.Size = new Size(146, 21);
            checkBoxImparticionA.TabIndex = 12;
            checkBoxImparticionA.Text = "Impartición anual";
            checkBoxImparticionA.UseVisualStyleBackColor = true;
            // 
            // lbFinales
            // 
            lbFinales.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lbFinales.AutoSize = true;
            lbFinales.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbFinales.Location = new Point(658, 4);
            lbFinales.Margin = new Padding(10, 0, 10, 0);
            lbFinales.Name = "lbFinales";
            lbFinales.Size = new Size(120, 17);
            lbFinales.TabIndex = 95;
            lbFinales.Text = "No. Exámenes";
            lbFinales.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textNumPacialPlan
            // 
            textNumPacialPlan.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            textNumPacialPlan.Enabled = false;
            textNumPacialPlan.Location = new Point(529, 31);
            textNumPacialPlan.Margin = new Padding(10, 3, 10, 3);
            textNumPacialPlan.Name = "textNumPacialPlan";
            textNumPacialPlan.Size = new Size(109, 20);
            textNumPacialPlan.TabIndex = 10;
            textNumPacialPlan.TextAlign = HorizontalAlignment.Center;
            // 
            // cboAreaEspecializacion
            // 
            cboAreaEspecializacion.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboAreaEspecializacion.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAreaEspecializacion.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboAreaEspecializacion.FormattingEnabled = true;
            cboAreaEspecializacion.Location = new Point(10, 29);
            cboAreaEspecializacion.Margin = new Padding(10, 3, 10, 3);
            cboAreaEspecializacion.Name = "cboAreaEspecializacion";
            cboAreaEspecializacion.Size = new Size(198, 24);
            cboAreaEspecializacion.TabIndex = 8;
            // 
            // cboModular
            // 
            cboModular.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboModular.DropDownStyle = ComboBoxStyle.DropDownList;
            cboModular.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboModular.FormattingEnabled = true;
            cboModular.Location = new Point(228, 29);
            cboModular.Margin = new Padding(10, 3, 10, 3);
            cboModular.Name = "cboModular";
            cboModular.Size = new Size(281, 24);
            cboModular.TabIndex = 9;
            // 
            // lbParciales
            // 
            lbParciales.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lbParciales.AutoSize = true;
            lbParciales.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbParciales.Location = new Point(529, 4);
            lbParciales.Margin = new Padding(10, 0, 10, 0);
            lbParciales.Name = "lbParciales";
            lbParciales.Size = new Size(109, 17);
            lbParciales.TabIndex = 97;
            lbParciales.Text = "No. parciales";
            lbParciales.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbModular
            // 
            lbModular.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lbModular.AutoSize = true;
            lbModular.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbModular.Location = new Point(228, 4);
            lbModular.Margin = new Padding(10, 0, 10, 0);
            lbModular.Name = "lbModular";
            lbModular.Size = new Size(281, 17);
            lbModular.TabIndex = 94;
            lbModular.Text = "¿Es modular(duración menor al semestre)?";
            lbModular.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel8.ColumnCount = 4;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.25253F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.25253F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.27273F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.22222F));
            tableLayoutPanel8.Controls.Add(txtPosicionMateria, 3, 1);
            tableLayoutPanel8.Controls.Add(lblAplicaRegu, 0, 0);
            tableLayoutPanel8.Controls.Add(cboAplicaRegus, 0, 1);
            tableLayoutPanel8.Controls.Add(lblAplicaPasantia, 1, 0);
            tableLayoutPanel8.Controls.Add(cboAplicaPasantia, 1, 1);
            tableLayoutPanel8.Controls.Add(lblSeleccionLibre, 2, 0);
            tableLayoutPanel8.Controls.Add(cboSeleccionarLibre, 2, 1);
            tableLayoutPanel8.Controls.Add(lblDibujaMateria, 3, 0);
            tableLayoutPanel8.Location = new Point(3, 135);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 2;
            tableLayoutPanel8.RowStyles.Add(new RowStyle());
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.Size = new Size(946, 51);
            tableLayoutPanel8.TabIndex = 93;
            // 
            // txtPosicionMateria
            // 
            txtPosicionMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtPosicionMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPosicionMateria.Location = new Point(744, 22);
            txtPosicionMateria.Margin = new Padding(10, 3, 10, 3);
            txtPosicionMateria.MaxLength = 2;
            txtPosicionMateria.Name = "txtPosicionMateria";
            txtPosicionMateria.Size = new Size(192, 23);
            txtPosicionMateria.TabIndex = 7;
            txtPosicionMateria.TextAlign = HorizontalAlignment.Center;
            // 
            // lblAplicaRegu
            // 
            lblAplicaRegu.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblAplicaRegu.AutoSize = true;
            lblAplicaRegu.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAplicaRegu.Location = new Point(3, 0);
            lblAplicaRegu.Name = "lblAplicaRegu";
            lblAplicaRegu.Size = new Size(232, 17);
            lblAplicaRegu.TabIndex = 34;
            lblAplicaRegu.Text = "¿Aplica regularización?";
            lblAplicaRegu.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboAplicaRegus
            // 
            cboAplicaRegus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboAplicaRegus.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAplicaRegus.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboAplicaRegus.ForeColor = SystemColors.WindowText;
            cboAplicaRegus.FormattingEnabled = true;
            cboAplicaRegus.Location = new Point(10, 21);
            cboAplicaRegus.Margin = new Padding(10, 3, 10, 3);
            cboAplicaRegus.Name = "cboAplicaRegus";
            cboAplicaRegus.Size = new Size(218, 24);
            cboAplicaRegus.TabIndex = 4;
            // 
            // lblAplicaPasantia
            // 
            lblAplicaPasantia.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblAplicaPasantia.AutoSize = true;
            lblAplicaPasantia.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAplicaPasantia.Location = new Point(241, 0);
            lblAplicaPasantia.Name = "lblAplicaPasantia";
            lblAplicaPasantia.Size = new Size(232, 17);
            lblAplicaPasantia.TabIndex = 35;
            lblAplicaPasantia.Text = "¿Aplica derecho de pasantía?";
            lblAplicaPasantia.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboAplicaPasantia
            // 
            cboAplicaPasantia.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboAplicaPasantia.DropDownStyle = ComboBoxStyle.DropDownList;
            cboAplicaPasantia.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboAplicaPasantia.FormattingEnabled = true;
            cboAplicaPasantia.Location = new Point(248, 21);
            cboAplicaPasantia.Margin = new Padding(10, 3, 10, 3);
            cboAplicaPasantia.Name = "cboAplicaPasantia";
            cboAplicaPasantia.Size = new Size(218, 24);
            cboAplicaPasantia.TabIndex = 5;
            // 
            // lblSeleccionLibre
            // 
            lblSeleccionLibre.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblSeleccionLibre.AutoSize = true;
            lblSeleccionLibre.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSeleccionLibre.Location = new Point(479, 0);
            lblSeleccionLibre.Name = "lblSeleccionLibre";
            lblSeleccionLibre.Size = new Size(252, 17);
            lblSeleccionLibre.TabIndex = 65;
            lblSeleccionLibre.Text = "¿Se puede seleccionar como electiva?";
            lblSeleccionLibre.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboSeleccionarLibre
            // 
            cboSeleccionarLibre.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboSeleccionarLibre.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSeleccionarLibre.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboSeleccionarLibre.FormattingEnabled = true;
            cboSeleccionarLibre.Location = new Point(486, 21);
            cboSeleccionarLibre.Margin = new Padding(10, 3, 10, 3);
            cboSeleccionarLibre.Name = "cboSeleccionarLibre";
            cboSeleccionarLibre.Size = new Size(238, 24);
            cboSeleccionarLibre.TabIndex = 6;
            // 
            // lblDibujaMateria
            // 
            lblDibujaMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblDibujaMateria.AutoSize = true;
            lblDibujaMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDibujaMateria.Location = new Point(737, 0);
            lblDibujaMateria.Name = "lblDibujaMateria";
            lblDibujaMateria.Size = new Size(206, 17);
            lblDibujaMateria.TabIndex = 41;
            lblDibujaMateria.Text = "Posición mapa curricular";
            lblDibujaMateria.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tlpInformacionMateria
            // 
            tlpInformacionMateria.ColumnCount = 1;
            tlpInformacionMateria.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpInformacionMateria.Controls.Add(tlpBotonesMateria, 0, 6);
            tlpInformacionMateria.Controls.Add(lblMateria, 0, 0);
            tlpInformacionMateria.Controls.Add(tableLayoutPanel1, 0, 1);
            tlpInformacionMateria.Controls.Add(tableLayoutPanel5, 0, 5);
            tlpInformacionMateria.Controls.Add(tableLayoutPanel2, 0, 2);
            tlpInformacionMateria.Controls.Add(tableLayoutPanel4, 0, 4);
            tlpInformacionMateria.Controls.Add(tableLayoutPanel3, 0, 3);
            tlpInformacionMateria.Dock = DockStyle.Top;
            tlpInformacionMateria.Location = new Point(3, 233);
            tlpInformacionMateria.Name = "tlpInformacionMateria";
            tlpInformacionMateria.RowCount = 8;
            tlpInformacionMateria.RowStyles.Add(new RowStyle());
            tlpInformacionMateria.RowStyles.Add(new RowStyle());
            tlpInformacionMateria.RowStyles.Add(new RowStyle());
            tlpInformacionMateria.RowStyles.Add(new RowStyle());
            tlpInformacionMateria.RowStyles.Add(new RowStyle());
            tlpInformacionMateria.RowStyles.Add(new RowStyle());
            tlpInformacionMateria.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            tlpInformacionMateria.RowStyles.Add(new RowStyle());
            tlpInformacionMateria.Size = new Size(952, 393);
            tlpInformacionMateria.TabIndex = 91;
            // 
            // tlpBotonesMateria
            // 
            tlpBotonesMateria.ColumnCount = 4;
            tlpBotonesMateria.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpBotonesMateria.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpBotonesMateria.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpBotonesMateria.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpBotonesMateria.Controls.Add(btnAgregar, 0, 0);
            tlpBotonesMateria.Controls.Add(btnModificar, 1, 0);
            tlpBotonesMateria.Controls.Add(btnGuardar, 2, 0);
            tlpBotonesMateria.Controls.Add(btnCancelar, 3, 0);
            tlpBotonesMateria.Dock = DockStyle.Fill;
            tlpBotonesMateria.Location = new Point(3, 320);
            tlpBotonesMateria.Name = "tlpBotonesMateria";
            tlpBotonesMateria.RowCount = 1;
            tlpBotonesMateria.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBotonesMateria.Size = new Size(946, 69);
            tlpBotonesMateria.TabIndex = 100;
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
            btnAgregar.Location = new Point(10, 10);
            btnAgregar.Margin = new Padding(10);
            btnAgregar.Name = "btnAgregar";
            btnAgregar.Size = new Size(216, 49);
            btnAgregar.TabIndex = 1;
            btnAgregar.Text = "Agregar materia";
            btnAgregar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAgregar.UseVisualStyleBackColor = false;
            btnAgregar.Click += new EventHandler(BtnAgregar_Click);
            // 
            // btnModificar
            // 
            btnModificar.AutoSize = true;
            btnModificar.BackColor = Color.DarkOrange;
            btnModificar.Cursor = Cursors.Hand;
            btnModificar.Dock = DockStyle.Fill;
            btnModificar.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnModificar.ForeColor = SystemColors.ActiveCaptionText;
            btnModificar.Image = Properties.Resources.refresh_15257;
            btnModificar.ImageAlign = ContentAlignment.MiddleRight;
            btnModificar.Location = new Point(246, 10);
            btnModificar.Margin = new Padding(10);
            btnModificar.Name = "btnModificar";
            btnModificar.Size = new Size(216, 49);
            btnModificar.TabIndex = 2;
            btnModificar.Text = "Modifica materia";
            btnModificar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnModificar.UseVisualStyleBackColor = false;
            btnModificar.Click += new EventHandler(BtnModificar_Click);
            // 
            // btnGuardar
            // 
            btnGuardar.AutoSize = true;
            btnGuardar.BackColor = Color.DarkOrange;
            btnGuardar.Cursor = Cursors.Hand;
            btnGuardar.Dock = DockStyle.Fill;
            btnGuardar.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnGuardar.ForeColor = SystemColors.ActiveCaptionText;
            btnGuardar.Image = Properties.Resources.Save_37110;
            btnGuardar.ImageAlign = ContentAlignment.MiddleRight;
            btnGuardar.Location = new Point(482, 10);
            btnGuardar.Margin = new Padding(10);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new Size(216, 49);
            btnGuardar.TabIndex = 3;
            btnGuardar.Text = "Guarda materia";
            btnGuardar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnGuardar.UseVisualStyleBackColor = false;
            btnGuardar.Click += new EventHandler(BtnGuardar_Click);
            // 
            // btnCancelar
            // 
            btnCancelar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnCancelar.BackColor = Color.DarkOrange;
            btnCancelar.Cursor = Cursors.Hand;
            btnCancelar.Dock = DockStyle.Fill;
            btnCancelar.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancelar.ForeColor = SystemColors.ActiveCaptionText;
            btnCancelar.Image = Properties.Resources.file_folders_documents_vector_cancel_remove_delete_wrong_icon_250862__1_;
            btnCancelar.ImageAlign = ContentAlignment.MiddleRight;
            btnCancelar.Location = new Point(718, 10);
            btnCancelar.Margin = new Padding(10);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(218, 49);
            btnCancelar.TabIndex = 4;
            btnCancelar.Text = "Cancelar";
            btnCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCancelar.UseVisualStyleBackColor = false;
            btnCancelar.Click += new EventHandler(BtnCancelar_Click);
            // 
            // lblMateria
            // 
            lblMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMateria.AutoSize = true;
            lblMateria.Font = new Font("Microsoft Sans Serif", 14F);
            lblMateria.ForeColor = SystemColors.Desktop;
            lblMateria.Location = new Point(3, 0);
            lblMateria.Name = "lblMateria";
            lblMateria.Size = new Size(946, 24);
            lblMateria.TabIndex = 0;
            lblMateria.Text = "Información de materia";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80F));
            tableLayoutPanel1.Controls.Add(label31, 0, 0);
            tableLayoutPanel1.Controls.Add(txtClaveMateria, 0, 1);
            tableLayoutPanel1.Controls.Add(lblNombreMateria, 1, 0);
            tableLayoutPanel1.Controls.Add(txtNombreMateria, 1, 1);
            tableLayoutPanel1.Location = new Point(3, 27);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(946, 50);
            tableLayoutPanel1.TabIndex = 91;
            // 
            // label31
            // 
            label31.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label31.AutoSize = true;
            label31.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label31.Location = new Point(10, 0);
            label31.Margin = new Padding(10, 0, 10, 0);
            label31.Name = "label31";
            label31.Size = new Size(169, 17);
            label31.TabIndex = 90;
            label31.Text = "Clave de materia";
            // 
            // txtClaveMateria
            // 
            txtClaveMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtClaveMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtClaveMateria.Location = new Point(10, 22);
            txtClaveMateria.Margin = new Padding(10, 3, 10, 3);
            txtClaveMateria.MaxLength = 5;
            txtClaveMateria.Name = "txtClaveMateria";
            txtClaveMateria.Size = new Size(169, 23);
            txtClaveMateria.TabIndex = 90;
            txtClaveMateria.TextAlign = HorizontalAlignment.Center;
            // 
            // lblNombreMateria
            // 
            lblNombreMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNombreMateria.AutoSize = true;
            lblNombreMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNombreMateria.Location = new Point(199, 0);
            lblNombreMateria.Margin = new Padding(10, 0, 10, 0);
            lblNombreMateria.Name = "lblNombreMateria";
            lblNombreMateria.Size = new Size(737, 17);
            lblNombreMateria.TabIndex = 4;
            lblNombreMateria.Text = "Nombre de la materia";
            // 
            // txtNombreMateria
            // 
            txtNombreMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtNombreMateria.CharacterCasing = CharacterCasing.Upper;
            txtNombreMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNombreMateria.Location = new Point(199, 22);
            txtNombreMateria.Margin = new Padding(10, 3, 10, 3);
            txtNombreMateria.MaxLength = 160;
            txtNombreMateria.Name = "txtNombreMateria";
            txtNombreMateria.Size = new Size(737, 23);
            txtNombreMateria.TabIndex = 3;
            txtNombreMateria.TextChanged += new EventHandler(TxtNombreMateria_TextChanged);
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel5.ColumnCount = 3;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33332F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            tableLayoutPanel5.Controls.Add(cboDepto, 1, 1);
            tableLayoutPanel5.Controls.Add(lbldepto, 1, 0);
            tableLayoutPanel5.Controls.Add(lblAreaMateria, 0, 0);
            tableLayoutPanel5.Controls.Add(cboArea, 0, 1);
            tableLayoutPanel5.Controls.Add(cboClasificacion, 2, 1);
            tableLayoutPanel5.Controls.Add(lblClasificacion, 2, 0);
            tableLayoutPanel5.Location = new Point(3, 263);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 2;
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.Size = new Size(946, 51);
            tableLayoutPanel5.TabIndex = 109;
            // 
            // cboDepto
            // 
            cboDepto.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboDepto.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDepto.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboDepto.FormattingEnabled = true;
            cboDepto.Location = new Point(325, 21);
            cboDepto.Margin = new Padding(10, 3, 10, 3);
            cboDepto.Name = "cboDepto";
            cboDepto.Size = new Size(295, 24);
            cboDepto.TabIndex = 9;
            // 
            // lbldepto
            // 
            lbldepto.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lbldepto.AutoSize = true;
            lbldepto.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbldepto.Location = new Point(318, 0);
            lbldepto.Name = "lbldepto";
            lbldepto.Size = new Size(309, 17);
            lbldepto.TabIndex = 29;
            lbldepto.Text = "Departamento de la materia";
            lbldepto.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblAreaMateria
            // 
            lblAreaMateria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblAreaMateria.AutoSize = true;
            lblAreaMateria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAreaMateria.Location = new Point(3, 0);
            lblAreaMateria.Name = "lblAreaMateria";
            lblAreaMateria.Size = new Size(309, 17);
            lblAreaMateria.TabIndex = 25;
            lblAreaMateria.Text = "Área de la materia";
            lblAreaMateria.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboArea
            // 
            cboArea.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboArea.DropDownStyle = ComboBoxStyle.DropDownList;
            cboArea.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboArea.FormattingEnabled = true;
            cboArea.Location = new Point(10, 21);
            cboArea.Margin = new Padding(10, 3, 10, 3);
            cboArea.Name = "cboArea";
            cboArea.Size = new Size(295, 24);
            cboArea.TabIndex = 8;
            cboArea.SelectedIndexChanged += new EventHandler(CboArea_SelectedIndexChanged);
            // 
            // cboClasificacion
            // 
            cboClasificacion.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboClasificacion.DropDownStyle = ComboBoxStyle.DropDownList;
            cboClasificacion.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboClasificacion.FormattingEnabled = true;
            cboClasificacion.Location = new Point(640, 21);
            cboClasificacion.Margin = new Padding(10, 3, 10, 3);
            cboClasificacion.Name = "cboClasificacion";
            cboClasificacion.Size = new Size(296, 24);
            cboClasificacion.TabIndex = 7;
            // 
            // lblClasificacion
            // 
            lblClasificacion.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblClasificacion.AutoSize = true;
            lblClasificacion.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblClasificacion.Location = new Point(633, 0);
            lblClasificacion.Name = "lblClasificacion";
            lblClasificacion.Size = new Size(310, 17);
            lblClasificacion.TabIndex = 15;
            lblClasificacion.Text = "Clasificación académico-administrativa (FSD)";
            lblClasificacion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(lblMateriaCertificado, 0, 0);
            tableLayoutPanel2.Controls.Add(txtNombreMatCertificado, 0, 1);
            tableLayoutPanel2.Location = new Point(3, 83);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel2.Size = new Size(946, 55);
            tableLayoutPanel2.TabIndex = 106;
            // 
            // lblMateriaCertificado
            // 
            lblMateriaCertificado.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMateriaCertificado.AutoSize = true;
            lblMateriaCertificado.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMateriaCertificado.Location = new Point(10, 0);
            lblMateriaCertificado.Margin = new Padding(10, 0, 10, 0);
            lblMateriaCertificado.Name = "lblMateriaCertificado";
            lblMateriaCertificado.Size = new Size(926, 17);
            lblMateriaCertificado.TabIndex = 42;
            lblMateriaCertificado.Text = "Nombre de la materia en constancias y certificado de materias";
            // 
            // txtNombreMatCertificado
            // 
            txtNombreMatCertificado.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtNombreMatCertificado.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNombreMatCertificado.Location = new Point(10, 24);
            txtNombreMatCertificado.Margin = new Padding(10, 3, 10, 3);
            txtNombreMatCertificado.MaxLength = 160;
            txtNombreMatCertificado.Name = "txtNombreMatCertificado";
            txtNombreMatCertificado.Size = new Size(926, 23);
            txtNombreMatCertificado.TabIndex = 4;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel4.ColumnCount = 4;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.55542F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.54047F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35.34246F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.56164F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel4.Controls.Add(lblMateriaComun, 0, 0);
            tableLayoutPanel4.Controls.Add(cboMateriaComun, 0, 1);
            tableLayoutPanel4.Controls.Add(lblclavehabitat, 1, 0);
            tableLayoutPanel4.Controls.Add(txtClaveHabitat, 1, 1);
            tableLayoutPanel4.Controls.Add(lblTipoAula, 2, 0);
            tableLayoutPanel4.Controls.Add(cboTipoAula, 2, 1);
            tableLayoutPanel4.Controls.Add(lblentidad, 3, 0);
            tableLayoutPanel4.Controls.Add(txtClaveEntidad, 3, 1);
            tableLayoutPanel4.Location = new Point(3, 203);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new RowStyle());
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new Size(946, 54);
            tableLayoutPanel4.TabIndex = 108;
            // 
            // lblMateriaComun
            // 
            lblMateriaComun.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblMateriaComun.AutoSize = true;
            lblMateriaComun.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMateriaComun.Location = new Point(3, 0);
            lblMateriaComun.Name = "lblMateriaComun";
            lblMateriaComun.Size = new Size(169, 17);
            lblMateriaComun.TabIndex = 13;
            lblMateriaComun.Text = "¿Es Materia común?";
            lblMateriaComun.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboMateriaComun
            // 
            cboMateriaComun.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboMateriaComun.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMateriaComun.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboMateriaComun.FormattingEnabled = true;
            cboMateriaComun.Location = new Point(10, 23);
            cboMateriaComun.Margin = new Padding(10, 3, 10, 3);
            cboMateriaComun.Name = "cboMateriaComun";
            cboMateriaComun.Size = new Size(155, 24);
            cboMateriaComun.TabIndex = 2;
            // 
            // lblclavehabitat
            // 
            lblclavehabitat.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblclavehabitat.AutoSize = true;
            lblclavehabitat.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblclavehabitat.Location = new Point(178, 0);
            lblclavehabitat.Name = "lblclavehabitat";
            lblclavehabitat.Size = new Size(207, 17);
            lblclavehabitat.TabIndex = 59;
            lblclavehabitat.Text = "Clave Interna";
            lblclavehabitat.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtClaveHabitat
            // 
            txtClaveHabitat.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtClaveHabitat.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtClaveHabitat.Location = new Point(185, 24);
            txtClaveHabitat.Margin = new Padding(10, 3, 10, 3);
            txtClaveHabitat.MaxLength = 6;
            txtClaveHabitat.Name = "txtClaveHabitat";
            txtClaveHabitat.Size = new Size(193, 23);
            txtClaveHabitat.TabIndex = 3;
            txtClaveHabitat.TextAlign = HorizontalAlignment.Center;
            // 
            // lblTipoAula
            // 
            lblTipoAula.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblTipoAula.AutoSize = true;
            lblTipoAula.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTipoAula.Location = new Point(391, 0);
            lblTipoAula.Name = "lblTipoAula";
            lblTipoAula.Size = new Size(328, 17);
            lblTipoAula.TabIndex = 16;
            lblTipoAula.Text = "Tipo de aula en que se imparte";
            lblTipoAula.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cboTipoAula
            // 
            cboTipoAula.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboTipoAula.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTipoAula.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboTipoAula.FormattingEnabled = true;
            cboTipoAula.Location = new Point(398, 23);
            cboTipoAula.Margin = new Padding(10, 3, 10, 3);
            cboTipoAula.Name = "cboTipoAula";
            cboTipoAula.Size = new Size(314, 24);
            cboTipoAula.TabIndex = 4;
            // 
            // lblentidad
            // 
            lblentidad.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblentidad.AutoSize = true;
            lblentidad.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblentidad.Location = new Point(725, 0);
            lblentidad.Name = "lblentidad";
            lblentidad.Size = new Size(218, 17);
            lblentidad.TabIndex = 61;
            lblentidad.Text = "Clave Entidad";
            lblentidad.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtClaveEntidad
            // 
            txtClaveEntidad.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtClaveEntidad.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtClaveEntidad.Location = new Point(732, 24);
            txtClaveEntidad.Margin = new Padding(10, 3, 10, 3);
            txtClaveEntidad.MaxLength = 3;
            txtClaveEntidad.Name = "txtClaveEntidad";
            txtClaveEntidad.Size = new Size(204, 23);
            txtClaveEntidad.TabIndex = 5;
            txtClaveEntidad.TextAlign = HorizontalAlignment.Center;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel3.ColumnCount = 4;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel3.Controls.Add(txtHorasPractica, 3, 1);
            tableLayoutPanel3.Controls.Add(lblHorasPracticas, 3, 0);
            tableLayoutPanel3.Controls.Add(lblduracionexamen, 0, 0);
            tableLayoutPanel3.Controls.Add(txtDuracionExamen, 0, 1);
            tableLayoutPanel3.Controls.Add(lblHorasSemana, 1, 0);
            tableLayoutPanel3.Controls.Add(lblHorasTeoricas, 2, 0);
            tableLayoutPanel3.Controls.Add(txtHorasSemana, 1, 1);
            tableLayoutPanel3.Controls.Add(txtHorasTeoria, 2, 1);
            tableLayoutPanel3.Location = new Point(3, 144);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel3.Size = new Size(946, 53);
            tableLayoutPanel3.TabIndex = 107;
            // 
            // txtHorasPractica
            // 
            txtHorasPractica.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtHorasPractica.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtHorasPractica.Location = new Point(718, 23);
            txtHorasPractica.Margin = new Padding(10, 3, 10, 3);
            txtHorasPractica.MaxLength = 2;
            txtHorasPractica.Name = "txtHorasPractica";
            txtHorasPractica.Size = new Size(218, 23);
            txtHorasPractica.TabIndex = 1;
            txtHorasPractica.TextAlign = HorizontalAlignment.Center;
            // 
            // lblHorasPracticas
            // 
            lblHorasPracticas.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblHorasPracticas.AutoSize = true;
            lblHorasPracticas.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblHorasPracticas.Location = new Point(711, 0);
            lblHorasPracticas.Name = "lblHorasPracticas";
            lblHorasPracticas.Size = new Size(232, 17);
            lblHorasPracticas.TabIndex = 50;
            lblHorasPracticas.Text = "Horas prácticas";
            lblHorasPracticas.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblduracionexamen
            // 
            lblduracionexamen.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblduracionexamen.AutoSize = true;
            lblduracionexamen.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblduracionexamen.Location = new Point(10, 0);
            lblduracionexamen.Margin = new Padding(10, 0, 10, 0);
            lblduracionexamen.Name = "lblduracionexamen";
            lblduracionexamen.Size = new Size(216, 17);
            lblduracionexamen.TabIndex = 7;
            lblduracionexamen.Text = "Duración del exámen en horas";
            lblduracionexamen.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtDuracionExamen
            // 
            txtDuracionExamen.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtDuracionExamen.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDuracionExamen.Location = new Point(10, 23);
            txtDuracionExamen.Margin = new Padding(10, 3, 10, 3);
            txtDuracionExamen.MaxLength = 2;
            txtDuracionExamen.Name = "txtDuracionExamen";
            txtDuracionExamen.Size = new Size(216, 23);
            txtDuracionExamen.TabIndex = 7;
            txtDuracionExamen.TextAlign = HorizontalAlignment.Center;
            // 
            // lblHorasSemana
            // 
            lblHorasSemana.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblHorasSemana.AutoSize = true;
            lblHorasSemana.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblHorasSemana.Location = new Point(246, 0);
            lblHorasSemana.Margin = new Padding(10, 0, 10, 0);
            lblHorasSemana.Name = "lblHorasSemana";
            lblHorasSemana.Size = new Size(216, 17);
            lblHorasSemana.TabIndex = 48;
            lblHorasSemana.Text = "Horas por semana";
            lblHorasSemana.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblHorasTeoricas
            // 
            lblHorasTeoricas.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblHorasTeoricas.AutoSize = true;
            lblHorasTeoricas.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblHorasTeoricas.Location = new Point(482, 0);
            lblHorasTeoricas.Margin = new Padding(10, 0, 10, 0);
            lblHorasTeoricas.Name = "lblHorasTeoricas";
            lblHorasTeoricas.Size = new Size(216, 17);
            lblHorasTeoricas.TabIndex = 49;
            lblHorasTeoricas.Text = "Horas teóricas";
            lblHorasTeoricas.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtHorasSemana
            // 
            txtHorasSemana.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtHorasSemana.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtHorasSemana.Location = new Point(246, 23);
            txtHorasSemana.Margin = new Padding(10, 3, 10, 3);
            txtHorasSemana.MaxLength = 2;
            txtHorasSemana.Name = "txtHorasSemana";
            txtHorasSemana.Size = new Size(216, 23);
            txtHorasSemana.TabIndex = 8;
            txtHorasSemana.TextAlign = HorizontalAlignment.Center;
            // 
            // txtHorasTeoria
            // 
            txtHorasTeoria.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtHorasTeoria.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtHorasTeoria.Location = new Point(482, 23);
            txtHorasTeoria.Margin = new Padding(10, 3, 10, 3);
            txtHorasTeoria.MaxLength = 2;
            txtHorasTeoria.Name = "txtHorasTeoria";
            txtHorasTeoria.Size = new Size(216, 23);
            txtHorasTeoria.TabIndex = 9;
            txtHorasTeoria.TextAlign = HorizontalAlignment.Center;
            // 
            // tlpOpciones
            // 
            tlpOpciones.ColumnCount = 1;
            tlpOpciones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpOpciones.Controls.Add(btnOpcionesElectiva, 0, 5);
            tlpOpciones.Controls.Add(btnAgregaLab, 0, 1);
            tlpOpciones.Controls.Add(btnEquivalencias, 0, 2);
            tlpOpciones.Controls.Add(btnLimpiarFormulario, 0, 8);
            tlpOpciones.Controls.Add(btnRequisitos, 0, 3);
            tlpOpciones.Controls.Add(btnPonderacion, 0, 4);
            tlpOpciones.Controls.Add(btnReportes, 0, 7);
            tlpOpciones.Dock = DockStyle.Top;
            tlpOpciones.Location = new Point(986, 82);
            tlpOpciones.Name = "tlpOpciones";
            tlpOpciones.RowCount = 9;
            tlpOpciones.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            tlpOpciones.RowStyles.Add(new RowStyle(SizeType.Percent, 12.50016F));
            tlpOpciones.RowStyles.Add(new RowStyle(SizeType.Percent, 12.50016F));
            tlpOpciones.RowStyles.Add(new RowStyle(SizeType.Percent, 12.50016F));
            tlpOpciones.RowStyles.Add(new RowStyle(SizeType.Percent, 12.50016F));
            tlpOpciones.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49891F));
            tlpOpciones.RowStyles.Add(new RowStyle(SizeType.Percent, 12.50016F));
            tlpOpciones.RowStyles.Add(new RowStyle(SizeType.Percent, 12.50016F));
            tlpOpciones.RowStyles.Add(new RowStyle(SizeType.Percent, 12.50016F));
            tlpOpciones.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpOpciones.Size = new Size(221, 541);
            tlpOpciones.TabIndex = 1;
            // 
            // btnOpcionesElectiva
            // 
            btnOpcionesElectiva.BackColor = Color.DarkOrange;
            btnOpcionesElectiva.Dock = DockStyle.Fill;
            btnOpcionesElectiva.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOpcionesElectiva.Image = Properties.Resources.refresh_406341;
            btnOpcionesElectiva.ImageAlign = ContentAlignment.MiddleLeft;
            btnOpcionesElectiva.Location = new Point(3, 288);
            btnOpcionesElectiva.Name = "btnOpcionesElectiva";
            btnOpcionesElectiva.Padding = new Padding(10, 0, 0, 0);
            btnOpcionesElectiva.Size = new Size(215, 57);
            btnOpcionesElectiva.TabIndex = 4;
            btnOpcionesElectiva.Text = "Opciones de electiva";
            btnOpcionesElectiva.TextAlign = ContentAlignment.MiddleLeft;
            btnOpcionesElectiva.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnOpcionesElectiva.UseVisualStyleBackColor = false;
            btnOpcionesElectiva.Click += new EventHandler(BtnOpcionesElectiva_Click);
            // 
            // btnAgregaLab
            // 
            btnAgregaLab.BackColor = Color.DarkOrange;
            btnAgregaLab.Cursor = Cursors.Hand;
            btnAgregaLab.Dock = DockStyle.Fill;
            btnAgregaLab.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAgregaLab.ForeColor = SystemColors.ActiveCaptionText;
            btnAgregaLab.Image = Properties.Resources.Folder_iLab_24058;
            btnAgregaLab.ImageAlign = ContentAlignment.MiddleLeft;
            btnAgregaLab.Location = new Point(3, 32);
            btnAgregaLab.Name = "btnAgregaLab";
            btnAgregaLab.Padding = new Padding(10, 0, 0, 0);
            btnAgregaLab.Size = new Size(215, 58);
            btnAgregaLab.TabIndex = 1;
            btnAgregaLab.Text = " Laboratorio";
            btnAgregaLab.TextAlign = ContentAlignment.MiddleLeft;
            btnAgregaLab.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAgregaLab.UseVisualStyleBackColor = false;
            btnAgregaLab.Click += new EventHandler(BtnAgregaLab_Click);
            // 
            // btnEquivalencias
            // 
            btnEquivalencias.BackColor = Color.DarkOrange;
            btnEquivalencias.Dock = DockStyle.Fill;
            btnEquivalencias.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnEquivalencias.Image = Properties.Resources.equal_14425;
            btnEquivalencias.ImageAlign = ContentAlignment.MiddleLeft;
            btnEquivalencias.Location = new Point(3, 96);
            btnEquivalencias.Name = "btnEquivalencias";
            btnEquivalencias.Padding = new Padding(10, 0, 0, 0);
            btnEquivalencias.Size = new Size(215, 58);
            btnEquivalencias.TabIndex = 2;
            btnEquivalencias.Text = "Equivalencias";
            btnEquivalencias.TextAlign = ContentAlignment.MiddleLeft;
            btnEquivalencias.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnEquivalencias.UseVisualStyleBackColor = false;
            btnEquivalencias.Click += new EventHandler(BtnEquivalencias_Click);
            // 
            // btnLimpiarFormulario
            // 
            btnLimpiarFormulario.BackColor = Color.DarkOrange;
            btnLimpiarFormulario.Dock = DockStyle.Fill;
            btnLimpiarFormulario.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnLimpiarFormulario.Image = Properties.Resources.limpiar;
            btnLimpiarFormulario.ImageAlign = ContentAlignment.MiddleLeft;
            btnLimpiarFormulario.Location = new Point(3, 479);
            btnLimpiarFormulario.Name = "btnLimpiarFormulario";
            btnLimpiarFormulario.Padding = new Padding(10, 0, 0, 0);
            btnLimpiarFormulario.Size = new Size(215, 59);
            btnLimpiarFormulario.TabIndex = 7;
            btnLimpiarFormulario.Text = "Limpiar Formulario";
            btnLimpiarFormulario.TextAlign = ContentAlignment.MiddleLeft;
            btnLimpiarFormulario.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnLimpiarFormulario.UseVisualStyleBackColor = false;
            btnLimpiarFormulario.Click += new EventHandler(BtnLimpiarFormulario_Click);
            // 
            // btnRequisitos
            // 
            btnRequisitos.BackColor = Color.DarkOrange;
            btnRequisitos.Dock = DockStyle.Fill;
            btnRequisitos.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnRequisitos.Image = Properties.Resources._1486504338_check_check_marks_list_checklist_documents_todo_list_81298__1_;
            btnRequisitos.ImageAlign = ContentAlignment.MiddleLeft;
            btnRequisitos.Location = new Point(3, 160);
            btnRequisitos.Name = "btnRequisitos";
            btnRequisitos.Padding = new Padding(10, 0, 0, 0);
            btnRequisitos.Size = new Size(215, 58);
            btnRequisitos.TabIndex = 3;
            btnRequisitos.Text = "Requisitos";
            btnRequisitos.TextAlign = ContentAlignment.MiddleLeft;
            btnRequisitos.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRequisitos.UseVisualStyleBackColor = false;
            btnRequisitos.Click += new EventHandler(BtnRequisitos_Click);
            // 
            // btnPonderacion
            // 
            btnPonderacion.BackColor = Color.DarkOrange;
            btnPonderacion.Dock = DockStyle.Fill;
            btnPonderacion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnPonderacion.Image = Properties.Resources.scale_icon_icons_com_53088;
            btnPonderacion.ImageAlign = ContentAlignment.MiddleLeft;
            btnPonderacion.Location = new Point(3, 224);
            btnPonderacion.Name = "btnPonderacion";
            btnPonderacion.Padding = new Padding(10, 0, 0, 0);
            btnPonderacion.Size = new Size(215, 58);
            btnPonderacion.TabIndex = 4;
            btnPonderacion.Text = "Ponderación";
            btnPonderacion.TextAlign = ContentAlignment.MiddleLeft;
            btnPonderacion.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnPonderacion.UseVisualStyleBackColor = false;
            btnPonderacion.Click += new EventHandler(BtnPonderacion_Click);
            // 
            // btnReportes
            // 
            btnReportes.BackColor = Color.DarkOrange;
            btnReportes.Cursor = Cursors.Hand;
            btnReportes.Dock = DockStyle.Fill;
            btnReportes.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnReportes.Image = Properties.Resources.Reporte_pdf;
            btnReportes.ImageAlign = ContentAlignment.MiddleLeft;
            btnReportes.Location = new Point(3, 415);
            btnReportes.Name = "btnReportes";
            btnReportes.Padding = new Padding(10, 0, 0, 0);
            btnReportes.Size = new Size(215, 58);
            btnReportes.TabIndex = 6;
            btnReportes.Text = "Reportes";
            btnReportes.TextAlign = ContentAlignment.MiddleLeft;
            btnReportes.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnReportes.UseVisualStyleBackColor = false;
            btnReportes.Click += new EventHandler(btnReportes_Click);
            // 
            // tlpPrincip
            // 
            tlpPrincip.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpPrincip.ColumnCount = 2;
            tlpPrincip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 81.32231F));
            tlpPrincip.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.67769F));
            tlpPrincip.Controls.Add(controlBusqueda1, 0, 0);
            tlpPrincip.Controls.Add(tlpOpciones, 1, 1);
            tlpPrincip.Controls.Add(panelPrincipal, 0, 1);
            tlpPrincip.Location = new Point(19, 20);
            tlpPrincip.Name = "tlpPrincip";
            tlpPrincip.RowCount = 2;
            tlpPrincip.RowStyles.Add(new RowStyle());
            tlpPrincip.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpPrincip.Size = new Size(1210, 626);
            tlpPrincip.TabIndex = 101;
            // 
            // controlBusqueda1
            // 
            controlBusqueda1.Dock = DockStyle.Fill;
            controlBusqueda1.Location = new Point(3, 3);
            controlBusqueda1.Name = "controlBusqueda1";
            controlBusqueda1.Size = new Size(977, 73);
            controlBusqueda1.TabIndex = 0;
            // 
            // FrmMaterias
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1248, 667);
            Controls.Add(tlpPrincip);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmMaterias";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Consulta y modificación de materias";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(FrmMaterias_Load);
            Shown += new EventHandler(FrmMaterias_Shown);
            panelPrincipal.ResumeLayout(false);
            tlpFormularios.ResumeLayout(false);
            tlpTablaPlanes.ResumeLayout(false);
            tlpTablaPlanes.PerformLayout();
            ((ISupportInitialize)dgvMateriasPlan).EndInit();
            tlpDatosPlan.ResumeLayout(false);
            tlpDatosPlan.PerformLayout();
            tableLayoutPanel11.ResumeLayout(false);
            tableLayoutPanel11.PerformLayout();
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel10.PerformLayout();
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel7.PerformLayout();
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel9.PerformLayout();
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            tlpInformacionMateria.ResumeLayout(false);
            tlpInformacionMateria.PerformLayout();
            tlpBotonesMateria.ResumeLayout(false);
            tlpBotonesMateria.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tlpOpciones.ResumeLayout(false);
            tlpPrincip.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
