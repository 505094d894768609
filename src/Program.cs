/*
 * Streams every row of the products table through a data reader into the copy_of_products table
 * with SqlBulkCopy, using two separate connections to the same server and database.
 */
namespace ConsoleApplication3 {
    using System.Data.SqlClient;

    internal class Program {
        private static void Main(string[] args) {
            using SqlConnection sourceConnection = new SqlConnection("server=sqlhost.example;user id=sa;database=northwind");
            using SqlConnection destinationConnection = new SqlConnection("server=sqlhost.example;user id=sa;database=northwind");
            SqlCommand command = new SqlCommand("select * from products", sourceConnection);
            sourceConnection.Open();
            // Both connections must be open before the reader is executed on the source and before
            // WriteToServer uses the destination.
            destinationConnection.Open();
            using SqlDataReader reader = command.ExecuteReader();
            SqlBulkCopy bulkCopy = new SqlBulkCopy(destinationConnection);
            bulkCopy.DestinationTableName = "copy_of_products";
            bulkCopy.WriteToServer(reader);
            sourceConnection.Close();
            destinationConnection.Close();
        }
    }
}
