/*
 * Declares a common contract for database access. Connection settings go in through write-only
 * properties and are stored in protected fields. Every operation is a virtual method whose base
 * body throws NotImplementedException, so a derived class must override each operation that gets
 * called. Callers set the path, credentials and initial catalog before Connect, call the table,
 * row and query methods, and call Disconnect at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Server;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.CodeDom.Compiler;

namespace Server
{
    public abstract class DatabaseAPI
    {
        /// <summary>
        /// These fields are protected so overrides can read them when connecting. The properties
        /// below only set them, so callers cannot read the credentials back.
        /// </summary>
        protected string database_path;
        protected string database_username;
        protected string database_password;
        protected string database_initial;

        public string Database_path { set => database_path = value; }
        public string Database_username { set => database_username = value; }
        public string Database_password { set => database_password = value; }
        public string Database_initial_catalog { set => database_initial = value; }
        /// <summary>
        /// The timeout is passed as a string and defaults to "3". The base body throws, so calling
        /// Connect on a type that does not override it fails with an exception rather than
        /// returning false.
        /// </summary>
        public virtual bool Connect(string timeout = "3")
        {
            throw new NotImplementedException();
        }
        public virtual void Disconnect()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// column_id_name and row_id are separate lists, so one row can be matched on several key
        /// columns, each paired with its value by position.
        /// </summary>
        public virtual void Update_cell_value (string table_name, string column_name, string cell_value, List<string> column_id_name, List<string> row_id)
        {
            throw new NotImplementedException();
        }
        public virtual void Update_row (string table_name, string[] columns_names, string[] cells_values, List<string> column_id_name, List<string> row_id)
        {
            throw new NotImplementedException();
        }
        public virtual void Remove(string table_name, string column_id_name, string row_id)
        {
            throw new NotImplementedException();
        }
        public virtual void Delete_all_records(string table_name)
        {
            throw new NotImplementedException();
        }
        public virtual void Add_table(string table_name)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// The base only fixes the defaults: empty values become null, duplicates are allowed and
        /// no key columns are given. How these flags are applied is left to the override.
        /// </summary>
        public virtual void Add_row(string table_name, string[] columns, string[] values, bool convert_empty_to_null = true, bool avoid_duplicates = false, List<int> Keys_columns_ids = null)
        {
            throw new NotImplementedException();
        }
        public virtual string Get_value(string table_name, string column_id_name, string row_id, string column_requested)
        {
            throw new NotImplementedException();
        }
        public virtual string Get_identity(string table_name, string column_id_name)
        {
            throw new NotImplementedException();
        }
        public virtual string[] Get_all_databases_names()
        {
            throw new NotImplementedException();
        }
        public virtual DataTable Get_table(string table_name, List<string> sort_by_columns_name = null)
        {
            throw new NotImplementedException();
        }
        public virtual string[] Get_all_tables_names()
        {
            throw new NotImplementedException();
        }
        public virtual DataTable Get_all_column_names(string table_name)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Send_query returns its result as a DataTable and defaults to a timeout of 240. Run_query
        /// below takes only the query string and returns nothing.
        /// </summary>
        public virtual DataTable Send_query(string query_string, int timeout = 240)
        {
            throw new NotImplementedException();
        }
        public virtual string Get_column_type(string table_name, string column_id_name)
        {
            throw new NotImplementedException();
        }
        public virtual string[] Get_columns_description(string table_name)
        {
            throw new NotImplementedException();
        }
        public virtual string[] Get_all_databases_with_prefix(string prefix)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// The default column type is "Long Text".
        /// </summary>
        public virtual void SQL_Server_create_column(string table_name, string column, string column_type = "Long Text")
        {
            throw new NotImplementedException();
        }
        public virtual void Run_query(string query_string)
        {
            throw new NotImplementedException();
        }
        public virtual DataTable Get_table_top_values(string table_name, string values_to_show, string column_to_order_by)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// The caller supplies an already loaded DataTable; clear_records_before defaults to false.
        /// </summary>
        public virtual void Backup_sql_table_to_mdb_files(DataTable data_table, string table_name, bool clear_records_before = false)
        {
            throw new NotImplementedException();
        }
        public virtual DateTime Get_last_updated_date_time(string table_name)
        {
            throw new NotImplementedException();
        }


        public virtual int Get_last_column_value(string table_name, string column_name)
        {
            throw new NotImplementedException();
        }
    }
}
