/*
 * Converts SQL query results into the shared in-memory lists and dictionaries held in
 * GlobalVariables and Manager, and keeps the translation dictionary in step with the SW_ROBOTOOLS
 * Translations table and with a JSON copy in the application settings. Database reads go through
 * the shared Database_api, whose Database_initial_catalog is set just before each query that uses
 * unqualified table names. Results reach the rest of the program through Publish and event
 * objects, not through return values. Later methods wrap PriorityAPI lookups, data-history
 * loading, docking station and ATE device calls, and the BLE helper process and virtual serial
 * port driver setup. Many methods catch every exception and report failure only through a logged
 * error, a false return or an unchanged default.
 */
using System.Linq;

namespace Server
{
    public static partial class Manager
    {
        /// <summary>
        /// Rebuilds GlobalVariables.Debug_info_Table from scratch, one DebugInfoType per row. A
        /// DBNull cell leaves that field at its default. The casts unbox the stored value, so a
        /// column must hold exactly an int or the enum's underlying type, or an
        /// InvalidCastException goes to the catch below.
        /// </summary>
        public static void Insert_debug_info_table_to_list(System.Data.DataTable data_table)
        {
            // The new list is assigned before the try, so a failure partway through leaves a
            // partly filled table rather than the previous one.
            GlobalVariables.Debug_info_Table = new System.Collections.Generic.List<GlobalVariables.DebugInfoType>();

            try
            {
                // Adding item to the list 
                foreach (System.Data.DataRow single_row in data_table.Rows)
                {
                    // Each named column must exist in data_table, or the indexer throws and the
                    // whole load ends in the catch block.
                    GlobalVariables.DebugInfoType new_row = new GlobalVariables.DebugInfoType();
                    if (!single_row["product family id"].Equals(System.DBNull.Value))
                        new_row.Robot_type = (GlobalVariables.RobotType)single_row["product family id"];
                    if (!single_row["Debug Type"].Equals(System.DBNull.Value))
                        new_row.Debug_id = (int)single_row["Debug Type"];
                    if (!single_row["Debug Name"].Equals(System.DBNull.Value))
                        new_row.Debug_name = single_row["Debug Name"].ToString();
                    if (!single_row["Row Prefix"].Equals(System.DBNull.Value))
                        new_row.Row_prefix = single_row["Row Prefix"].ToString();
                    if (!single_row["Debug Row Number"].Equals(System.DBNull.Value))
                        new_row.Debug_row_number = (int)single_row["Debug Row Number"];
                    if (!single_row["Debug Row Param Count"].Equals(System.DBNull.Value))
                        new_row.Debug_row_param_count = (int)single_row["Debug Row Param Count"];
                    if (!single_row["Debug String"].Equals(System.DBNull.Value))
                        new_row.Debug_string = single_row["Debug String"].ToString();
                    if (!single_row["Debug Group Name"].Equals(System.DBNull.Value))
                        new_row.Debug_gruop_name = single_row["Debug Group Name"].ToString();
                    // Reads Param 1, Param 2 and so on, and stops at the first DBNull. A row
                    // therefore holds at most 150 parameters, and a value after a gap is never
                    // read.
                    for (int param_num = 1; param_num <= 150; param_num++)
                    {
                        if (!single_row["Param " + param_num].Equals(System.DBNull.Value))
                        {
                            // Flags a name already added earlier in the same row, so the first
                            // occurrence gets false. For parameters A, B, A the flags are false,
                            // false, true.
                            bool is_duplicated = new_row.Debug_data.Find(name => name.Name == single_row["Param " + param_num].ToString()) != null;
                            new_row.Debug_data.Add(new GlobalVariables.DebugInfoType.DebugParametersType
                                                   {
                                                       Name = single_row["Param " + param_num].ToString(),
                                                       Is_duplicated = is_duplicated
                                                   });
                        }
                        else
                            break;
                    }
                    // Once all rows are loaded, the loop below sets Debug_row_count on each entry
                    // to the number of entries sharing its Debug_id. Three rows with Debug_id 5
                    // each get 3. It scans the whole list once per entry.
                    GlobalVariables.Debug_info_Table.Add(new_row);
                }
                //  Count for each type how many debugh parameters 
                for (int i = 0; i < GlobalVariables.Debug_info_Table.Count(); i++)
                    GlobalVariables.Debug_info_Table[i].Debug_row_count = GlobalVariables.Debug_info_Table.FindAll((same_debug_type => same_debug_type.Debug_id == GlobalVariables.Debug_info_Table[i].Debug_id)).Count();
            }
            catch (System.Exception except)
            {
                // Network_connection is shared state. Setting it false makes Get_selected_language
                // return early until something sets it again.
                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;
                Catch_exception(except, "Insert_debug_info_table_to_list", 6476, "Insert debug info");

            }
        }

        /// <summary>
        /// Replaces GlobalVariables.Robot_user_messages with one entry per row. A DBNull cell
        /// leaves that field at its default, and a cell of the wrong boxed type goes to the catch.
        /// </summary>
        public static void Insert_robot_user_messages_table_to_list(System.Data.DataTable data_table)
        {
            // Assigned outside the try, so after a failure the list keeps whatever rows were added
            // before the bad one.
            GlobalVariables.Robot_user_messages = new System.Collections.Generic.List<GlobalVariables.RobotUserMessageType>();

            // Adding item to the list 
            try
            {
                foreach (System.Data.DataRow single_row in data_table.Rows)
                {
                    // Message Type and Robot Type are unboxed straight into enums, so the cells
                    // must hold the enums' underlying integer type.
                    GlobalVariables.RobotUserMessageType new_row = new GlobalVariables.RobotUserMessageType();
                    if (!single_row["Message Type"].Equals(System.DBNull.Value))
                        new_row.Message_type = (GlobalVariables.RobotMessageType)single_row["Message Type"];
                    if (!single_row["Robot Type"].Equals(System.DBNull.Value))
                        new_row.Robot_type = (GlobalVariables.RobotType)single_row["Robot Type"];
                    if (!single_row["Message Id"].Equals(System.DBNull.Value))
                        new_row.Message_id = (int)single_row["Message Id"];
                    if (!single_row["Message"].Equals(System.DBNull.Value))
                        new_row.Message = single_row["Message"].ToString();
                    // Rows are added in table order and nothing is removed, so duplicate Message
                    // Id values stay as separate entries.
                    GlobalVariables.Robot_user_messages.Add(new_row);
                }
            }
            catch (System.Exception except)
            {
                // Uses the same failure handling as the debug info load, including clearing
                // Network_connection.
                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;
                Catch_exception(except, "Insert_robot_user_messages_table_to_list", 6509, "Insert Robot User Messages");

            }
        }

        /// <summary>
        /// Replaces GlobalVariables.Robot_edge_end_reasons with Id and description pairs, one per
        /// row.
        /// </summary>
        public static void Insert_robot_edge_end_reasons_table_to_list(System.Data.DataTable data_table)
        {
            // Created before the try, so the list is never null after this call, even when the
            // table fails to parse.
            GlobalVariables.Robot_edge_end_reasons = new System.Collections.Generic.List<GlobalVariables.RobotEdgeEndReasonType>();

            // Adding item to the list 
            try
            {
                foreach (System.Data.DataRow single_row in data_table.Rows)
                {
                    // A null id leaves Id at its default, so such rows cannot be told apart by Id
                    // alone.
                    GlobalVariables.RobotEdgeEndReasonType new_row = new GlobalVariables.RobotEdgeEndReasonType();
                    if (!single_row["edge end reason id"].Equals(System.DBNull.Value))
                        new_row.Id = (int)single_row["edge end reason id"];
                    if (!single_row["edge end reason description"].Equals(System.DBNull.Value))
                        new_row.Edge_end_reason = single_row["edge end reason description"].ToString();
                    GlobalVariables.Robot_edge_end_reasons.Add(new_row);
                }
            }
            catch (System.Exception except)
            {
                // Uses the same failure path as the two loaders above, which also clears
                // Network_connection.
                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;
                Catch_exception(except, "Insert_robot_edge_end_reasons_table_to_list", 6536, "Insert_robot_edge_end_reasons_table_to_list");

            }
        }

        /// <summary>
        /// Returns the next free test id, or -1 when no server in Sql_server_dns_list answers
        /// Check_sql_connection.
        /// </summary>
        public static int Get_last_test_id()
        {
            // Servers are tried in list order, and the first one that answers replaces
            // Database_api and stops the search.
            foreach (GlobalVariables.SqlParamType sql_server_path in Sql_server_dns_list)
            {
                // Dns_path and Port are joined with no separator when building Database_path, so
                // any separator must already be part of one of the two values.
                if (Check_sql_connection(sql_server_path.Dns_path, sql_server_path.User_name, sql_server_path.Password, sql_server_path.Port))
                {
                    Database_api = new Server.API.SqlAPI
                                   {
                                       Database_path = sql_server_path.Dns_path + sql_server_path.Port,
                                       Database_username = sql_server_path.User_name,
                                       Database_password = sql_server_path.Password,
                                       Database_initial_catalog = Local_sql_server_path.Default_db,
                                   };
                    // This flag is only ever set here, never cleared, so a true value left by an
                    // earlier call still counts when no server answers this time.
                    Remote_sql_server_connection = true;
                    break;
                }
            }

            // Overrides the Default_db catalog set just above, because the test table lives in
            // SW_ROBOTESTS.
            Database_api.Database_initial_catalog = "SW_ROBOTESTS";
            // Adds one to the value Get_last_column_value returns for [Test Id]: a last value of
            // 41 gives 42.
            return Remote_sql_server_connection ?
            Database_api.Get_last_column_value("[Test Types]",
                                       "[Test Id]")
                                       + 1 : -1;
        }

        /// <summary>
        /// Rebuilds Mails_configuration from the rows. Each column is first checked with
        /// Columns.Contains, so a table that lacks some columns still loads and leaves those fields
        /// at their defaults. There is no try block, so a cast error reaches the caller.
        /// </summary>
        public static void Get_mail_configurations(System.Data.DataTable data_table)
        {
            Mails_configuration = new System.Collections.Generic.List<GlobalVariables.MailConfigurationType>();
            foreach (System.Data.DataRow single_row in data_table.Rows)
            {
                // Builds one configuration object per row, in row order.
                GlobalVariables.MailConfigurationType mail_configuration = new GlobalVariables.MailConfigurationType();
                if (data_table.Columns.Contains("Application Type") && !single_row["Application Type"].Equals(System.DBNull.Value))
                    mail_configuration.Application_type = single_row["Application Type"].ToString();
                if (data_table.Columns.Contains("Feedback Type") && !single_row["Feedback Type"].Equals(System.DBNull.Value))
                    mail_configuration.Feedback_type = (GlobalVariables.MailFeedbackType)single_row["Feedback Type"];
                if (data_table.Columns.Contains("Source Mail") && !single_row["Source Mail"].Equals(System.DBNull.Value))
                    mail_configuration.Source_mail = single_row["Source Mail"].ToString();
                if (data_table.Columns.Contains("User Name") && !single_row["User Name"].Equals(System.DBNull.Value))
                    mail_configuration.User_name = single_row["User Name"].ToString();
                if (data_table.Columns.Contains("Password") && !single_row["Password"].Equals(System.DBNull.Value))
                    mail_configuration.Password = single_row["Password"].ToString();
                if (data_table.Columns.Contains("Port") && !single_row["Port"].Equals(System.DBNull.Value))
                    mail_configuration.Port = (int)single_row["Port"];
                if (data_table.Columns.Contains("Smtp") && !single_row["Smtp"].Equals(System.DBNull.Value))
                    mail_configuration.Smtp = single_row["Smtp"].ToString();
                // Splits on commas only, with no trimming, so "a@x, b@y" gives a second entry that
                // starts with a space, and an empty cell gives one empty entry.
                if (data_table.Columns.Contains("Mail Adresses") && !single_row["Mail Adresses"].Equals(System.DBNull.Value))
                    mail_configuration.Mail_adresses = new System.Collections.Generic.List<string>(single_row["Mail Adresses"].ToString().Split(','));
                if (data_table.Columns.Contains("Max Size") && !single_row["Max Size"].Equals(System.DBNull.Value))
                    mail_configuration.Max_size = (int)single_row["Max Size"];

                // Added even when every column was missing or null, so the list always has one
                // entry per row.
                Mails_configuration.Add(mail_configuration);
            }
        }

        /// <summary>
        /// Rebuilds Robotools_translate_users from the rows and then publishes both the raw table
        /// and the parsed list. A missing column or null cell leaves that permission at its
        /// default.
        /// </summary>
        public static void Get_robotools_translate_users(System.Data.DataTable data_table)
        {
            Robotools_translate_users = new System.Collections.Generic.List<GlobalVariables.RobotoolsTranslateUserType>();
            foreach (System.Data.DataRow single_row in data_table.Rows)
            {
                // The boolean fields are unboxed, so these cells must hold bool values; any other
                // type throws to the caller because nothing here catches it.
                GlobalVariables.RobotoolsTranslateUserType robotools_translate_user = new GlobalVariables.RobotoolsTranslateUserType();
                if (data_table.Columns.Contains("User Name") && !single_row["User Name"].Equals(System.DBNull.Value))
                    robotools_translate_user.User_name = single_row["User Name"].ToString();
                if (data_table.Columns.Contains("Password") && !single_row["Password"].Equals(System.DBNull.Value))
                    robotools_translate_user.Password = single_row["Password"].ToString();
                if (data_table.Columns.Contains("Active") && !single_row["Active"].Equals(System.DBNull.Value))
                    robotools_translate_user.Active = (bool)single_row["Active"];
                if (data_table.Columns.Contains("Translate Tab") && !single_row["Translate Tab"].Equals(System.DBNull.Value))
                    robotools_translate_user.Translate_tab = (bool)single_row["Translate Tab"];
                if (data_table.Columns.Contains("Version Managemant Tab") && !single_row["Version Managemant Tab"].Equals(System.DBNull.Value))
                    robotools_translate_user.Version_managemant_tab = (bool)single_row["Version Managemant Tab"];
                if (data_table.Columns.Contains("Admin Managment") && !single_row["Admin Managment"].Equals(System.DBNull.Value))
                    robotools_translate_user.Admin_managment = (bool)single_row["Admin Managment"];
                if (data_table.Columns.Contains("Admin Name") && !single_row["Admin Name"].Equals(System.DBNull.Value))
                    robotools_translate_user.Admin_name = single_row["Admin Name"].ToString();
                if (data_table.Columns.Contains("German") && !single_row["German"].Equals(System.DBNull.Value))
                    robotools_translate_user.German = (bool)single_row["German"];
                if (data_table.Columns.Contains("Danish") && !single_row["Danish"].Equals(System.DBNull.Value))
                    robotools_translate_user.Danish = (bool)single_row["Danish"];
                if (data_table.Columns.Contains("French") && !single_row["French"].Equals(System.DBNull.Value))
                    robotools_translate_user.French = (bool)single_row["French"];
                if (data_table.Columns.Contains("Italian") && !single_row["Italian"].Equals(System.DBNull.Value))
                    robotools_translate_user.Italian = (bool)single_row["Italian"];
                if (data_table.Columns.Contains("Norwegian") && !single_row["Norwegian"].Equals(System.DBNull.Value))
                    robotools_translate_user.Norwegian = (bool)single_row["Norwegian"];
                if (data_table.Columns.Contains("Swedish") && !single_row["Swedish"].Equals(System.DBNull.Value))
                    robotools_translate_user.Swedish = (bool)single_row["Swedish"];
                if (data_table.Columns.Contains("Dutch") && !single_row["Dutch"].Equals(System.DBNull.Value))
                    robotools_translate_user.Dutch = (bool)single_row["Dutch"];
                if (data_table.Columns.Contains("English Validation") && !single_row["English Validation"].Equals(System.DBNull.Value))
                    robotools_translate_user.English_validation = (bool)single_row["English Validation"];
                if (data_table.Columns.Contains("Language Option") && !single_row["Language Option"].Equals(System.DBNull.Value))
                    robotools_translate_user.Language_option = (bool)single_row["Language Option"];
                if (data_table.Columns.Contains("Export To Excel") && !single_row["Export To Excel"].Equals(System.DBNull.Value))
                    robotools_translate_user.Export_to_excel = (bool)single_row["Export To Excel"];
                if (data_table.Columns.Contains("Controller Column") && !single_row["Controller Column"].Equals(System.DBNull.Value))
                    robotools_translate_user.Controller_column = (bool)single_row["Controller Column"];

                // Added even when every column was missing or null, so the list count always
                // equals the row count.
                Robotools_translate_users.Add(robotools_translate_user);
            }
            // The first argument to LanguageTableEvent is deliberately left null here. Only the
            // user table and the parsed list are passed on.
            Publish(new Server.Events.LanguageTableEvent(default(System.Data.DataTable),
                                                         data_table,
                                                         Robotools_translate_users));
        }

        /// <summary>
        /// Selects the language.
        /// </summary>
        /// <param name="language">Language.</param>
        public static void Select_language(GlobalVariables.LanguagesType language)
        {
            // Selecting the language that is already active does nothing: no settings write, no
            // reload and no event.
            if (language == GlobalVariables.Selected_language)
                return;
            GlobalVariables.Selected_language = language;
			// Stores the enum's hash code as an int setting. Save runs before Upgrade, so the new
			// value is written before settings are brought over.
			Properties.Settings.Default.Selected_language = language.GetHashCode();
			Properties.Settings.Default.Save();
			Properties.Settings.Default.Upgrade();

            // Runs before Publish, so subscribers see the refreshed dictionary when the database
            // is reachable. When Network_connection is false, the old dictionary stays, but the
            // event is still raised.
            Get_selected_language(language);

            Publish(new Server.Events.SelectedLanguageChangedEvent(language));
        }

        /// <summary>
        /// Loads the translation dictionary cached in settings by Get_selected_language, so
        /// translations are available without a database query.
        /// </summary>
        public static void Load_default_app_translations()
        {
			Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings();
			settings.Formatting = Newtonsoft.Json.Formatting.Indented;
            // Uses the same DictionaryAsArrayResolver as the writer in Get_selected_language. The
            // JSON stores the object-keyed dictionary as an array, and both sides must agree on
            // that shape.
            settings.ContractResolver = new GlobalVariables.DictionaryAsArrayResolver();
            string reader = Properties.Settings.Default.Traslation_jason;
            GlobalVariables.Languages_dictionary = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<GlobalVariables.TranslationRowType, string>>(reader, settings);
            // When the stored JSON yields null, an empty dictionary is used, so callers never
            // receive a null Languages_dictionary from this method.
            if (GlobalVariables.Languages_dictionary == null)
                GlobalVariables.Languages_dictionary = new System.Collections.Generic.Dictionary<GlobalVariables.TranslationRowType, string>();
        }
        
        /// <summary>
        /// Queues a translation key for later handling, then signals
        /// Robot_background_thread_pause_event.
        /// </summary>
        public static void Add_language_key(GlobalVariables.TranslationRowType translation_row)
        {
            GlobalVariables.New_translation_keys.Add(translation_row);
            // Set releases any thread waiting on this event. The queued key is only added to
            // New_translation_keys here and is not written to the database.
            Robot_background_thread_pause_event.Set();
        }

        /// <summary>
        /// Reloads the full Translations table and rebuilds Languages_dictionary for one language,
        /// then caches it as JSON in settings. It does nothing while Network_connection is false.
        /// </summary>
        public static void Get_selected_language(GlobalVariables.LanguagesType selected_language)
        {
            try
            {
                if (!Network_connection)
                    return;
                // Catalog must be set before the unqualified table name is queried.
                Database_api.Database_initial_catalog = "SW_ROBOTOOLS";
                System.Data.DataTable translations_data_table = Database_api.Send_query("SELECT * FROM Translations", 240);
                // The dictionary is replaced only when both the English column and a column named
                // after the enum value exist, so an unknown language keeps the previous
                // dictionary.
                if(translations_data_table.Columns.Contains("English") 
                    && translations_data_table.Columns.Contains(selected_language.ToString()))
                {
                    // Replaced before the loop. If a row throws partway through, the catch leaves
                    // a partly filled dictionary and skips the settings update.
                    GlobalVariables.Languages_dictionary = new System.Collections.Generic.Dictionary<GlobalVariables.TranslationRowType, string>();
                    foreach (System.Data.DataRow row in translations_data_table.Rows)
                    {
                        // A DBNull cell converts to an empty string, so both null and empty
                        // translations map to GlobalVariables.NOT_TRANSLATED.
                        string language = row[selected_language.ToString()].ToString() != string.Empty?
                            row[selected_language.ToString()].ToString(): GlobalVariables.NOT_TRANSLATED;
                        string source = row["English"].ToString();
                        string controller_name = row["Controller Name"].ToString();
                        // A null Max Width or Font Size becomes -1. A non-null cell must be a
                        // boxed double for the unboxing cast.
                        double max_width = (row["Max Width"] != System.DBNull.Value) ? (double)row["Max Width"] : -1d;
                        // Index has no null check, so a null Index throws and ends the rebuild
                        // through the catch.
                        int index = (int)row["Index"];
                        string font_weight = row["Font Weight"].ToString();
                        string font_family = row["Font Family"].ToString();
                        string font_style = row["Font Style"].ToString();
                        string font_stretch = row["Font Stretch"].ToString();
                        double font_size = (row["Font Size"] != System.DBNull.Value) ? (double)row["Font Size"] : -1d;
                        int English_validation = (row["English Validation"] != System.DBNull.Value) 
                            ? ((bool)row["English Validation"]? 1 : 0) : -1;
                        // The key holds only the English source and layout attributes, not the
                        // translated text, so the same key is found whichever language is
                        // selected.
                        GlobalVariables.TranslationRowType translation_row = new GlobalVariables.TranslationRowType(
                            source,
                            controller_name,
                            max_width,
                            font_weight,
                            font_family,
                            font_style, 
                            font_stretch, 
                            font_size,
                            index,
							false);
                        // When two rows produce equal keys, the first row's translation is kept
                        // and the later one is ignored.
                        if(!GlobalVariables.Languages_dictionary.ContainsKey(translation_row))
                        {
                            GlobalVariables.Languages_dictionary.Add(translation_row, language);
                        }
                    }
					// Written with the same resolver and indented format that
					// Load_default_app_translations reads back.
					Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings();
					settings.Formatting = Newtonsoft.Json.Formatting.Indented;
                    settings.ContractResolver = new GlobalVariables.DictionaryAsArrayResolver();
                    Properties.Settings.Default.Traslation_jason = string.Empty;
					Properties.Settings.Default.Traslation_jason = Newtonsoft.Json.JsonConvert.SerializeObject(GlobalVariables.Languages_dictionary, settings);
					Properties.Settings.Default.Save();
					Properties.Settings.Default.Upgrade();
				}
            }
            catch (System.Exception ex)
            {
                Catch_exception(ex, "Get_selected_language", 6769, "Get Translation Table");
            }
        }

        /// <summary>
        /// Adds a source string and controller pair to the database and to the dictionary, with an
        /// empty translation. It returns at once when a key with the same Source_string and
        /// Controller_name is already present.
        /// </summary>
        private static void Insert_new_traslations(GlobalVariables.TranslationRowType new_translation_key)
        {
            if (GlobalVariables.Languages_dictionary.Keys.FirstOrDefault(key => key.Source_string == new_translation_key.Source_string
                                                                                  && key.Controller_name == new_translation_key.Controller_name) != null)
                return;
            try
            {
                Database_api.Database_initial_catalog = "SW_ROBOTOOLS";
                // Infinite or NaN widths are stored as an empty string. Other widths use
                // double.ToString, which follows the current culture.
                string Max_witdh = (!double.IsInfinity(new_translation_key.Max_witdh) && !double.IsNaN(new_translation_key.Max_witdh)) ?
                    new_translation_key.Max_witdh.ToString() : "";
                // Only English, width, controller and font columns are written; every other column
                // is left for the database to default.
                Database_api.Add_row("Translations",
                                 new string[] { GlobalVariables.LanguagesType.English.ToString(), "Max Width", "Controller Name", "Font Weight", "Font Family", "Font Style", "Font Stretch", "Font Size" },
                                 new string[] { new_translation_key.Source_string, Max_witdh, new_translation_key.Controller_name, new_translation_key.Font_weight, new_translation_key.Font_family, new_translation_key.Font_style, new_translation_key.Font_stretch,new_translation_key.Font_size.ToString() },
                                 avoid_duplicates: false);
                // Runs only after Add_row returns without throwing, so a failed insert leaves the
                // dictionary unchanged. The empty catch hides the failure from callers.
                GlobalVariables.Languages_dictionary.Add(new_translation_key, "");
            }
            catch (System.Exception)
            {
            }

        }

        /// <summary>
        /// Updates the database row matching a key's English source and controller name, then adds
        /// the key to the dictionary with an empty translation. Every exception is swallowed.
        /// </summary>
        private static void Update_traslation_data_base(GlobalVariables.TranslationRowType new_translation_key)
        {
            try
            {
                // Looks up an existing key by Source_string only, ignoring the controller name.
                if (!GlobalVariables.Languages_dictionary.Keys.FirstOrDefault(key => key.Source_string == new_translation_key.Source_string).Equals(null))
                {
                    Database_api.Database_initial_catalog = "SW_ROBOTOOLS";
                    // Unlike Insert_new_traslations, a width of 0 is also stored as an empty
                    // string.
                    string Max_witdh = (!double.IsInfinity(new_translation_key.Max_witdh) && !double.IsNaN(new_translation_key.Max_witdh) && new_translation_key.Max_witdh != 0) ?
                        new_translation_key.Max_witdh.ToString() : "";
                    string[] update_columns = new string[] { GlobalVariables.LanguagesType.English.ToString(), "Max Width", "Controller Name", "Font Weight", "Font Family", "Font Style", "Font Stretch", "Font Size" };
                    string[] selected_values = new string[] { new_translation_key.Source_string, Max_witdh, new_translation_key.Controller_name, new_translation_key.Font_weight, new_translation_key.Font_family, new_translation_key.Font_style, new_translation_key.Font_stretch, new_translation_key.Font_size.ToString() };
                    // Conditions and values are paired by position: the English column must equal
                    // Source_string, and Controller Name must equal Controller_name.
                    System.Collections.Generic.List<string> conditions = new System.Collections.Generic.List<string> { GlobalVariables.LanguagesType.English.ToString(), "Controller Name" };
                    System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string> { new_translation_key.Source_string, new_translation_key.Controller_name };

                    Database_api.Update_row("Translations", update_columns, selected_values, conditions, values);
                    // When an equal key is already in the dictionary, Add throws and the empty
                    // catch swallows it, leaving the database update in place.
                    GlobalVariables.Languages_dictionary.Add(new_translation_key, "");
                }
            }
            catch (System.Exception)
            {
            }

        }

        /// <summary>
        /// Queries the fully qualified Translations table and publishes the raw result. Because the
        /// name is fully qualified, the current Database_initial_catalog does not matter.
        /// </summary>
        public static void Get_language_table(string columns = "*", string condition = "")
        {
            // Both arguments are joined into the SQL unchanged, so condition must begin with its
            // own space, for example " WHERE [Index] = 3".
            System.Data.DataTable result = Database_api.Send_query("SELECT " + columns +
                        " FROM [SW_ROBOTOOLS].[dbo].[Translations]" + condition, 240);
            Publish(new Server.Events.LanguageTableEvent(result));
        }

        /// <summary>
        /// Same query pattern as Get_language_table, against Stop Reasons in SW_DATA_GENERAL.
        /// </summary>
        public static void Get_stop_reasons_table(string columns = "*", string condition = "")
        {
            System.Data.DataTable result = Database_api.Send_query("SELECT " + columns +
                        " FROM [SW_DATA_GENERAL].[dbo].[Stop Reasons]" + condition, 240);
            // The named argument fills only the stop_reasons slot of LanguageTableEvent, which is
            // how subscribers tell these lookup tables apart.
            Publish(new Server.Events.LanguageTableEvent(stop_reasons_data_table:result));
        }

        /// <summary>
        /// Same pattern. The result goes into the text_messages slot of the event.
        /// </summary>
        public static void Get_text_messages_table(string columns = "*", string condition = "")
        {
            System.Data.DataTable result = Database_api.Send_query("SELECT " + columns +
                        " FROM [SW_DATA_GENERAL].[dbo].[Text Messages]" + condition, 240);
            Publish(new Server.Events.LanguageTableEvent(text_messages_data_table: result));
        }

        /// <summary>
        /// Same pattern. The result goes into the edge_near_wire_end_reasons slot.
        /// </summary>
        public static void Get_edge_near_wire_end_reasons_table(string columns = "*", string condition = "")
        {
            System.Data.DataTable result = Database_api.Send_query("SELECT " + columns +
                        " FROM [SW_DATA_GENERAL].[dbo].[Edge Near Wire End Reasons]" + condition, 240);
            Publish(new Server.Events.LanguageTableEvent(edge_near_wire_end_reasons_data_table: result));
        }

        /// <summary>
        /// Same pattern for Edge End Reasons. It only publishes and does not refill
        /// GlobalVariables.Robot_edge_end_reasons, which
        /// Insert_robot_edge_end_reasons_table_to_list builds.
        /// </summary>
        public static void Get_edge_end_reasons_table(string columns = "*", string condition = "")
        {
            System.Data.DataTable result = Database_api.Send_query("SELECT " + columns +
                        " FROM [SW_DATA_GENERAL].[dbo].[Edge End Reasons]" + condition, 240);
            Publish(new Server.Events.LanguageTableEvent(edge_end_reasons_data_table: result));
        }

        /// <summary>
        /// Same pattern. The result goes into the departure_disable_reasons slot.
        /// </summary>
        public static void Get_departure_disable_reasons_table(string columns = "*", string condition = "")
        {
            System.Data.DataTable result = Database_api.Send_query("SELECT " + columns +
                        " FROM [SW_DATA_GENERAL].[dbo].[Departure Disable Reasons]" + condition, 240);
            Publish(new Server.Events.LanguageTableEvent(departure_disable_reasons_data_table: result));
        }

        /// <summary>
        /// Same pattern. The result goes into the operation_stop_states slot.
        /// </summary>
        public static void Get_operation_stop_states_table(string columns = "*", string condition = "")
        {
            System.Data.DataTable result = Database_api.Send_query("SELECT " + columns +
                        " FROM [SW_DATA_GENERAL].[dbo].[Operation Stop States]" + condition, 240);
            Publish(new Server.Events.LanguageTableEvent(operation_stop_states_data_table: result));
        }

        /// <summary>
        /// Same pattern. The result goes into the operation_stop_event_types slot.
        /// </summary>
        public static void Get_operation_stop_event_types_table(string columns = "*", string condition = "")
        {
            System.Data.DataTable result = Database_api.Send_query("SELECT " + columns +
                        " FROM [SW_DATA_GENERAL].[dbo].[Operation Stop Event Types]" + condition, 240);
            Publish(new Server.Events.LanguageTableEvent(operation_stop_event_types_data_table: result));
        }

        /// <summary>
        /// Unlike the methods above, the table name is unqualified, so the catalog is set first.
        /// The result is published as a ServerSettingEvent, not a LanguageTableEvent.
        /// </summary>
        public static void Get_software_version_table(string columns = "*", string condition = "")
        {
            Database_api.Database_initial_catalog = "SW_ROBOTOOLS";
            System.Data.DataTable result = Database_api.Send_query("SELECT " + columns +
                        " FROM [Software Version]" + condition, 240);
            Publish(new Server.Events.ServerSettingEvent(row_table: result));
        }

        /// <summary>
        /// Reports whether Database_api can connect to SW_ROBOTOOLS, logging the outcome. Any
        /// exception gives false and is not logged.
        /// </summary>
        public static bool Check_history_data_connection()
        {
            try
            {
                // This changes the shared catalog, which stays in effect for later Database_api
                // calls.
                Database_api.Database_initial_catalog = "SW_ROBOTOOLS";
                bool is_available = Database_api.Connect("3");
                Add_line_to_log_file("Data History check Connection", is_available.ToString());
                return is_available;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs a PriorityAPI lookup for one fixed serial number to test whether that service is
        /// reachable.
        /// </summary>
        public static bool Check_priority_connection()
        {
            try
            {
                System.Collections.Generic.List<string> result = API.PriorityAPI.Get_all_robot_data_from_priority("RC1751024068", 3000);

                // The first entry is expected to look like key=value. The code after '=' is
                // compared against two codes that both mean failure.
                Add_line_to_log_file("Data History priority Connection", result[0]);
                if (result[0].Split('=')[1] == "220")
                    return false;
                if (result[0].Split('=')[1] == "250")
                    return false;
                // This message is the name-resolution failure text the lookup returns when the
                // host cannot be found.
                if (result[0] == "The remote name could not be resolved: 'priority-server.example'")
                    return false;
                return true;
            }
            catch (System.Exception)
            {
                // An empty result or a first entry with no '=' throws here and is reported as
                // unavailable.
                return false;
            }
        }

        /// <summary>
        /// Returns true when the PriorityAPI lookup knows the serial number. With no argument, it
        /// uses the connected robot's serial number and returns false when no robot is connected.
        /// </summary>
        public static bool Check_robot_serial_vs_priority(string robot_serial_number = null)
        {
            try
            {
                if (robot_serial_number == null)
                {
                    if (Robot_info.Is_connected)
                        robot_serial_number = Robot_info.Robot_serial_number;
                    else
                        return false;
                }
                System.Collections.Generic.List<string> result = API.PriorityAPI.Get_all_robot_data_from_priority(robot_serial_number, 3000);
                if (result[0] == "The remote name could not be resolved: 'priority-server.example'")
                {
                    return false;
                }
                // The second entry carries the lookup outcome. Only the two listed error messages
                // count as unknown, so any other text, even an unexpected one, gives true.
                string priority_result = result[1];
                return (priority_result != "ErrorMsg=No Data Found" && priority_result != "ErrorMsg=Parameter input is not valid");
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Decides the robot type from the PriorityAPI record, falling back to letters in the
        /// serial number. It returns None when nothing matches.
        /// </summary>
        public static GlobalVariables.RobotType Check_robot_type_vs_priority(string robot_serial_number = null)
        {
            GlobalVariables.RobotType result_robot_type = GlobalVariables.RobotType.None;
            try
            {
                System.Collections.Generic.List<string> priority_result = API.PriorityAPI.Get_all_robot_data_from_priority(robot_serial_number);
                // Only records with more than 19 entries have the Platform field at index 19 that
                // the switch reads.
                if (priority_result.Count() > 19)
                {
                    switch(priority_result[19])
                    {
                        case "Platform=RS Robot":
                            result_robot_type = GlobalVariables.RobotType.RS_robot; break;
                        case "Platform=RC Robot":
                            result_robot_type = GlobalVariables.RobotType.RC_robot; break;
                        case "Platform=RX Robot":
                            result_robot_type = GlobalVariables.RobotType.RX_robot; break;
                        case "Platform=RK Robot":
                            result_robot_type = GlobalVariables.RobotType.RK_robot; break;
                            default:
                            // This fallback checks only for the two-letter codes. A serial such as
                            // C123 gives None here, while the shorter-record branch below would
                            // map it to RC.
                            if (robot_serial_number.Contains("RS"))
                                    result_robot_type = GlobalVariables.RobotType.RS_robot;
                                else if (robot_serial_number.Contains("RC"))
                                    result_robot_type = GlobalVariables.RobotType.RC_robot;
                                else if (robot_serial_number.Contains("RX"))
                                    result_robot_type = GlobalVariables.RobotType.RX_robot;
                                else if (robot_serial_number.Contains("RK"))
                                    result_robot_type = GlobalVariables.RobotType.RK_robot;
                                break;
                    }
                }
                else
                {
                    // Checks run in this order, so a serial containing both RS and RC is treated
                    // as RS. A leading single letter also counts, so S100 gives RS_robot.
                    if (robot_serial_number.Contains("RS") || robot_serial_number.StartsWith("S"))
                        result_robot_type = GlobalVariables.RobotType.RS_robot;
                    else if (robot_serial_number.Contains("RC") || robot_serial_number.StartsWith("C"))
                        result_robot_type = GlobalVariables.RobotType.RC_robot;
                    else if (robot_serial_number.Contains("RX") || robot_serial_number.StartsWith("X"))
                        result_robot_type = GlobalVariables.RobotType.RX_robot;
                    else if (robot_serial_number.Contains("RK") || robot_serial_number.StartsWith("K"))
                        result_robot_type = GlobalVariables.RobotType.RK_robot;

                }
                Add_line_to_log_file("priority Check Robot type", "robot_serial_number = " + robot_serial_number + ", robot_type = " + result_robot_type.ToString());
                return result_robot_type;
            }
            catch (System.Exception)
            {
                // Any exception, including a null serial reaching Contains, returns the type
                // decided so far and skips the log line.
                return result_robot_type;
            }
        }

        /// <summary>
        /// Loads a robot's history through the data-history API for its type and publishes it.
        /// Unsupported types publish a failure event instead.
        /// </summary>
        public static void Get_history_data(string robot_serial_number, GlobalVariables.RobotType robot_type)
        {
			try
			{
				Add_line_to_log_file("Get_history_data", "robot_serial_number = " + robot_serial_number + ", Robot Type = " + robot_type.ToString());
				Server.Data_History.DataHistoryAPI data_history_api;
				// Only RS, RC and RK have dedicated APIs. RX, None and any other type fall to the
				// default branch.
				switch (robot_type)
                {
                    case GlobalVariables.RobotType.RS_robot: 
                        data_history_api = new Server.Data_History.RsDataHistoryAPI(robot_serial_number);
					break;

                    case GlobalVariables.RobotType.RC_robot:
                        data_history_api = new Server.Data_History.RcDataHistoryAPI(robot_serial_number);
					break;
					case GlobalVariables.RobotType.RK_robot:
						data_history_api = new Server.Data_History.RkDataHistoryAPI(robot_serial_number);
						break;

                    default:
                        // The failure event still carries a base DataHistoryAPI for the serial,
                        // with the false flag marking that nothing was loaded.
                        Publish(new Server.Events.RobotHistoryEvent(new Server.Data_History.DataHistoryAPI(robot_serial_number), false));
                        return;
                }
                // The five loads run in this order on the same instance before the success event
                // is published. Its History_parameters count is logged as the number of
                // operations.
                data_history_api.Get_departure_disable_reasons();
                data_history_api.Get_near_wire_end_reasons();
                data_history_api.Get_stop_reasons();
                data_history_api.Get_zones_area();
                data_history_api.Get_robot_operations();
                Add_line_to_log_file("Get_history_data", "Finished, " + data_history_api.History_parameters.Count.ToString() + " Operations");
                Publish(new Server.Events.RobotHistoryEvent(data_history_api, true));
            }
            catch (System.Exception except)
            {
                // On an exception nothing is published, so subscribers get neither a success nor a
                // failure event.
                Catch_exception(except, "Get_history_data");
            }
        }
        
        /// <summary>
        /// Returns false without a call when no docking station API exists. The response is
        /// published only when the read succeeds.
        /// </summary>
        public static bool Get_docking_station_parameters()
        {
            if (Docking_station_api == null)
                return false;
            bool result = Docking_station_api.Get_docking_station_parameters();
            if (result) Publish(new Server.Events.DeviceResponseEvent(Docking_station_api.Response_info,
                                                                      GlobalVariables.DeviceType.Docking_station));
            return result;
        }
        
        /// <summary>
        /// A thin pass-through that returns false when Docking_station_api is null. Nothing is
        /// published after setting the signal type.
        /// </summary>
        public static bool Docking_station_Set_signal_type(DockingStationAPI.WireSignalType wires_signal)
        {
            if (Docking_station_api == null)
                return false;
            bool result = Docking_station_api.Set_signal_type(wires_signal);
            return result;
        }

        /// <summary>
        /// Configures the ATE garden. The defaults are a One_ohm wire and open set to true. It
        /// returns false when Ate_api is null.
        /// </summary>
        public static bool Set_garden_parameters(AteAPI.GardenType garden_type,
                                                 AteAPI.GardenLength garden_length,
                                                 AteAPI.WireThickness wire_thicknes = AteAPI.WireThickness.One_ohm,
                                                 bool open = true)
        {
            if (Ate_api == null)
                return false;
            bool result = Ate_api.Ate_config_garden(garden_type, garden_length, wire_thicknes, open);
            return result;
        }

        /// <summary>
        /// The ints are cast to byte, which in the default unchecked context wraps: a PWM of 300
        /// becomes 44. The result of Drive_motors_enable is not read, so true means only that
        /// Ate_api existed.
        /// </summary>
        public static bool Motor_parameters(AteAPI.MotorDirection Motor_left_direction, AteAPI.MotorDirection motor_right_direction, int Left_pwm, int Right_pwm)
        {
            if (Ate_api == null)
                return false;
            Ate_api.Drive_motors_enable(((byte)Motor_left_direction), ((byte)motor_right_direction), (byte)Left_pwm, (byte)(Right_pwm));
            return true;
        }
        /// <summary>
        /// Passes the LED bit map and state to the ATE. It returns false when Ate_api is null.
        /// </summary>
        public static bool Led_state(int bit_map, bool state)
        {
            if (Ate_api == null)
                return false;
            return Ate_api.Open_leds(bit_map, state);
        }
        /// <summary>
        /// Forwards the state to capsize_garden on the ATE. It returns false when Ate_api is null.
        /// </summary>
        public static bool Garden_dirct(bool state)
        {
            if (Ate_api == null)
                return false;
            return Ate_api.capsize_garden(state);
        }

        /// <summary>
        /// Reads the ATE parameters and publishes Ate_api.Response_info only when the read
        /// succeeds.
        /// </summary>
        public static bool Get_ate_parameter()
        {
            if (Ate_api == null)
                return false;
            bool result = Ate_api.Get_ate_parameters();
            if (result) Publish(new Server.Events.DeviceResponseEvent(Ate_api.Response_info, 
                                                                      GlobalVariables.DeviceType.Ate));
            return result;
        }

        /// <summary>
        /// Kills every process named RobotoolsJavaScriptBle.
        /// </summary>
        public static void Kill_ble_java_script_process()
        {
            try
            {
                foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcessesByName("RobotoolsJavaScriptBle"))
                {
                    // When one Kill throws, the loop ends and any remaining matching processes
                    // keep running.
                    process.Kill();
                }
            }
            catch (System.Exception except)
            {
                Catch_exception(except, "Kill BLE Process Failed");
            }
        }

        /// <summary>
        /// Installs a pair of virtual serial ports, COM101 and COM102, by feeding a setup command
        /// into a hidden cmd.exe. A device-change watcher records success in settings once COM101
        /// appears.
        /// </summary>
        public static void Install_com0com_driver()
        {
            try
            {
                // Set before anything else runs, so Ble_dongle_driver_install is already true even
                // if the install later fails.
                Ble_dongle_driver_install = true;
                System.Threading.Thread Ble_device_connect = new System.Threading.Thread((o) =>
                {
                    // WMI raises Win32_DeviceChangeEvent for device changes, and
                    // Install_com0com_event reacts to each one. Start returns without waiting for
                    // an event.
                    System.Management.ManagementEventWatcher watcher = new System.Management.ManagementEventWatcher("Select * from Win32_DeviceChangeEvent");
                    watcher.EventArrived += Install_com0com_event;
                    watcher.Start();
                });
                Ble_device_connect.Start();
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = "cmd.exe";
                process.StartInfo.WorkingDirectory = "C:\\\\RenbeLio\\\\Robotools\\\\Project\\\\Files\\\\Robotools Ble\\\\com0com";
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                process.Start();
                // The setup command is written to cmd's standard input, and closing the input ends
                // cmd after that command. Close only releases the Process object; it does not wait
                // for the install to finish.
                process.StandardInput.WriteLine("\"C:\\RenbeLio\\Robotools\\Project\\Files\\Robotools Ble\\com0com\\setupc.exe\" --silent install PortName=COM101 PortName=COM102");
                process.StandardInput.Flush();
                process.StandardInput.Close();
                process.Close();
                Ble_device_connect.Abort();
            }
            catch (System.Exception except)
            {
                // Persists false, so the stored flag reflects the failed attempt.
                Set_Com0com_driver_install_flag(false);
                Catch_exception(except, "Install_com0com_driver");
            }
        }

        /// <summary>
        /// Marks the driver installed once COM101 is among the serial port names. Events that
        /// arrive before the port exists do nothing.
        /// </summary>
        private static void Install_com0com_event(object sender, System.Management.EventArrivedEventArgs e)
        {
            if (System.IO.Ports.SerialPort.GetPortNames().Contains("COM101"))
                Set_Com0com_driver_install_flag(true);
        }

        /// <summary>
        /// Persists the virtual serial port driver flag right away with Save, without calling
        /// Upgrade.
        /// </summary>
        public static void Set_Com0com_driver_install_flag(bool driver_installed)
        {
            Properties.Settings.Default.Com0com_driver_install = driver_installed;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Same as Set_Com0com_driver_install_flag, but for the separate BLE dongle driver setting.
        /// </summary>
        public static void Set_ble_dongle_driver_flag(bool driver_installed)
        {
            Properties.Settings.Default.Ble_dongle_driver_install = driver_installed;
            Properties.Settings.Default.Save();
        }

    }
}
