// Stand-in for the System.Data.SqlClient members the program calls. No SQL Server can be had
// here, so the work goes to PostgreSQL through Npgsql, which takes the same connection string.
global using SqlConnection = Npgsql.NpgsqlConnection;
global using SqlCommand = Npgsql.NpgsqlCommand;
global using SqlDataReader = Npgsql.NpgsqlDataReader;

namespace System.Data.SqlClient {
    using Npgsql;

    public class SqlBulkCopy {
        private readonly NpgsqlConnection connection;

        public SqlBulkCopy(NpgsqlConnection connection) {
            this.connection = connection;
        }

        public string DestinationTableName { get; set; }

        // Writes every row of the reader into the destination table, each field by position.
        public void WriteToServer(IDataReader reader) {
            using (NpgsqlBinaryImporter importer = connection.BeginBinaryImport("copy " + DestinationTableName + " from stdin (format binary)")) {
                while (reader.Read()) {
                    importer.StartRow();
                    for (int i = 0; i < reader.FieldCount; i++) {
                        if (reader.IsDBNull(i)) {
                            importer.WriteNull();
                        } else {
                            importer.Write(reader.GetValue(i));
                        }
                    }
                }
                importer.Complete();
            }
        }
    }
}
