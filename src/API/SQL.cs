/*
 * Runs the DatabaseAPI operations against SQL Server by composing T-SQL text and executing it
 * through ADO.NET. Nearly every method follows the same sequence: Connect opens a connection and
 * creates fresh command and adapter objects; the method attaches one of the commands to the
 * connection; it then executes the command or fills a DataSet or DataTable; finally it disposes
 * the command and the adapter and calls Disconnect. All of these objects live in one shared
 * SqlParams holder, so each call's Connect replaces whatever a previous or concurrent call on the
 * same instance was using. Values are either bound as parameters (@cell_value, @row_id) or inlined
 * as quoted literals with single quotes doubled, while table and column names are passed as given
 * or wrapped in brackets depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Server.API
{
    /// <summary>
    /// Credentials, server path and catalog come from the base-class fields database_initial,
    /// database_password, database_username and database_path, which are read on every connect.
    /// </summary>
    public class SqlAPI : DatabaseAPI
    {
        /// <summary>
        /// One holder serves every method, so the commands, adapter and connection it points to
        /// only belong to the call that most recently ran Connect or a database-listing method.
        /// </summary>
        private SqlParams sql_params;

        /// <summary>
        /// Groups the ADO.NET objects a single operation needs, so that Connect can recreate all of
        /// them together before each call.
        /// </summary>
        public class SqlParams
        {
            public SqlCommand Select_command;
            public SqlDataAdapter Data_adapter;
            public SqlCommand Update_command;
            public SqlConnection Connection;
            public SqlDataReader reader;
        }

        /// <summary>
        /// Only the empty holder is created here; its members stay null until Connect or a
        /// database-listing method assigns them.
        /// </summary>
        public SqlAPI() : base() { sql_params = new SqlParams(); }

        //double the single quotes so the value stays inside its sql literal
        private static string Escape_quotes(string value)
        {
            // Null is returned unchanged, and an input such as it's becomes it''s, which SQL
            // Server reads back as the original text inside '...'.
            return value == null ? null : value.Replace("'", "''");
        }

        #region override

        /// <summary>
        /// Every call replaces all four objects in sql_params with new ones, which is what lets
        /// each method dispose its command and adapter afterwards without breaking the next call.
        /// Within this class only Get_table checks the returned flag; the other methods carry on
        /// with the command even when the open failed.
        /// </summary>
        override public bool Connect(string timeout = "3")
        {
            sql_params.Update_command = new SqlCommand();
            sql_params.Data_adapter = new SqlDataAdapter();
            sql_params.Select_command = new SqlCommand();
            sql_params.Connection = new SqlConnection();
            // The timeout string is inserted verbatim as the connection timeout in seconds, so the
            // default "3" produces "Connection Timeout = 3;". Initial Catalog selects the working
            // database for every query that does not name one explicitly.
            sql_params.Connection.ConnectionString = "Initial Catalog= " + this.database_initial + ";Password=" + this.database_password + ";User ID=" + this.database_username + ";Data Source=" + this.database_path + ";Connection Timeout = " + timeout +";";
            //new methods
            try
            {
                sql_params.Connection.Open();
                return true;
            }
            catch (Exception ex)
            {
                // The failure is handed to Manager.Catch_exception together with the method name
                // and the timeout text instead of being thrown, and the method then reports false.
                Manager.Catch_exception(ex, "Connect", 59, "sql connection Failed, Timeout - " + timeout);
                return false;
            }
        }

        /// <summary>
        /// Both Close and Dispose are inside the try block, so even a null Connection, when Connect
        /// never ran, ends up in Catch_exception rather than reaching the caller.
        /// </summary>
        override public void Disconnect()
        {
            try
            {
                sql_params.Connection.Close();
                sql_params.Connection.Dispose();
            }
            catch (Exception ex)
            {
                Manager.Catch_exception(ex, "Disconnect", 77);
            }
        }

        /// <summary>
        /// Updates one column to cell_value in every row whose key columns all equal the paired
        /// row_id strings. The lists are matched by position and must have the same length; if the
        /// lengths differ, nothing is executed.
        /// </summary>
        override public void Update_cell_value(string table_name, string column_name, string cell_value, List<string> column_id_name, List<string> row_id)
        {
            //first connect
            Connect();
            sql_params.Update_command.Connection = sql_params.Connection;
            string where = string.Empty;
            // With keys ["Id","Year"] and ids ["7","2020"] the loop builds "[Id] = '7' AND [Year]
            // = '2020' AND ", and removing the last four characters strips the trailing "AND ".
            // With two empty lists, Remove(-4) throws ArgumentOutOfRangeException.
            if (column_id_name.Count == row_id.Count)
            {
                for (int i = 0; i < column_id_name.Count; i++)
                {
                    where += "[" + column_id_name[i].Replace("]", "]]") + "] = '" + Escape_quotes(row_id[i]) + "' AND ";
                }
                where = where.Remove(where.Length - 4);
            }
            else return;
            // Doubling "]" keeps a name inside its brackets, so the name a]b is written as [a]]b].
            // Only the new value travels as a parameter; the key values are inlined as literals.
            sql_params.Update_command.CommandText = ("UPDATE [" + table_name.Replace("]", "]]") + "] SET [" + column_name.Replace("]", "]]") + "] = @cell_value WHERE " + where + " ;  ");
            // The command is the fresh one created by Connect, so @cell_value is its only
            // parameter; reusing an old command would make the same parameter name collide.
            sql_params.Update_command.Parameters.AddWithValue("@cell_value", cell_value);
            //move the update information from select to update
            sql_params.Data_adapter.UpdateCommand = sql_params.Update_command;
            //execute the update
            sql_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

            //close the connections
            sql_params.Update_command.Dispose();
            // Disposing here is harmless to later calls, because Connect builds a new command and
            // adapter each time.
            sql_params.Data_adapter.Dispose();
            this.Disconnect();


        }

        /// <summary>
        /// Writes every listed column as a quoted literal in the rows that match all key pairs. The
        /// key lists default to null, but the Count check dereferences them, so callers must pass
        /// both. Quotes are doubled inside the caller's own array and list, so passing the same
        /// objects again doubles those quotes a second time.
        /// </summary>
        override public void Update_row(string table_name, string[] columns_names, string[] cells_values, List<string> columns_key_names = null, List<string> cells_key_values = null)
        {
            string set_list = string.Empty;
            string where_list = string.Empty;
            uint cell_count = 0;
            foreach (string cell in columns_names)
            {
                // Values are paired with names by position, so cells_values needs at least as many
                // entries as columns_names. For example ["Name","Qty"] with ["it's","3"] builds
                // "[Name] = 'it''s',[Qty] = '3',".
                cells_values[cell_count] = cells_values[cell_count].Replace("'", "''");
                set_list += "[" + cell + "] = '" + cells_values[cell_count] + "',";
                //next cell
                cell_count++;
            }
            // Drops the trailing comma. An empty columns_names leaves set_list empty, and
            // Remove(-1) then throws.
            set_list = set_list.Remove(set_list.Length - 1);



            string where = string.Empty;
            // A count mismatch returns before Connect, so no connection is opened. Matching keys
            // ["Id"] and ["7"] produce "WHERE( [Id] = '7'  );  " once the last "AND " is cut off.
            if (columns_key_names.Count == cells_key_values.Count)
            {
                where += "WHERE( ";
                for (int i = 0; i < columns_key_names.Count; i++)
                {
                    cells_key_values[i] = cells_key_values[i].Replace("'", "''");
                    where += "[" + columns_key_names[i] + "] = '" + cells_key_values[i] + "' AND ";
                }
                where = where.Remove(where.Length - 4);
                where += " );  ";
            }
            else return;
            

            //first connect
            Connect();
            sql_params.Update_command.Connection = sql_params.Connection;
            // table_name is used exactly as passed, so a name that needs brackets must already
            // include them.
            sql_params.Update_command.CommandText = ("UPDATE " + table_name + " SET " + set_list + where);
            //move the update information from select to update
            sql_params.Data_adapter.UpdateCommand = sql_params.Update_command;
            //execute the update
            sql_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

            //close the connections
            sql_params.Update_command.Dispose();
            sql_params.Data_adapter.Dispose();
            this.Disconnect();
        }

        override public void Remove(string table_name, string column_id_name, string row_id)
        {
            //first connect
            Connect();

            sql_params.Update_command.Connection = sql_params.Connection;
            sql_params.Update_command.CommandText = ("DELETE FROM " + table_name + "  WHERE " + column_id_name + " = @row_id");
            sql_params.Update_command.Parameters.AddWithValue("@row_id", row_id);
            sql_params.Data_adapter.UpdateCommand = sql_params.Update_command;
            sql_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

            //close the connections
            sql_params.Update_command.Dispose();
            sql_params.Data_adapter.Dispose();
            this.Disconnect();
        }

        /// <summary>
        /// Inserts one row using quoted literals. When avoid_duplicates is set, the insert is
        /// wrapped so it only runs if no row already has the same values in the key columns.
        /// Keys_columns_ids are indexes into columns and values, and they are required whenever
        /// avoid_duplicates is true. The columns and values arrays are modified in place.
        /// </summary>
        override public void Add_row(string table_name, string[] columns, string[] values, bool convert_empty_to_null = true, bool avoid_duplicates = false, List<int> Keys_columns_ids = null)
        {
            string KeysSelectWhereString = string.Empty;
            string addCellList = string.Empty;
            string addValueList = string.Empty;
            string AddBegin = string.Empty;
            string AddEnd = string.Empty;
            //Inhibit bracket in table name
            table_name = table_name.Replace("[", "").Replace("]", "");
            Connect();
            //upload all the parameter
            for (int i = 0; i < columns.Count(); i++)
            {
                columns[i] = columns[i].Replace("'", "''");
                // A bracket is added only on a side that lacks one, so Name becomes [Name] and
                // [Name] stays unchanged.
                if (!columns[i].Contains('[')) addCellList += "[";
                addCellList += columns[i];
                if (!columns[i].Contains(']')) addCellList += "]";
                addCellList += ",";
            }
            for (int i = 0; i < values.Count(); i++)
            {
                // For a values entry that is null, NULL is written unquoted; for example ["it's",
                // ""] with convert_empty_to_null gives "'it''s',NULL".
                values[i] = Escape_quotes(values[i]);
                //both may be needed..
                if (values[i] == null) addValueList += "NULL,";
                else if (values[i] == String.Empty)
                {
                    // An empty string becomes NULL only when convert_empty_to_null is true;
                    // otherwise it is stored as ''.
                    if (convert_empty_to_null) addValueList += "NULL,";
                    else addValueList += "'',";
                }
                else addValueList += "'" + values[i] + "',";
            }

            addCellList = addCellList.Remove(addCellList.Length - 1);
            addValueList = addValueList.Remove(addValueList.Length - 1);
            sql_params.Update_command.Connection = sql_params.Connection;
            // The key comparison reuses the already-escaped values, and both null and empty keys
            // compare against '' rather than NULL. Latin1_General_CS_AS makes the match case- and
            // accent-sensitive, so ABC and abc count as different keys.
            if (avoid_duplicates)
            {
                string where = "";
                for (int i = 0; i < Keys_columns_ids.Count; i++)
                {
                    where += ("[" + columns[Keys_columns_ids[i]] + "] = '" + values[Keys_columns_ids[i]] + "' COLLATE Latin1_General_CS_AS ");
                    if (i != Keys_columns_ids.Count - 1)
                        where += " AND ";
                }
                // The existence check and the INSERT run inside one explicit transaction, which
                // the appended Commit closes after the conditional block.
                AddBegin = ("BEGIN TRANSACTION IF NOT EXISTS (SELECT * FROM [" + table_name + "] WHERE " + where + ") BEGIN ");
                AddEnd = ("END Commit ");
            }
            // For example, keys [1] on columns Name and Code give "BEGIN TRANSACTION IF NOT EXISTS
            // (SELECT * FROM [T] WHERE [Code] = 'x' COLLATE Latin1_General_CS_AS ) BEGIN INSERT
            // INTO [T] ([Name],[Code]) VALUES('a','x')END Commit ".
            sql_params.Update_command.CommandText = AddBegin + "INSERT INTO [" + table_name + "] (" + addCellList + ") VALUES(" + addValueList + ")" + AddEnd;
            sql_params.Data_adapter.UpdateCommand = sql_params.Update_command;
            sql_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

            //close the connections
            sql_params.Update_command.Dispose();
            sql_params.Data_adapter.Dispose();
            this.Disconnect();
        }

        /// <summary>
        /// Returns one cell as text: column_requested from the first row whose id column equals
        /// row_id. DBNull becomes "". When no row matches, Rows[0] throws IndexOutOfRangeException.
        /// </summary>
        override public string Get_value(string table_name, string column_id_name, string row_id, string column_requested)
        {
            Connect();
            DataSet Data_set;
            DataTable Values_table = new DataTable();
            //select general command and connection for loading all the database

            sql_params.Select_command.Connection = sql_params.Connection;
            sql_params.Select_command.CommandText = "SELECT " + column_requested + " FROM " + table_name + " WHERE " + column_id_name +  " = @row_id";
            sql_params.Select_command.Parameters.AddWithValue("@row_id", row_id);
            //connection
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;

            //load the data
            Data_set = new DataSet();
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            sql_params.Data_adapter.Fill(Data_set);
            // Fill places the single result set at index 0 of the new DataSet.
            Values_table = Data_set.Tables[0];

            //inhibit parentheses
            if (column_requested != String.Empty && column_requested.ToCharArray()[0] == '[') //the cell contain parentheses
            {
                // The DataTable column is named without brackets, so [Unit Price] is reduced to
                // Unit Price before lookup; everything from the first "]" onward is dropped.
                column_requested = column_requested.Remove(0, 1);
                column_requested = column_requested.Remove(column_requested.IndexOf("]"));
            }
            sql_params.Select_command.Dispose();
            sql_params.Data_adapter.Dispose();
            // Rows are read after Disconnect, which works because Fill already copied them into
            // the in-memory DataTable.
            this.Disconnect();
            //passing the value to the field
            if (Values_table.Rows[0][column_requested] == DBNull.Value) return "";
            else return Values_table.Rows[0][column_requested].ToString();
        }

        /// <summary>
        /// Returns the highest value of the column, as ordered by the server, converted to a
        /// string. Table and column are inserted as passed, and an empty table makes Rows[0] throw.
        /// </summary>
        override public string Get_identity(string table_name, string column_id_name)
        {
            Connect();
            DataSet Data_set = new DataSet();
            DataTable Values_table = new DataTable();
            sql_params.Select_command.Connection = sql_params.Connection;
            sql_params.Select_command.CommandText = "SELECT TOP 1 " + column_id_name + " FROM " + table_name + " ORDER BY " + column_id_name + " DESC";
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            sql_params.Data_adapter.Fill(Data_set);
            Values_table = Data_set.Tables[0];

            sql_params.Select_command.Dispose();
            sql_params.Data_adapter.Dispose();
            Data_set.Dispose();
            Disconnect();

            return Values_table.Rows[0].ItemArray[0].ToString();
        }

        /// <summary>
        /// Opens its own connection with no Initial Catalog and no Connection Timeout, so the
        /// login's default database and the client's default timeout apply. Because Connect is not
        /// called, new Select_command and Data_adapter objects are created here and Update_command
        /// is left untouched. Returns null when the open fails.
        /// </summary>
        override public string[] Get_all_databases_names()
        {
            sql_params.Connection = new SqlConnection();
            sql_params.Connection.ConnectionString = "Password=" + this.database_password + ";User ID=" + this.database_username + ";Data Source=" + this.database_path + ";";
            //new methods
            try
            {
                sql_params.Connection.Open();
            }
            catch (Exception ex)
            {
                Manager.Catch_exception(ex, "Get_all_databases_names", 433);
                return null;
            }
            //select general command and connection for loading all the database
            sql_params.Select_command = new SqlCommand();
            sql_params.Data_adapter = new SqlDataAdapter();
            sql_params.Select_command.Connection = sql_params.Connection;
            // The four system databases are excluded by name; column 0 of sys.databases holds the
            // database name that the loop collects.
            sql_params.Select_command.CommandText = "SELECT * FROM sys.databases WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb')";
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
            //load the data
            DataSet Data_set = new DataSet();
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            DataTable users_table = new DataTable();

            users_table.Locale = CultureInfo.InvariantCulture;
            sql_params.Data_adapter.Fill(users_table);
            List<object> table_names = new List<object>();
            var Data_table_rows = users_table.Rows;
            int count = 0;
            foreach (DataRow row in Data_table_rows)
            {
                // count advances in step with the foreach, so it indexes the same row as row, and
                // the names keep the server's order.
                table_names.Add(Data_table_rows[count][0]);
                count++;
            }
            var names_array = table_names.Select(name => name.ToString()).ToArray();
            sql_params.Select_command.Dispose();
            sql_params.Data_adapter.Dispose();
            this.Disconnect();
            return names_array;
        }

        /// <summary>
        /// This is the only method that tests Connect, and on failure it returns an empty DataTable
        /// that has no columns. table_name is used as passed.
        /// </summary>
        override public DataTable Get_table(string table_name, List<string> sort_by_columns_name = null)
        {
            if (Connect())
            {
                DataSet Data_set = new DataSet();
                DataTable users_table = new DataTable();
                //add sort by
                string sort_by = string.Empty;
                // ["Year","Name"] gives " ORDER BY [Year],[Name]" once the last comma is cut. Pass
                // null, not an empty list, when no sorting is wanted, because an empty list leaves
                // a bare " ORDER BY".
                if (sort_by_columns_name != null)
                {
                    sort_by += " ORDER BY ";
                    foreach (string sort_column in sort_by_columns_name)
                    {
                        sort_by += ("[" + sort_column + "],");
                    }
                    sort_by = sort_by.Remove(sort_by.Count() - 1);
                }
                //select general command and connection for loading all the database
                sql_params.Select_command.Connection = sql_params.Connection;
                // Disposing the DataSet afterwards does not invalidate users_table, which the
                // method still holds and returns.
                sql_params.Select_command.CommandText = "SELECT * FROM " + table_name + sort_by;
                sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
                //load the data
                ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
                sql_params.Data_adapter.Fill(Data_set);
                users_table = Data_set.Tables[0];

                sql_params.Select_command.Dispose();
                sql_params.Data_adapter.Dispose();
                Data_set.Dispose();
                Disconnect();

                return users_table;
            }
            else return new DataTable();
        }

        /// <summary>
        /// Lists the names of user tables in the current catalog, in server order, taken from
        /// column 0 of sys.tables.
        /// </summary>
        override public string[] Get_all_tables_names()
        {
            Connect();
            DataSet Data_set = new DataSet();
            List<object> table_names = new List<object>();
            //select general command and connection for loading all the database
            sql_params.Select_command.Connection = sql_params.Connection;
            // Skips sysdiagrams, any table whose name starts with Temp, and any table whose name
            // contains ReturnGrid.
            sql_params.Select_command.CommandText = "SELECT * FROM sys.Tables WHERE name NOT IN ('sysdiagrams') AND name NOT LIKE 'Temp%' AND name NOT LIKE '%ReturnGrid%'";
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
            //load the data
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            DataTable users_table = new DataTable();

            users_table.Locale = CultureInfo.InvariantCulture;
            sql_params.Data_adapter.Fill(users_table);

            var Data_table_rows = users_table.Rows;
            int count = 0;
            foreach (DataRow row in Data_table_rows)
            {
                table_names.Add(Data_table_rows[count][0]);
                count++;
            }

            sql_params.Select_command.Dispose();
            sql_params.Data_adapter.Dispose();
            this.Disconnect();
            return table_names.Select(name => name.ToString()).ToArray();
        }

        /// <summary>
        /// Returns a one-column table of the column names for every table called table_name in the
        /// current catalog, whatever its schema. The query sets no order.
        /// </summary>
        override public DataTable Get_all_column_names(string table_name)
        {
            //select general command and connection for loading the table
            Connect();
            DataSet Data_set = new DataSet();
            DataTable users_table = new DataTable();
            sql_params.Select_command.Connection = sql_params.Connection;
            // The name becomes a quoted literal, so Orders turns into 'Orders' before it is
            // appended to the WHERE clause.
            table_name = "'" + Escape_quotes(table_name) + "'";
            sql_params.Select_command.CommandText = "select [column_name] from Information_schema.columns WHERE [TABLE_NAME] =" + table_name ?? "";
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
            //load the data
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            sql_params.Data_adapter.Fill(Data_set);
            users_table = Data_set.Tables[0];

            sql_params.Select_command.Dispose();
            sql_params.Data_adapter.Dispose();
            Data_set.Dispose();
            Disconnect();
            return users_table;
        }

        /// <summary>
        /// Runs arbitrary text and returns its first result set. A timeout returns null; any other
        /// error is reported through Catch_exception and the still-empty DataTable is returned. A
        /// statement that produces no result set throws at Tables[0] and follows that same error
        /// path.
        /// </summary>
        override public DataTable Send_query(string query_string, int timeout = 240)
        {
            DataSet Data_set = new DataSet();
            DataTable users_table = new DataTable();
            try
            {
                Connect();

                sql_params.Select_command.Connection = sql_params.Connection;
                // This is the per-command execution limit in seconds, separate from the
                // three-second connection timeout that Connect sets.
                sql_params.Select_command.CommandTimeout = timeout;
                sql_params.Select_command.CommandText = query_string;
                sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
                //load the data
                ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
                sql_params.Data_adapter.Fill(Data_set);
                users_table = Data_set.Tables[0];

                sql_params.Select_command.Dispose();
                sql_params.Data_adapter.Dispose();
                Data_set.Dispose();
                Disconnect();
            }
            catch (Exception ex)
            {
                // Timeouts are recognised by their message text alone, and in that case the method
                // returns before the error is reported.
                if (ex.Message.Contains("Execution Timeout Expired."))
                {
                    return null;
                }
                Manager.Catch_exception(ex, "Send_query", 419);
            }
            return users_table;
        }

        /// <summary>
        /// Returns the DATA_TYPE text, such as varchar, for one column. table_name is inserted
        /// without quotes, so the caller must pass it already quoted, e.g. 'Orders', whereas the
        /// column name is quoted here.
        /// </summary>
        override public string Get_column_type(string table_name, string column_id_name)
        {
            Connect();
            DataSet Data_set = new DataSet();
            DataTable Values_table = new DataTable();
            sql_params.Select_command.Connection = sql_params.Connection;
            sql_params.Select_command.CommandText = "SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = " + table_name + " AND COLUMN_NAME = '" + Escape_quotes(column_id_name) + "'";
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            sql_params.Data_adapter.Fill(Data_set);
            Values_table = Data_set.Tables[0];
            sql_params.Select_command.Dispose();
            sql_params.Data_adapter.Dispose();
            Data_set.Dispose();
            Disconnect();
            // DBNull becomes "". A table or column that is not found yields no row, and Rows[0]
            // then throws.
            if (Values_table.Rows[0][0] == DBNull.Value) return "";
            else return Values_table.Rows[0][0].ToString();
        }

        /// <summary>
        /// Returns one description string per column of the named table, read from the
        /// MS_Description extended property. A column without a description yields "", since the
        /// left join gives DBNull and DBNull converts to an empty string.
        /// </summary>
        override public string[] Get_columns_description(string table_name)
        {
            Connect();
            DataSet Data_set = new DataSet();
            DataTable users_table = new DataTable();
            sql_params.Select_command.Connection = sql_params.Connection;
            // The table name is used twice: as the bracketed alias of the first output column,
            // with "]" doubled, and as a quoted literal in the WHERE clause.
            sql_params.Select_command.CommandText = " select st.name [" + (table_name ?? string.Empty).Replace("]", "]]") + "], sc.name [Column], sep.value [Description] FROM sys.tables st inner join sys.columns sc on st.object_id = sc.object_id left join sys.extended_properties sep on st.object_id = sep.major_id and sc.column_id = sep.minor_id and sep.name = 'MS_Description' WHERE st.name = '" + Escape_quotes(table_name) + "'";
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
            //load the data
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            users_table.Locale = CultureInfo.InvariantCulture;
            sql_params.Data_adapter.Fill(users_table);
            var table_names = new List<object>();


            var Data_table_rows = users_table.Rows;
            int count = 0;
            object index;
            string[] table_names_array = new string[Data_table_rows.Count];

            foreach (DataRow row in Data_table_rows)
            {
                // Index 2 is the Description column of the select list; indexes 0 and 1 hold the
                // table and column names.
                index = Data_table_rows[count][2];
                table_names_array[count] = index.ToString();

                count++;
            }
            sql_params.Select_command.Dispose();
            sql_params.Data_adapter.Dispose();
            Data_set.Dispose();
            Disconnect();
            return table_names_array;
        }

        /// <summary>
        /// Lists databases whose names start with prefix, using its own connection exactly as
        /// Get_all_databases_names does. Quotes are doubled, but % and _ in the prefix still act as
        /// LIKE wildcards, and an empty prefix matches every database, including the system ones.
        /// </summary>
        override public string[] Get_all_databases_with_prefix(string prefix)
        {
            //the sql option
            sql_params.Connection = new SqlConnection();
            sql_params.Connection.ConnectionString = "Password=" + this.database_password + ";User ID=" + this.database_username + ";Data Source=" + this.database_path + ";";
            //new methods
            try
            {
                sql_params.Connection.Open();
            }
            catch (Exception ex)
            {
                Manager.Catch_exception(ex, "Get_all_databases_with_prefix", 789);
                return null;
            }
            //select general command and connection for loading all the database
            sql_params.Select_command = new SqlCommand();
            sql_params.Data_adapter = new SqlDataAdapter();
            sql_params.Select_command.Connection = sql_params.Connection;
            // For example, the prefix Shop produces LIKE 'Shop%', which matches Shop and Shop2.
            sql_params.Select_command.CommandText = "SELECT * FROM sys.databases WHERE name LIKE '" + Escape_quotes(prefix) + "%'";
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
            //load the data
            DataSet Data_set = new DataSet();
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            DataTable users_table = new DataTable();

            users_table.Locale = CultureInfo.InvariantCulture;
            sql_params.Data_adapter.Fill(users_table);
            var table_names = new List<object>();


            var Data_table_rows = users_table.Rows;
            int count = 0;
            foreach (DataRow row in Data_table_rows)
            {
                table_names.Add(Data_table_rows[count][0]);
                count++;
            }
            var names_array = table_names.Select(name => name.ToString()).ToArray();
            sql_params.Select_command.Dispose();
            sql_params.Data_adapter.Dispose();
            this.Disconnect();
            return names_array;
        }

        /// <summary>
        /// Adds a varchar(max) column to the table when no column of that name exists yet; an empty
        /// name, once brackets are stripped, does nothing. Brackets are removed first so the names
        /// can be compared with INFORMATION_SCHEMA and then re-wrapped exactly once.
        /// </summary>
        override public void SQL_Server_create_column(string table_name, string column, string column_type = "Long Text")
        {
            //if brackets are located inside the column name
            column = column.Replace("[", "");
            column = column.Replace("]", "");
            table_name = table_name.Replace("[", "");
            table_name = table_name.Replace("]", "");
            //the column name cannot be empty
            if (column != string.Empty)
            {
                //connect
                Connect();

                sql_params.Update_command.Connection = sql_params.Connection;
                //append
                StringBuilder append_str = new StringBuilder();

                // Table Orders and column Note produce "IF NOT EXISTS(... TABLE_NAME = 'Orders'
                // AND COLUMN_NAME = 'Note') BEGIN ALTER TABLE [db].[dbo].[Orders] ADD [Note]
                // varchar(max) END".
                append_str.Append("IF NOT EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '");
                append_str.Append(Escape_quotes(table_name));
                append_str.Append("' AND COLUMN_NAME = '"); append_str.Append(Escape_quotes(column)); append_str.Append("') ");
                append_str.Append("BEGIN ");
                append_str.Append("ALTER TABLE [");
                append_str.Append(database_initial); append_str.Append("].[dbo].["); append_str.Append(table_name); append_str.Append("] ");
                append_str.Append("ADD [");
                append_str.Append(column);
                // The new column's type is fixed here at varchar(max).
                append_str.Append("] varchar(max) ");
                append_str.Append("END");

                sql_params.Update_command.CommandText = append_str.ToString(); ;
                sql_params.Data_adapter.UpdateCommand = sql_params.Update_command;
                sql_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

                //close the connections
                sql_params.Update_command.Dispose();
                sql_params.Data_adapter.Dispose();
                Disconnect();
            }

        }

        /// <summary>
        /// Executes a statement with no result, with a 240-second limit. Unlike Send_query there is
        /// no try block, so errors reach the caller.
        /// </summary>
        override public void Run_query(string query_string)
        {
            //connect
            Connect();

            sql_params.Update_command.Connection = sql_params.Connection;
            //set timeout to 4 minuits
            sql_params.Update_command.CommandTimeout = 240;
            sql_params.Update_command.CommandText = query_string;
            sql_params.Data_adapter.UpdateCommand = sql_params.Update_command;
            sql_params.Data_adapter.UpdateCommand.ExecuteNonQuery();

            //close the connections
            sql_params.Update_command.Dispose();
            sql_params.Data_adapter.Dispose();
            Disconnect();
        }

        /// <summary>
        /// Returns the first values_to_show rows ordered by the column in descending order; the
        /// table and column names are inserted as passed.
        /// </summary>
        override public DataTable Get_table_top_values(string table_name, string values_to_show, string column_to_order_by)
        {
            Connect();
            DataSet Data_set;
            DataTable Values_table = new DataTable();

            sql_params.Select_command.Connection = sql_params.Connection;
            //command timeout 240 seconds = 4 minuits
            sql_params.Select_command.CommandTimeout = 240;
            // values_to_show is text placed right after TOP, so "10" gives "SELECT TOP 10 * FROM
            // Orders ORDER BY Date DESC".
            sql_params.Select_command.CommandText = "SELECT TOP " + values_to_show + " * FROM " + table_name + " ORDER BY " + column_to_order_by + " DESC";
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
            //load the data
            Data_set = new DataSet();
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            sql_params.Data_adapter.Fill(Data_set);
            Values_table = Data_set.Tables[0];

            sql_params.Select_command.Dispose();
            sql_params.Data_adapter.Dispose();
            Data_set.Dispose();
            Disconnect();

            return Values_table;
        }

        /// <summary>
        /// Returns the highest value of the column as an int, and 0 when the table has no rows.
        /// </summary>
        override public int Get_last_column_value(string table_name, string column_name)
        {

            Connect();
            DataSet Data_set;
            DataTable Values_table = new DataTable();
            //Inhibit bracket in table name
            column_name = column_name.Replace("[", "").Replace("]", "");
            sql_params.Select_command.Connection = sql_params.Connection;
            sql_params.Select_command.CommandText = "SELECT TOP 1 [" + column_name + "] From " + table_name + " ORDER BY [" + column_name + "] DESC";
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
            Data_set = new DataSet();
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            sql_params.Data_adapter.Fill(Data_set);
            Values_table = Data_set.Tables[0];

            sql_params.Select_command.Dispose();
            sql_params.Data_adapter.Dispose();
            Data_set.Dispose();
            Disconnect();
            //if there is no logs then return 0 as the last id number
            if (Values_table.Rows.Count == 0) return 0;
            int last_log;
            // A failed parse leaves 0, so "42" gives 42 while "4.5" or an empty (null) cell gives
            // 0. The lookup uses the stripped name, which matches the DataTable column name.
            Int32.TryParse(Values_table.Rows[0][column_name].ToString(), out last_log);
            return last_log;
        }

        /// <summary>
        /// Get the last update for all the protceder and tables, and get the maximuon date from the list, this function work only for default query timeout
        /// **For This function the table name and the procaders name must be unique, so it will retrieve only one table/procaders information, 
        /// </summary>
        /// <param name="table_name"></param>
        /// <returns></returns>
        override public DateTime Get_last_updated_date_time(string table_name)
        {
            // The table name is stripped of brackets because it is compared as a literal against
            // sys.objects.name.
            Connect();
            //Inhibit bracket in table name
            table_name = table_name.Replace("[", "").Replace("]", "");
            DateTime time_now;
            time_now  = default(DateTime);
            DataSet Data_set;

            //Get the procaders modify date
            DataTable Values_table = new DataTable();
            sql_params.Select_command.Connection = sql_params.Connection;
            sql_params.Select_command.CommandTimeout = 240;
            // Matches user tables (U) and stored procedures (P). Only Rows[0] is read afterwards,
            // and Rows[0] throws when no object has that name.
            sql_params.Select_command.CommandText = "select * from sys.objects where (type = 'U' or type = 'P') and name = '" + Escape_quotes(table_name) + "'";
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
            Data_set = new DataSet();
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            sql_params.Data_adapter.Fill(Data_set);
            Values_table = Data_set.Tables[0];

            DateTime procarder_modify_date;

            // Failed parses leave default(DateTime), which can never win the Max below.
            DateTime.TryParse(Values_table.Rows[0]["modify_date"].ToString(), out procarder_modify_date);
            //take the object id to get the last time value
            int objectid;
            int.TryParse(Values_table.Rows[0]["object_id"].ToString(), out objectid);
            //Command for getting the last update tables
            sql_params.Select_command.CommandText = "SELECT OBJECT_NAME(OBJECT_ID) AS DatabaseName, last_user_update,*" +
                                "FROM sys.dm_db_index_usage_stats " +
                                "WHERE object_id =" + objectid +
                                " Order by[sys].dm_db_index_usage_stats.last_user_update DESC";
            sql_params.Data_adapter.SelectCommand = sql_params.Select_command;
            ((System.ComponentModel.ISupportInitialize)(Data_set)).BeginInit();
            // Filling the same DataSet again loads into its existing default table, so the usage
            // rows are appended after the sys.objects row from the first query. That is why
            // Tables[0] now holds both result sets.
            sql_params.Data_adapter.Fill(Data_set);
            Values_table = Data_set.Tables[0];
            //get the date time
            DateTime table_modify_date = default(DateTime);
            // When the name matched a single object, row 0 is the sys.objects row and row 1 is the
            // newest usage row, because the ordering is by last_user_update DESC. Fewer than two
            // rows means there are no usage stats, and the default date is kept.
            if (Values_table.Rows.Count > 1)
                DateTime.TryParse(Values_table.Rows[1]["last_user_update"].ToString(), out table_modify_date);

            // Returns whichever is later: the object's schema modify date or its last recorded
            // user update.
            time_now = (new DateTime[] { procarder_modify_date, table_modify_date }).Max();

            sql_params.Select_command.Dispose();
            sql_params.Data_adapter.Dispose();
            Data_set.Dispose();
            Disconnect();

            return time_now;
        }
        #endregion
    }
}
