/*
 * Seeds products with two rows, runs the program's entry point by reflection, then reads
 * copy_of_products back and checks that every value arrived in order. It needs a reachable
 * PostgreSQL database already holding both tables.
 */
namespace ConsoleApplication3.Tests {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Npgsql;
    using Xunit;

    public class ProgramTests {
        [Fact]
        public void MainCopiesEveryProductIntoCopyOfProducts() {
            // Two rows of four values, flattened; the DBNull in the second row checks that a null
            // field survives the copy.
            object[] products = { 1, "Chai", 18.00m, false, 2, "Chang", DBNull.Value, true };
            using (NpgsqlConnection connection = new NpgsqlConnection("server=sqlhost.example;user id=sa;database=northwind")) {
                connection.Open();
                // Emptying both tables first keeps rows from earlier runs out of the comparison.
                new NpgsqlCommand("truncate products, copy_of_products", connection).ExecuteNonQuery();
                NpgsqlCommand insert = new NpgsqlCommand("insert into products values ($1, $2, $3, $4), ($5, $6, $7, $8)", connection);
                foreach (object value in products) {
                    insert.Parameters.Add(new NpgsqlParameter { Value = value });
                }
                insert.ExecuteNonQuery();

                Assembly.Load("ConsoleApplication3").EntryPoint.Invoke(null, new object[] { new string[0] });

                List<object> copied = new List<object>();
                // Ordering by product_id lines the flattened list up with the seeded array, since
                // row order is otherwise not guaranteed.
                using (NpgsqlDataReader reader = new NpgsqlCommand("select * from copy_of_products order by product_id", connection).ExecuteReader()) {
                    while (reader.Read()) {
                        for (int i = 0; i < reader.FieldCount; i++) {
                            copied.Add(reader.GetValue(i));
                        }
                    }
                }
                Assert.Equal(products, copied);
            }
        }
    }
}
