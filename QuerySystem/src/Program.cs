/*
 * Queries the Windows Search index through its OLE DB provider for items larger than 1024 bytes,
 * then prints each item's name, title and size to the console.
 */
using System;
using System.Data.OleDb;

namespace QuerySystem
{
    internal class Program
    {
        private static void Main()
        {
            var cs = @"provider=Search.CollatorDSO.1;EXTENDED PROPERTIES='Application=Windows'";
            var con = new OleDbConnection(cs);
            con.Open();

            var sql = @"SELECT System.ItemName, System.Title, System.Size " +
                    "FROM SYSTEMINDEX WHERE System.Size > 1024";

            var cmd = con.CreateCommand();
            cmd.CommandText = sql;

            var rdr = cmd.ExecuteReader();

            while (rdr.Read())
            {
                // Indexes follow the SELECT order: name, title, size.
                Console.WriteLine("{0} {1} {2}", rdr[0], rdr[1], rdr[2]);
            }

            con.Close();
        }
    }
}
