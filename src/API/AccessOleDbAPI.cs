/*
 * Reads and writes a Microsoft Access .mdb database through the Jet OLE DB provider, with one
 * method for each table or row operation the base class declares. Nearly every method follows the
 * same cycle: Connect builds fresh command, adapter and connection objects in the shared
 * ole_db_params holder and opens the connection, the method sets SQL text and executes or fills,
 * then it disposes the objects it used and calls Disconnect. Because each call rebuilds the
 * holder, the objects a method disposes at its end do not affect the next call. Most SQL is built
 * by joining the caller's strings into the text, and only a few statements use positional ?
 * parameters. Results come back as DataTable, string or string[] values filled in memory before
 * the connection closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Threading;

namespace Server.API
{
    public class AccessOleDbAPI : DatabaseAPI
    {
        /// <summary>
        /// Every method works through this one holder, and each Connect call replaces all four of
        /// its objects, so a command or adapter taken from it is only valid until the next Connect.
        /// </summary>
        private OleDbParams ole_db_params;

        public AccessOleDbAPI()
        {
            // Only the empty holder is created here; its four fields stay null until Connect fills
            // them.
            ole_db_params = new OleDbParams();
        }

        // connect and disconnect

        /////////////////////////////////////////////////////////////////////
        public override bool Connect(string timeout = "3")
        {
            // New objects are made on every call, so methods can dispose the command and adapter
            // at their end without breaking the next call. The timeout argument is not read in
            // this body.
            ole_db_params.Update_command = new OleDbCommand();
            ole_db_params.Data_adapter = new OleDbDataAdapter();
            ole_db_params.Select_command = new OleDbCommand();
            ole_db_params.Connection = new OleDbConnection();

            // The data file path is database_path, a backslash and database_initial plus ".mdb",
            // and the workgroup file is system.mdw under the current user's
            // APPDATA\Microsoft\Access folder.
            ole_db_params.Connection.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;" +
            "Data Source='" + database_path + "\\" + database_initial + ".mdb';" +
            "Jet OLEDB:System database=" + System.Environment.GetEnvironmentVariable("APPDATA") + "\\Microsoft\\Access\\system.mdw;";

            try
            {
                ole_db_params.Connection.Open();
                return true;
            }
            catch (Exception e)
            {
                // A failed Open is handed to Manager.Catch_exception and reported as false. Most
                // callers here ignore that result, so a failed open surfaces later when their
                // command runs on the closed connection.
                Manager.Catch_exception(e, "Connect");
                return false;
            }
        }
        /////////////////////////////////////////////////////////////////////
        public override void Disconnect()
        {
            try
            {
                // Close comes before Dispose, and any exception from either is passed to the
                // shared handler rather than thrown to the caller.
                ole_db_params.Connection.Close();
                ole_db_params.Connection.Dispose();
            }
            catch (Exception e)
            {
                Manager.Catch_exception(e, "Disconnect");
            }
        }

        // columns and rows

        /////////////////////////////////////////////////////////////////////
        public override void Update_cell_value(string table_name, string column_name, string cell_value, List<string> column_id_name, List<string> row_id)
        {
            // Names are bracketed, and the values go in as positional parameters.
            Connect();

            // define UPDATE data in OleDbParams with Update_command, Data_adapter and Connection
            ole_db_params.Update_command.Connection = ole_db_params.Connection;
            // For column_id_name ["A","B"] this gives "UPDATE [T] SET [C] = ? WHERE [A] = ? AND
            // [B] = ?".
            ole_db_params.Update_command.CommandText = "UPDATE [" + table_name + "] SET [" + column_name + "] = ? WHERE " + string.Join(" AND ", column_id_name.Select(name => "[" + name + "] = ?")) + " ;  ";
            // OLE DB binds ? markers by position, not by these names, so cell_value must be added
            // first and the row ids after it in the same order as column_id_name. row_id needs one
            // entry per key column.
            ole_db_params.Update_command.Parameters.AddWithValue("@cell_value", cell_value);
            row_id.ForEach(id => ole_db_params.Update_command.Parameters.AddWithValue("@row_id", id));
            ole_db_params.Data_adapter.UpdateCommand = ole_db_params.Update_command;

            // near the end, run UPDATE
            ole_db_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

            ole_db_params.Update_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            Disconnect();
        }
        /////////////////////////////////////////////////////////////////////
        public override void Update_row(string table_name, string[] columns_names, string[] cells_values, List<string> column_id_name, List<string> row_id)
        {
            string
                column_name = string.Empty,
                cell_value = string.Empty;
            uint
                counter = 0;

            // set columns (user defined column_name)
            foreach (string value in columns_names)
            {
                // Values are written into the SQL unquoted, so callers must pass text values
                // already quoted. Columns ["Name","Age"] with values ["'Bob'","5"] give "Name =
                // 'Bob',Age = 5,". cells_values must be at least as long as columns_names.
                column_name = column_name + value + " = " + cells_values[counter] + ",";
                counter++;
            }
            // This drops the trailing comma. An empty columns_names leaves an empty string, and
            // Remove(-1) then throws ArgumentOutOfRangeException.
            column_name = column_name.Remove(column_name.Length - 1);

            Connect();

            // define UPDATE data in OleDbParams with Update_command, Data_adapter and Connection
            ole_db_params.Update_command.Connection = ole_db_params.Connection;
            // Each key column is paired with row_id at the same index, written in raw, as in "Id=3
            // AND Part=7". row_id needs at least as many entries as column_id_name.
            ole_db_params.Update_command.CommandText = "UPDATE " + table_name + " SET " + column_name + " WHERE " + string.Join(" AND ", column_id_name.Select((name, index) => name + "=" + row_id[index])) + " ;  ";
            ole_db_params.Data_adapter.UpdateCommand = ole_db_params.Update_command;

            // near the end, run UPDATE
            ole_db_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

            ole_db_params.Update_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            Disconnect();
        }
        /////////////////////////////////////////////////////////////////////
        public override void Remove(string table_name, string column_id_name, string row_id)
        {
            Connect();

            // define DELETE data in OleDbParams with Update_command, Data_adapter and Connection
            ole_db_params.Update_command.Connection = ole_db_params.Connection;
            // Neither the table nor the column is bracketed here, and row_id is inserted exactly
            // as given, so a text key must arrive already quoted.
            ole_db_params.Update_command.CommandText = "DELETE FROM " + table_name + "  WHERE " + column_id_name + " = " + row_id;
            ole_db_params.Data_adapter.UpdateCommand = ole_db_params.Update_command;

            // near the end, run DELETE
            ole_db_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

            ole_db_params.Update_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            Disconnect();
        }
        /////////////////////////////////////////////////////////////////////
        public override void Delete_all_records(string table_name)
        {
            Connect();

            // define DELETE data in OleDbParams with Update_command, Data_adapter and Connection
            ole_db_params.Update_command.Connection = ole_db_params.Connection;
            // The table name is bracketed so names with spaces work. Backup_sql_table_to_mdb_files
            // strips brackets before calling this, so they are not doubled there.
            table_name = "[" + table_name + "]";
            ole_db_params.Update_command.CommandText = "DELETE FROM " + table_name;
            ole_db_params.Data_adapter.UpdateCommand = ole_db_params.Update_command;

            // near the end, run DELETE
            ole_db_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

            ole_db_params.Update_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            Disconnect();
        }
        /////////////////////////////////////////////////////////////////////
        public override void Add_table(string table_name)
        {
            Connect();

            // define CREATE TABLE data in OleDbParams with Update_command, Data_adapter and Connection
            ole_db_params.Update_command.Connection = ole_db_params.Connection;
            // table_name is appended as the whole rest of the statement. This method runs the
            // command directly, without the adapter, and disposes only the connection through
            // Disconnect.
            ole_db_params.Update_command.CommandText = "CREATE TABLE " + table_name;

            // near the end, run CREATE TABLE
            ole_db_params.Update_command.ExecuteNonQuery();

            Disconnect();
        }
        /////////////////////////////////////////////////////////////////////
        public override void Add_row(
            string table_name, string[] columns,
            string[] values, bool convert_empty_to_null = true,
            bool avoid_duplicates = false, List<int> Keys_columns_ids = null
            )
        {
            string columns_collection = string.Empty;
            string values_collection = string.Empty;

            Connect();

            // The loop is bounded by columns, so values must be at least as long. An empty value
            // leaves its column out of the INSERT, so that column keeps whatever the table assigns
            // when no value is given.
            for (int counter = 0; counter < columns.Count(); counter++)
            {
                if (values[counter] != string.Empty)
                {
                    //Access database store as "False" or "True" strings as boolean type columns
                    if (values[counter] == "True") values[counter] = "1";
                    // The caller's values array is changed in place, so after the call it holds
                    // "1" or "0" where it held "True" or "False".
                    if (values[counter] == "False") values[counter] = "0";

                    columns_collection += "[" + columns[counter] + "],";
                    // Every kept value is sent as a quoted text literal, and embedded single
                    // quotes are doubled.
                    values_collection += "'" + values[counter].Replace("'", "''") + "',";
                }
            }
            // Columns ["N","F","X"] with values ["O'Neil","True",""] end as "[N],[F]" and
            // "'O''Neil','1'". If every value is empty, these Remove calls get -1 and throw
            // ArgumentOutOfRangeException.
            columns_collection = columns_collection.Remove(columns_collection.Length - 1);
            values_collection = values_collection.Remove(values_collection.Length - 1);

            ole_db_params.Update_command.Connection = ole_db_params.Connection;
            // The three optional parameters are not read in this body, so every call inserts one
            // row as built above.
            ole_db_params.Update_command.CommandText = "INSERT INTO [" + table_name + "] (" + columns_collection + ") VALUES(" + values_collection + ")";
            ole_db_params.Data_adapter.UpdateCommand = ole_db_params.Update_command;

            ole_db_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

            ole_db_params.Update_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            Disconnect();
        }
        /////////////////////////////////////////////////////////////////////
        public override string Get_value(string table_name, string column_id_name, string row_id, string column_requested)
        {
            Connect();

            DataSet data_set;
            DataTable data_table = new DataTable();

            // Commands
            ole_db_params.Select_command.Connection = ole_db_params.Connection;
            // column_requested, table_name and row_id are inserted as given, so column_requested
            // may carry brackets, for names with spaces, and row_id must be a valid literal.
            ole_db_params.Select_command.CommandText = "SELECT " + column_requested + " FROM " + table_name + " WHERE " + column_id_name + " = " + row_id;
            ole_db_params.Data_adapter.SelectCommand = ole_db_params.Select_command;

            data_set = new DataSet();
            data_set.BeginInit();
            // Fill adapter
            ole_db_params.Data_adapter.Fill(data_set);
            // With no matching row, the table is empty and the Rows[0] read below throws.
            data_table = data_set.Tables[0];

            //Clean column name from "[" and "]"
            if (column_requested != string.Empty && column_requested.ToCharArray()[0] is '[')
            {
                // The DataTable column carries the bare name, so the brackets are removed before
                // the lookup. "[last name]" loses its first character, and the text from "]"
                // onward is then cut, which leaves "last name".
                column_requested = column_requested.Remove(0, 1);
                column_requested = column_requested.Remove(column_requested.IndexOf("]"));
            }

            ole_db_params.Select_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            Disconnect();

            // A database null comes back as an empty string, and any other value comes back
            // through ToString.
            if (data_table.Rows[0][column_requested] == DBNull.Value) return string.Empty;
            else return data_table.Rows[0][column_requested].ToString();
        }

        // infomation

        /////////////////////////////////////////////////////////////////////
        public override string Get_identity(string table_name, string column_id_name)
        {
            Connect();

            DataSet data_set = new DataSet();
            DataTable data_table = new DataTable();

            // Commands
            ole_db_params.Select_command.Connection = ole_db_params.Connection;
            // The largest value of the id column is taken as the latest identity, by sorting it
            // descending and keeping the first row.
            ole_db_params.Select_command.CommandText = "SELECT TOP 1 " + column_id_name + " FROM " + table_name + " ORDER BY " + column_id_name + " DESC";
            ole_db_params.Data_adapter.SelectCommand = ole_db_params.Select_command;

            // Data set
            data_set.BeginInit();
            // Fill adapter
            ole_db_params.Data_adapter.Fill(data_set);
            // An empty table has no Rows[0], so the return below throws. Numeric ids are returned
            // in their ToString form.
            data_table = data_set.Tables[0];

            ole_db_params.Select_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            data_set.Dispose();
            Disconnect();

            // Conver it to string
            return data_table.Rows[0].ItemArray[0].ToString();
        }
        /////////////////////////////////////////////////////////////////////
        public override DataTable Get_table(string table_name, List<string> sort_by_columns_name = null)
        {

            // This is the only reader that checks Connect's result. When the open fails, it
            // returns a new DataTable with no columns and no rows instead of throwing.
            // sort_by_columns_name is not read in this body.
            if (Connect())
            {
                DataSet data_set = new DataSet();
                DataTable data_table = new DataTable();

                // Commands
                ole_db_params.Select_command = new OleDbCommand("SELECT * FROM " + table_name, ole_db_params.Connection);
                // This method builds its own command and adapter with constructors instead of
                // reusing the ones Connect created, so the holder's fields are replaced a second
                // time.
                ole_db_params.Select_command.CommandType = CommandType.Text;
                ole_db_params.Data_adapter = new OleDbDataAdapter(ole_db_params.Select_command);

                // Fill adapter
                ole_db_params.Data_adapter.Fill(data_set);
                data_table = data_set.Tables[0];

                ole_db_params.Select_command.Dispose();
                ole_db_params.Data_adapter.Dispose();
                data_set.Dispose();
                Disconnect();
                return data_table;
            }
            else return new DataTable();
        }
        /////////////////////////////////////////////////////////////////////
        public override string[] Get_all_tables_names()
        {
            Connect();

            DataSet data_set = new DataSet();
            DataTable data_table = new DataTable();
            List<object> values_list = new List<object>();

            // Commands
            ole_db_params.Select_command.Connection = ole_db_params.Connection;
            // The list comes from the Access system table MSysObjects, filtered by Type = 1. It
            // drops names that start with MSys or Temp, the name sysdiagrams, and any name that
            // contains ReturnGrid.
            ole_db_params.Select_command.CommandText = "SELECT Name FROM MSysObjects WHERE Type = 1 AND Name NOT LIKE 'MSys%' AND Name NOT IN ('sysdiagrams') AND Name NOT LIKE 'Temp%' AND Name NOT LIKE '%ReturnGrid%'";
            ole_db_params.Data_adapter.SelectCommand = ole_db_params.Select_command;

            // Data set
            data_set.BeginInit();
            // Fill adapter
            data_table.Locale = System.Globalization.CultureInfo.InvariantCulture;

            // Filling the DataTable directly, instead of a DataSet, makes the rows available
            // without indexing Tables[0].
            ole_db_params.Data_adapter.Fill(data_table);

            // Display data. 
            DataRowCollection rows = data_table.Rows;
            int counter = 0;

            foreach (DataRow row in rows)
            {
                // counter moves in step with the foreach, so rows[counter] is the current row, and
                // its first column is the Name selected above.
                values_list.Add(rows[counter][0]); counter++;
            }

            ole_db_params.Select_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            Disconnect();
            // The names are returned in the order the provider gave them, since the query has no
            // ORDER BY.
            return values_list.Select(x => x.ToString()).ToArray();
        }
        /////////////////////////////////////////////////////////////////////
        public override DataTable Get_all_column_names(string table_name)
        {
            Connect();

            DataSet data_set = new DataSet();
            DataTable data_table = new DataTable();

            // Commands
            ole_db_params.Select_command.Connection = ole_db_params.Connection;
            // The table name is bound to the single ? marker by position.
            ole_db_params.Select_command.CommandText = "select [column_name] from Information_schema.columns WHERE [TABLE_NAME] = ?";
            // A null table name is passed as an empty string.
            ole_db_params.Select_command.Parameters.AddWithValue("@table_name", table_name ?? string.Empty);
            ole_db_params.Data_adapter.SelectCommand = ole_db_params.Select_command;

            // Data set
            data_set.BeginInit();
            // Fill adapter
            ole_db_params.Data_adapter.Fill(data_set);
            data_table = data_set.Tables[0];

            ole_db_params.Select_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            data_set.Dispose();
            Disconnect();

            return data_table;
        }

        /////////////////////////////////////////////////////////////////////
        public override DataTable Send_query(string query_string, int timeout = 240)
        {
            Connect();

            DataSet data_set = new DataSet();
            DataTable data_table = new DataTable();

            // Commands
            ole_db_params.Select_command.Connection = ole_db_params.Connection;
            // The command always waits 240 seconds, the ADO.NET unit for CommandTimeout, whatever
            // value the timeout argument has.
            ole_db_params.Select_command.CommandTimeout = 240;
            ole_db_params.Select_command.CommandText = query_string;
            ole_db_params.Data_adapter.SelectCommand = ole_db_params.Select_command;

            // Data set
            data_set.BeginInit();
            // Fill adapter
            ole_db_params.Data_adapter.Fill(data_set);
            // Only the first result set is returned. A statement that returns no rows leaves
            // Tables empty, so this index throws; Run_query exists for such statements.
            data_table = data_set.Tables[0];

            ole_db_params.Select_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            data_set.Dispose();
            Disconnect();

            return data_table;
        }

        /////////////////////////////////////////////////////////////////////
        public override string Get_column_type(string table_name, string column_id_name)
        {
            Connect();

            // Columns schema: Jet has no INFORMATION_SCHEMA views, the provider gives the column by its restrictions
            DataTable data_table = ole_db_params.Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, table_name, column_id_name });

            // These two objects were created by Connect and not used here. Disposing them is
            // harmless, because the next Connect makes new ones.
            ole_db_params.Select_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            Disconnect();

            // The restriction array follows the OLE DB Columns schema order of catalog, schema,
            // table and column, so only the table and column are filtered. DATA_TYPE holds the
            // provider's numeric type code, which comes back as text, not as a type name. With no
            // match, Rows[0] throws.
            if (data_table.Rows[0]["DATA_TYPE"] == DBNull.Value) return string.Empty;
            else return data_table.Rows[0]["DATA_TYPE"].ToString();
        }

        // advanced

        /////////////////////////////////////////////////////////////////////
        public override string[] Get_columns_description(string table_name)
        {
            Connect();

            DataSet data_set = new DataSet();
            DataTable data_table = new DataTable();

            // Commands
            ole_db_params.Select_command.Connection = ole_db_params.Connection;
            // The first column's alias is the table name itself, and the third column is aliased
            // Description. That is why the loop below reads index 2.
            ole_db_params.Select_command.CommandText = " select st.name [" + table_name + @"], sc.name [Column], sep.value [Description] " +
                                             @"FROM sys.tables st " +
                                             @"inner join sys.columns sc on st.object_id = sc.object_id " +
                                             @"left join sys.extended_properties sep on st.object_id = sep.major_id " +
                                             @"and sc.column_id = sep.minor_id and sep.name = 'MS_Description' WHERE st.name = ?";
            // As with the other parameterised reads, the ? in the WHERE clause receives the table
            // name by position, and null becomes an empty string.
            ole_db_params.Select_command.Parameters.AddWithValue("@table_name", table_name ?? string.Empty);
            ole_db_params.Data_adapter.SelectCommand = ole_db_params.Select_command;

            // Data set
            data_set.BeginInit();
            // Fill adapter
            data_table.Locale = System.Globalization.CultureInfo.InvariantCulture;

            // The rows are filled straight into data_table, so data_set is never filled and is
            // only disposed below.
            ole_db_params.Data_adapter.Fill(data_table);

            string[] values_array;
            List<object> values_list = new List<object>();
            // Display data. 
            DataRowCollection rows = data_table.Rows;
            int counter = 0;

            values_array = new string[rows.Count];

            foreach (DataRow row in rows)
            {
                object value;
                // A column with no description gives DBNull, whose ToString is an empty string, so
                // the array always has one entry per column row returned.
                value = rows[counter][2];
                values_array[counter] = value.ToString();
                counter++;
            }

            ole_db_params.Select_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            data_set.Dispose();
            Disconnect();

            return values_array;
        }
        /////////////////////////////////////////////////////////////////////
        public override void SQL_Server_create_column(string table_name, string column, string column_type = "Long Text")
        {
            // Brackets are stripped and then added back in the command, so "[Notes]" and "Notes"
            // both give "ALTER TABLE [T] ADD [Notes] Long Text".
            column = column.Replace("[", "");
            column = column.Replace("]", "");

            table_name = table_name.Replace("[", "");
            table_name = table_name.Replace("]", "");

            // if not exist then add new column for table
            if (column != string.Empty)
            {
                Connect();

                ole_db_params.Update_command.Connection = ole_db_params.Connection;
                // column_type goes in raw and defaults to Access's Long Text. When the name is
                // empty after stripping, the call does nothing and opens no connection.
                ole_db_params.Update_command.CommandText = "ALTER TABLE [" + table_name + "] ADD [" + column + "] " + column_type;

                ole_db_params.Data_adapter.UpdateCommand = ole_db_params.Update_command;

                ole_db_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

                ole_db_params.Update_command.Dispose();
                ole_db_params.Data_adapter.Dispose();
                Disconnect();
            }
        }
        /////////////////////////////////////////////////////////////////////
        public override void Run_query(string query_string)
        {

            Connect();

            ole_db_params.Update_command.Connection = ole_db_params.Connection;
            // This sets the same fixed 240-second wait as Send_query. The statement runs as a
            // non-query, so no rows come back.
            ole_db_params.Update_command.CommandTimeout = 240;
            ole_db_params.Update_command.CommandText = query_string;

            ole_db_params.Data_adapter.UpdateCommand = ole_db_params.Update_command;

            ole_db_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

            ole_db_params.Update_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            Disconnect();
        }
        /////////////////////////////////////////////////////////////////////
        public override DataTable Get_table_top_values(string table_name, string values_to_show, string column_to_order_by)
        {
            Connect();

            DataSet data_set = new DataSet();
            DataTable data_table = new DataTable();

            // Commands
            ole_db_params.Select_command.Connection = ole_db_params.Connection;
            ole_db_params.Select_command.CommandTimeout = 240;
            // values_to_show becomes the TOP count, for example "5" gives "SELECT TOP 5 * FROM T
            // ORDER BY Id DESC". It must therefore be numeric text.
            ole_db_params.Select_command.CommandText = "SELECT TOP " + values_to_show + " * FROM " + table_name + " ORDER BY " + column_to_order_by + " DESC";
            ole_db_params.Data_adapter.SelectCommand = ole_db_params.Select_command;

            // Data set
            data_set.BeginInit();
            // Fill adapter
            ole_db_params.Data_adapter.Fill(data_set);
            data_table = data_set.Tables[0];

            ole_db_params.Select_command.Dispose();
            ole_db_params.Data_adapter.Dispose();
            data_set.Dispose();
            Disconnect();

            return data_table;
        }
        /////////////////////////////////////////////////////////////////////
        public override DateTime Get_last_updated_date_time(string table_name)
        {
            try
            {
                if (Connect())
                {
                    // The brackets are removed because MSysObjects stores bare names and the
                    // second query adds its own brackets.
                    table_name = table_name.Replace("[", "").Replace("]", "");
                    DataSet data_set = new DataSet();
                    DataTable data_table = new DataTable();
                    DateTime max_date = new DateTime();

                    //Get table update date
                    ole_db_params.Select_command = new OleDbCommand("SELECT MSysObjects.DateUpdate FROM MSysObjects WHERE(MSysObjects.Name = ?)", ole_db_params.Connection);
                    // The single ? marker receives the bare table name.
                    ole_db_params.Select_command.Parameters.AddWithValue("@table_name", table_name);
                    ole_db_params.Select_command.CommandType = CommandType.Text;
                    ole_db_params.Data_adapter = new OleDbDataAdapter(ole_db_params.Select_command);
                    ole_db_params.Data_adapter.Fill(data_set);
                    data_table = data_set.Tables[0];

                    // If DateUpdate is missing or cannot be parsed, table_date stays
                    // DateTime.MinValue and drops out of the Max below.
                    DateTime.TryParse(data_table.Rows[0]["DateUpdate"].ToString(), out DateTime table_date);

                    //Reset
                    data_table = new DataTable();
                    //Get record rows update date
                    ole_db_params.Select_command = new OleDbCommand("SELECT * FROM [" + table_name + "] ORDER BY [last update date] DESC", ole_db_params.Connection);
                    // The table must have a column named "last update date". The rows are sorted
                    // newest first.
                    ole_db_params.Select_command.CommandType = CommandType.Text;
                    ole_db_params.Data_adapter = new OleDbDataAdapter(ole_db_params.Select_command);
                    // This fills the same data_set again, so the adapter puts these rows into the
                    // same default table after the single MSysObjects row. The newest record is
                    // therefore Rows[1], not Rows[0].
                    ole_db_params.Data_adapter.Fill(data_set);
                    data_table = data_set.Tables[0];

                    DateTime.TryParse(data_table.Rows[1]["last update date"].ToString(), out DateTime row_date);

                    // This is the later of the table's own update time and its newest record's
                    // date. A value that fails to parse counts as DateTime.MinValue.
                    max_date = new[] { table_date, row_date }.Max();

                    ole_db_params.Select_command.Dispose();
                    ole_db_params.Data_adapter.Dispose();
                    data_set.Dispose();
                    Disconnect();

                    return max_date;
                }
                else return new DateTime();
             
            }
            catch (Exception)
            {
                // Any failure, such as a missing table or column or no rows, is swallowed and
                // returns DateTime.MinValue instead of being passed to Manager.Catch_exception.
                return new DateTime();
            }
        }

        // backups
        /////////////////////////////////////////////////////////////////////
        public override void Backup_sql_table_to_mdb_files(DataTable data_table, string table_name, bool clear_records_before = false)
        {
            try
            {
                // Bare names are needed because Delete_all_records and Add_row each add their own
                // brackets.
                table_name = table_name.Replace("[", "").Replace("]", "");

                Connect();

                // Delete_all_records and every Add_row call below run their own Connect and
                // Disconnect, so each row is a separate open, insert and close.
                if (clear_records_before) Delete_all_records(table_name);
                // The loop always starts after a 300 millisecond pause, whether or not records
                // were cleared.
                Thread.Sleep(300);
                foreach (DataRow row in data_table.Rows)
                {
                    // Column names and row values are paired by index. A DBNull cell turns into an
                    // empty string, so Add_row leaves that column out of the INSERT. Booleans
                    // arrive as "True" or "False" and are stored as 1 or 0.
                    Add_row(table_name,
                        data_table.Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToArray(),
                        row.ItemArray.Where(x => x != null).Select(x => x.ToString()).ToArray());
                }

                Disconnect();
            }
            catch (Exception e)
            {
                // The first failing row stops the loop, and rows inserted before it stay in the
                // table; the exception goes to the shared handler instead of the caller.
                Manager.Catch_exception(e, "Backup_sql_table_to_mdb_files");
            }
        }

        // help

        public class OleDbParams
        {
            /// <summary>
            /// These four fields are public and replaced on each Connect. Callers must take them
            /// fresh after connecting, not keep them from an earlier call.
            /// </summary>
            public OleDbCommand Select_command;
            public OleDbDataAdapter Data_adapter;
            public OleDbCommand Update_command;
            public OleDbConnection Connection;
            public OleDbParams()
            {
            }
        }
    }

}
