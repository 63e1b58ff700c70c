/*
 * Checks language selection, translation caching and storing, and the reference tables the manager
 * reads from the database. Most requests answer by raising an event, so each step marks the event
 * log first and waits for the matching event after that mark. New translation keys are written by
 * a background thread. Translations and Eventually therefore poll until the write shows before
 * querying the Translations table directly.
 */
using System;
using System.Data;
using System.Linq;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    [Collection("5 Translations")]
    public class TranslationsTests
    {
        private static DataTable Translations(string english)
        {
            // the background thread stores a new key through the same Database_api: query once it has done so
            Assert.True(Eventually(() => New_translation_keys.Count == 0));
            Events.Background_idle();
            // The catalog is set before every query, so it runs against SW_ROBOTOOLS whatever the
            // shared Database_api was last set to; the English text goes into the SQL string as
            // given.
            Manager.Database_api.Database_initial_catalog = "SW_ROBOTOOLS";
            return Manager.Database_api.Send_query("SELECT * FROM Translations WHERE English = '" + english + "'");
        }

        [Fact]
        public void J1_J2_a_selected_language_is_loaded_and_cached_and_new_keys_are_stored()
        {
            DatabaseTests.Loaded();
            Manager.Select_language(LanguagesType.English); // the choice is kept in the user settings between runs
            // Marking after the English selection makes the awaited event the one for the German
            // choice.
            int from = Events.Mark();
            Manager.Select_language(LanguagesType.German);
            Assert.Equal(LanguagesType.German, Events.Wait<SelectedLanguageChangedEvent>(from).Selected_languages);
            Assert.Equal("Verbinden", Languages_dictionary.Single(row => row.Key.Controller_name == "Connect_button").Value);
            // A key with no German text gets the NOT_TRANSLATED placeholder rather than being left
            // out.
            Assert.Equal(NOT_TRANSLATED, Languages_dictionary.Single(row => row.Key.Controller_name == "Feedback_button").Value);
            // Clearing the dictionary shows that Load_default_app_translations builds it again for
            // the current German selection.
            Languages_dictionary = null;
            Manager.Load_default_app_translations();
            Assert.Equal("Batteriespannung", Languages_dictionary.Single(row => row.Key.Controller_name == "Battery_voltage_label").Value);

            Manager.Add_language_key(new TranslationRowType("Disconnect", "Disconnect_button", 110, "Bold", "Segoe UI", "Normal", "Normal", 14));
            // Polled because the key is stored in the background; exactly one row must appear.
            Assert.True(Eventually(() => Translations("Disconnect").Rows.Count == 1));
            Assert.Equal(110d, Translations("Disconnect").Rows[0]["Max Width"]);
            // Connect already has a row, so adding it again updates that row: the font size
            // becomes 16 and the row count stays at 1.
            Manager.Add_language_key(new TranslationRowType("Connect", "Connect_button", 120, "Bold", "Segoe UI", "Normal", "Normal", 16));
            Assert.True(Eventually(() => (double)Translations("Connect").Rows[0]["Font Size"] == 16));
            Assert.Equal(1, Translations("Connect").Rows.Count);
        }

        private static bool Eventually(Func<bool> condition)
        {
            // Checks the condition before each 200 ms sleep, for up to 20 seconds; returning false
            // on timeout lets the caller's Assert.True fail.
            for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end; System.Threading.Thread.Sleep(200))
                if (condition())
                    return true;
            return false;
        }

        [Fact]
        public void J3_the_reference_tables_are_read_and_a_condition_narrows_them()
        {
            DatabaseTests.Loaded();
            int from = Events.Mark();
            Manager.Get_stop_reasons_table();
            Assert.Equal(5, Events.Wait<LanguageTableEvent>(from).Stop_reasons.Rows.Count);
            from = Events.Mark();
            // The first argument picks the column and the second is added as the filter, so the
            // result holds one column and only the Lift row.
            Manager.Get_stop_reasons_table("[stop reason description]", " WHERE [product family type] = 3 AND [Stop Alert] = 1");
            DataTable lift = Events.Wait<LanguageTableEvent>(from).Stop_reasons;
            Assert.Equal("Lift", lift.Rows.Cast<DataRow>().Single()[0]);
            Assert.Single(lift.Columns);

            from = Events.Mark();
            Manager.Get_language_table("English", " WHERE [German] IS NULL");
            Assert.Contains(Events.Wait<LanguageTableEvent>(from).Language_table.Rows.Cast<DataRow>(), row => (string)row[0] == "Send Feedback");
            from = Events.Mark();
            Manager.Get_edge_end_reasons_table();
            Assert.Equal(3, Events.Wait<LanguageTableEvent>(from).Edge_end_reasons_table.Rows.Count);
            // Each call should fill exactly one table property of its event; Single fails if none
            // or more than one is set.
            foreach (Action get in new Action[] { () => Manager.Get_text_messages_table(), () => Manager.Get_edge_near_wire_end_reasons_table(),
                                                  () => Manager.Get_departure_disable_reasons_table(), () => Manager.Get_operation_stop_states_table(),
                                                  () => Manager.Get_operation_stop_event_types_table() })
            {
                from = Events.Mark();
                get();
                LanguageTableEvent table = Events.Wait<LanguageTableEvent>(from);
                Assert.NotEmpty(new[] { table.Text_messages, table.Edge_near_wire_end_reasons, table.Departure_disable_reasons, table.Operation_stop_states, table.Operation_stop_event_types }
                                .Where(t => t != null).Single().Rows);
            }
            from = Events.Mark();
            Manager.Get_software_version_table("[Software Version Path]", " WHERE [Robot Type] = 3");
            // The predicate skips setting events that carry no table.
            Assert.Equal("Software Versions/RX_300_12.hex", Events.Wait<ServerSettingEvent>(from, e => e.Row_table != null).Row_table.Rows.Cast<DataRow>().Single()[0]);
            Assert.Equal("Wire signal lost", Manager.Get_Robot_edge_end_reasons(2));
        }
    }
}
