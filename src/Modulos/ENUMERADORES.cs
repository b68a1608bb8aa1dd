/*
 * Shared enumerations for record actions, row marking, form operations, report kinds and subject
 * types.
 */
namespace Materias_Escolar.Modulos
{
    public enum ACCION
    {
        ELIMINAR,
        AGREGAR,
        ACTUALIZAR
    }
    public enum ESTATUS_RENGLON
    {
        /// <summary>
        /// ERROR takes -1, so DESMARCADO is 0 and MARCADO is 1.
        /// </summary>
        ERROR = -1,
        DESMARCADO,
        MARCADO
    }
    public enum FORMULARIO
    {
        LIMPIAR,
        HABILITAR,
        DESHABILITAR,
        VALIDAR
    }
    public enum REPORTE
    {
        /// <summary>
        /// With NO_APLICA at -1, MATERIAS_X_PLAN is 0.
        /// </summary>
        NO_APLICA = -1,
        MATERIAS_X_PLAN,
        REQUISITOS,
        EQUIVALENCIAS
    }
    public enum TIPOSMATERIAS
    {
        INVALIDO = -1,
        /// <summary>
        /// Numbering starts at 1, so OBLIGATORIA_CON_LABORATORIO is 9 and no member is 0, the
        /// default value.
        /// </summary>
        OBLIGATORIA = 1,
        OPTATIVA,
        OBLIGATORIA_CONDICIONAL_TALLER,
        ELECTIVA_COMPLEMENTARIA,
        ELECTIVA_COMPLEMENTARIA_OPCION,
        ELECTIVA_LIBRE,
        ELECTIVA_PROFUNDIZACIÓN,
        REQUISITO_DE_EGRESO,
        OBLIGATORIA_CON_LABORATORIO
    }
}
