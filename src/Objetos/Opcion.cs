namespace Materias_Escolar.Objetos
{
    // Opción de un combobox: valor guardado y texto mostrado
    public class Opcion
    {
        public string Valor { get; set; }
        public string Mostrar { get; set; }

        public Opcion(string valor, string mostrar)
        {
            Valor = valor;
            Mostrar = mostrar;
        }
    }
}
