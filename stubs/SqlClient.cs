// Stand-in for SQL Server: the System.Data.SqlClient members that ConsultasSQL calls, compiled into the
// program so that they take the place of System.Data's, and handing on to MySqlConnector and the local
// MariaDB that stubs/mariadb.sh starts. Parameter names go with or without '@' and in any letter case,
// and a stored-procedure parameter that the caller leaves out arrives as NULL, as in T-SQL.
using MySqlConnector;
using System.Data.Common;

namespace System.Data.SqlClient
{
    internal class SqlConnection : IDisposable
    {
        internal MySqlConnection Conexion { get; }

        public SqlConnection(string cadenaConexion)
        {
            Conexion = new MySqlConnection(cadenaConexion);
        }

        public void Open() => Conexion.Open();

        public void Dispose() => Conexion.Dispose();
    }

    internal class SqlCommand : IDisposable
    {
        private readonly MySqlCommand comando;

        public SqlCommand(string texto, SqlConnection conexion)
        {
            comando = new MySqlCommand(texto, conexion.Conexion);
        }

        public CommandType CommandType
        {
            get => comando.CommandType;
            set => comando.CommandType = value;
        }

        public MySqlParameterCollection Parameters => comando.Parameters;

        public int ExecuteNonQuery()
        {
            CompletarParametros();
            return comando.ExecuteNonQuery();
        }

        public DbDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        public DbDataReader ExecuteReader(CommandBehavior comportamiento)
        {
            CompletarParametros();
            return comando.ExecuteReader(comportamiento);
        }

        public void Dispose() => comando.Dispose();

        private void CompletarParametros()
        {
            if (comando.CommandType != CommandType.StoredProcedure) return;
            var consulta = new MySqlCommand(@"SELECT PARAMETER_NAME FROM information_schema.PARAMETERS
                                              WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @procedimiento
                                              AND PARAMETER_MODE IS NOT NULL", comando.Connection);
            consulta.Parameters.AddWithValue("@procedimiento", comando.CommandText);
            using (var lector = consulta.ExecuteReader())
            {
                while (lector.Read())
                {
                    string nombre = lector.GetString(0);
                    if (!comando.Parameters.Contains(nombre)) comando.Parameters.AddWithValue("@" + nombre, DBNull.Value);
                }
            }
        }
    }
}
