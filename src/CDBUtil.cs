/*
 * Opens MySQL connections whose remaining connection settings come from the DBLogin app setting,
 * and turns a command's result rows into a typed list through a caller-supplied mapping function.
 */
using System;
using System.Collections.Generic;
using System.Web.Configuration;
using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    public class CDBUtil
    {
        public MySqlConnection EstablishConnection(string dbServer, string dbName)
        {
            // DBLogin is appended after the database name, so it must supply the other key=value
            // pairs, such as user and password.
            MySqlConnection conn = new MySqlConnection("Server=" + dbServer + ";Database=" + dbName + ";" + WebConfigurationManager.AppSettings["DBLogin"]);
            conn.Open();
            return conn;
        }

        public List<T> List<T>(MySqlCommand cmd, Func<MySqlDataReader, T> read)
        {
            List<T> rows = new List<T>();
            // The reader is disposed once the rows are read, while the connection stays open for
            // the caller.
            using (MySqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    rows.Add(read(reader));
                }
            }
            return rows;
        }
    }
}
