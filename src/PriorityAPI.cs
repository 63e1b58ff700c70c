/*
 * Reads and writes a robot's record on the priority server through HttpAPI, and queries a
 * stolen-robot flag. Get_robot_parameters_from_priority signs its query with
 * GlobalFunctions.Check_sum and parses a positional '&'-separated reply into the shared
 * Priority_robot_params. Update_priority_parameters runs a fixed sequence: fetch key=value pairs
 * with GetRobotInfo, load them into the static priority_result_dictionary, validate them,
 * overwrite a few fields, rebuild the query, send it with SetRobotInfo, then check the reply. Both
 * kinds of result live in static fields, so each call replaces whatever earlier calls left there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Server.Events;
using static Server.GlobalVariables;

namespace Server
{
    namespace API
    {
        public static class PriorityAPI
        {
            /// <summary>
            /// The member name itself is written into Spare5 by Update_priority_parameters, so
            /// renaming a member changes the data sent; only Mainboard_replacement lets a failed
            /// read validation stop the update.
            /// </summary>
            public enum PriorityUpadateParamsProcedure
            {
                Mainboard_replacement,
                Update_Software_Version
            }

            /// <summary>
            /// Names must match the server's keys exactly, because replies are matched by ToString.
            /// Order also matters: messages are built from Robot upward, so ErrorNumber, ErrorMsg
            /// and Ack are read but never sent.
            /// </summary>
            private enum PriorityResultIndexes
            {
                ErrorNumber,
                ErrorMsg,
                Ack,
                Robot,
                PRD,
                MainboardSN,
                BatterySN,
                Model,
                SwVersion,
                MainboardVersion,
                TestDate,
                TestTime,
                TestResult,
                TestFailResult,
                Spare1,
                Spare2,
                Spare3,
                Spare4,
                Spare5,
                Platform
            }

            /// <summary>
            /// Each state's integer value is printed as the "(error = n)" code, e.g.
            /// server_connection_error is 0 and zero_sw_model is 7, so reordering the members
            /// changes the reported codes.
            /// </summary>
            private enum UpdatePriorityParamState
            {
                server_connection_error,
                serial_number_read_error,
                set_eeprom_problem,
                parse_error,
                invalid_sw_model,
                get_eeprom_problem,
                unrecognized_sw_model,
                zero_sw_model,
                priority_server_error,
                invlid_error,
                done
            }

            #region Consts

            // software version manager urls
            private const string SOFTWARE_VERSION_MANAGER_URL = "http://sql-server.example:8081/Software/Software%20Version%20Manager/SoftwareVersionManager.aspx";
            /// <summary>
            /// Serves the stolen-robot query and the GetRobotInfo and SetRobotInfo messages; the
            /// other URL serves only the signed parameter query.
            /// </summary>
            private const string ROSS_URL = "http://testersmain.example/RossTesters/default.aspx";
            #endregion //Consts

            #region Fields

            /// <summary>
            /// Replaced by a new instance on every parse, so a reference taken earlier keeps the
            /// old values.
            /// </summary>
            public static PriorityRobotParams Priority_robot_params;
            /// <summary>
            /// Null until Insert_priority_data_to_priority_result_dictionary first runs; the build,
            /// change and validation methods that read it throw NullReferenceException before then.
            /// </summary>
            private static Dictionary<PriorityResultIndexes, string> priority_result_dictionary;

            #endregion //Fields

            /// <summary>
            /// Makes Priority_robot_params non-null before any fetch has run.
            /// </summary>
            static PriorityAPI()
            {
                Priority_robot_params = new PriorityRobotParams();
            }

            #region Priority robot params

            /// <summary>
            /// Filled by position from the fetch reply: field 0 the path, 1 the software version, 2
            /// the adaptor flag, 3 the test version and 4 the mainboard version. Fields that do not
            /// parse keep their defaults (null, 0, false).
            /// </summary>
            public class PriorityRobotParams
            {
                #region Fields
                public string software_verion_path;
                public int mainboard_version;
                public int software_verion;
                public int software_test_verion;
                public bool rs_2013_adaptor;
                #endregion //Fields
            }
            #endregion //Priority robot params


            #region Update mainboard version in priority manager

            /// <summary>
            /// Update the robot mainboard_version in priority manager
            /// </summary>
            /// <param name="robot_sn"></param>
            /// <param name="robot_family_id"></param>
            /// <param name="mainboard_serial_number"></param>
            /// <param name="robot_mainboard_version"></param>
            public static string Update_priority_mainboard_version(string robot_sn, int robot_family_id, string mainboard_serial_number, int robot_mainboard_version)
            {
                // get the priority parameters
                string priority_result = Get_robot_parameters_from_priority(robot_sn, robot_family_id);

                // The fetch above has already refreshed Priority_robot_params, even when the robot
                // reports 0 and the method returns at once. A mismatch triggers a write with
                // Update_Software_Version, which goes ahead even when read validation fails, and
                // then a second fetch; a match only needs "Ack=" in the reply.
                if (robot_mainboard_version != 0)
                {
                    // if the mainboard version in the priority is not equal to the mainboard version of the robot -> update priority mainboard version
                    if (Priority_robot_params.mainboard_version != robot_mainboard_version)
                    {
                        // update the mainboard version in the priority
                        Update_priority_parameters(robot_sn, robot_family_id, robot_mainboard_version, mainboard_serial_number, PriorityUpadateParamsProcedure.Update_Software_Version);

                        // get the priority parameters
                        priority_result = Get_robot_parameters_from_priority(robot_sn, robot_family_id);

                        // if the mainboard version in the priority is still not equal to the mainboard version of the robot - return the problem
                        if (Priority_robot_params.mainboard_version != robot_mainboard_version)
                        {
                            // check problem type
                            string priority_server_error_number = string.Empty;
                            // Failure is decided by the re-read version above, not by the update
                            // call's own return value.
                            try
                            {
                                // The error text is the second '&' field with its first nine
                                // characters removed; a missing or shorter field throws, and the
                                // empty string is kept.
                                priority_server_error_number = priority_result.Split('&')[1].Substring(9);
                            }
                            catch { }

                            return "cant update mainboard version in the priority: " + priority_server_error_number;
                        }
                    }
                    else
                    {
                        // check if there is a connection
                        if (!string.IsNullOrEmpty(priority_result) && priority_result.Contains("Ack="))
                            return string.Empty;
                        else
                            return "there is no connection to priority";
                    }
                    // Reached only when the re-read version matches after a write; an empty string
                    // means success throughout this method.
                    return string.Empty;
                }
                else return "Zero Mainboard Version";
            }
            #endregion //Update mainboard version in priority manager

            #region Get priority robot param

            /// <summary>
            /// Get the priority robot parameters (in PriorityRobotParams class)
            /// </summary>
            /// <param name="robot_sn"></param>
            /// <param name="robot_family_id"></param>
            public static string Get_robot_parameters_from_priority(string robot_sn, int robot_family_id)
            {
                // Only the exact empty string returns null; a null serial passes this test and is
                // concatenated as empty text.
                if (robot_sn != string.Empty)
                {
                    // GetHashCode on an int returns the value itself, so family id 3 is sent as
                    // "3".
                    string url_parameters = "robot=" + robot_sn + "&robot_family_id=" + robot_family_id.GetHashCode().ToString();
                    // The checksum covers the UTF-8 bytes of the parameter string and is passed a
                    // length one more than its character count; "robot=R1&robot_family_id=3" has
                    // 26 characters, giving 27.
                    string code = GlobalFunctions.Check_sum(Encoding.UTF8.GetBytes(url_parameters), url_parameters.Length + 1).ToString();
                    string result = HttpAPI.Get_command(SOFTWARE_VERSION_MANAGER_URL + "?" + url_parameters + "&code=" + code);

                    // insert priority result to the priority robot params
                    Insert_priority_result_to_priority_robot_params(result);
                    // The raw reply is returned whether or not parsing succeeded; the parse result
                    // is discarded, so callers see a failed parse only as default values in
                    // Priority_robot_params.
                    return result;
                }
                else return null;
            }
            #endregion //Get priority robot param

            #region Get stolen robot flag

            /// <summary>
            /// Get the stolen robot flag from ross server
            /// </summary>
            /// <param name="robot_sn"></param>
            /// <returns></returns>
            public static string[] Check_stolen_robot_flag(string robot_sn)
            {
                if (robot_sn != string.Empty)
                {
                    string ross_parameters = string.Format("{0}", robot_sn);
                    // The reply is split on '&' and returned without interpretation; reading the
                    // fields is left to the caller.
                    string[] ross_result = HttpAPI.Get_command_ross(ROSS_URL, "msgid=GetIsStolenRobot&robot=" + robot_sn).Split('&');

                    return ross_result;
                }
                else return null;

            }
            #endregion //Get stolen robot flag

            #region Priority_robot_params

            /// <summary>
            /// Insert priority result to the priority robot params
            /// </summary>
            /// <param name="priority_result"></param>
            /// <returns></returns>
            public static bool Insert_priority_result_to_priority_robot_params(string priority_result)
            {
                try
                {
                    bool possible = true;
                    // A fresh object is created first, so any field the reply does not supply
                    // resets to its default instead of keeping the previous robot's value.
                    Priority_robot_params = new PriorityRobotParams();
                    // For a reply "x&12&1&3&5", the software version is 12, the adaptor flag true,
                    // the test version 3 and the mainboard version 5, and the method returns true.
                    // The path stays null unless field 0 contains the host marker; when it does,
                    // the first six characters are dropped and the host is swapped.
                    string[] priority_resutls_array = priority_result.Split('&');

                    // software version path                		
                    if (priority_resutls_array[0].Contains("sw.example"))
                        Priority_robot_params.software_verion_path = priority_resutls_array[0].Substring(6).Replace("sw.example", "203.0.113.10");

                    // software version
                    if (!int.TryParse(priority_resutls_array[1], out Priority_robot_params.software_verion))
                        possible = false;

                    // rs2013_adaptor
                    if (priority_resutls_array[2] == "0")
                        Priority_robot_params.rs_2013_adaptor = false;
                    else if (priority_resutls_array[2] == "1")
                        Priority_robot_params.rs_2013_adaptor = true;
                    else possible = false;

                    // software test version
                    if (!int.TryParse(priority_resutls_array[3], out Priority_robot_params.software_test_verion))
                        possible = false;

                    // mainboard version
                    if (!int.TryParse(priority_resutls_array[4], out Priority_robot_params.mainboard_version))
                        possible = false;

                    // Any field that fails to parse makes the result false, while the other fields
                    // keep what did parse; a null reply or one with fewer than five fields throws,
                    // and the catch returns false.
                    return possible;
                }
                catch (Exception e)
                {
                    Manager.Catch_exception(e, "Insert_priority_result_to_priority_robot_params", 163, string.Empty);
                    return false;
                }
            }
            #endregion //Priority_robot_params

            #region Update priority parameters

            #region Main function

            /// <summary>
            /// update the priority parameters of the required robot
            /// </summary>
            /// <param name="robot_serial_number"></param>
            /// <param name="robot_family_id"></param>
            /// <param name="mainboard_version"></param>
            /// <param name="mainboard_serial_number"></param>
            /// <param name="priority_upadate_params_procedure"></param>
            /// <returns></returns>
            public static string Update_priority_parameters(string robot_serial_number, int robot_family_id, int mainboard_version, string mainboard_serial_number,
                PriorityUpadateParamsProcedure priority_upadate_params_procedure)
            {
                try
                {
                    // variables
                    string update_priority_result = string.Empty;
                    string priority_result = string.Empty;
                    string priority_message_to_send = string.Empty;

                    // get the all robot_data from the priority
                    List<string> priority_result_list = Get_all_robot_data_from_priority(robot_serial_number);
                    // This must run before the validation and change steps, which read the
                    // dictionary it rebuilds. Failed read validation aborts only
                    // Mainboard_replacement; for Update_Software_Version the message is discarded
                    // and the fetched values are written back even if incomplete.
                    Insert_priority_data_to_priority_result_dictionary(priority_result_list);

                    // check for validation
                    if (!Check_for_priority_get_all_data_validation(ref update_priority_result, robot_serial_number, robot_family_id) &&
                        priority_upadate_params_procedure == PriorityUpadateParamsProcedure.Mainboard_replacement)
                        return update_priority_result;

                    // change correct data
                    Change_param_in_priority_result_dictionary(mainboard_version, mainboard_serial_number, priority_upadate_params_procedure.ToString());

                    // build new parameters
                    priority_message_to_send = Build_priority_message_to_send();

                    // send the data to the prioity
                    priority_result = Send_robot_data_to_priority(priority_message_to_send);

                    // check for validation
                    if (!Check_for_priority_set_data_validation(ref priority_result))
                        return priority_result;

                    // On success the method returns the Model value fetched earlier. For
                    // Update_Software_Version a missing Model throws KeyNotFoundException here,
                    // and the catch returns that exception's message.
                    return Build_mainboard_replacement_response();
                }
                catch (Exception e)
                {
                    // Every exception, including parse and network errors from the helpers,
                    // becomes the returned text, so callers always receive a string.
                    return e.Message;
                }
            }


            #endregion //Main function

            #region Proccesing sub functions

            /// <summary>
            /// get the priority data with the "get" method as a list of string of params
            /// </summary>
            /// <param name="robot_serial_number"></param>
            /// <param name="timeout"></param>
            public static List<string> Get_all_robot_data_from_priority(string robot_serial_number, int? timeout = null)
            {
                // The reply is split on '&' into key=value strings; a null timeout is passed to
                // HttpAPI unchanged.
                return HttpAPI.Get_command_ross(ROSS_URL, "MsgID=GetRobotInfo&Robot=" + robot_serial_number, timeout).Split('&').ToList();
            }

            /// <summary>
            /// Send the robot data to priority with the "set" method and get result
            /// </summary>
            /// <param name="priority_message"></param>
            /// <returns></returns>
            public static string Send_robot_data_to_priority(string priority_message)
            {
                // priority_message must already be in the key=value&... form produced by
                // Build_priority_message_to_send.
                return HttpAPI.Get_command_ross(ROSS_URL, "MsgID=SetRobotInfo&" + priority_message);
            }

            /// <summary>
            /// Build the mainboard replacement response (software model)
            /// </summary>
            /// <returns></returns>
            private static string Build_mainboard_replacement_response()
            {
                string ret_value = string.Empty;
                // Throws KeyNotFoundException when the fetched data had no Model key.
                ret_value += priority_result_dictionary[PriorityResultIndexes.Model];
                return ret_value;
            }

            /// <summary>
            /// Build the message from the priority_result dictionary that we should send to the priority server
            /// </summary>
            /// <returns></returns>
            public static string Build_priority_message_to_send()
            {
                string ret_value = string.Empty;
                // Starts at Robot so the reply-only fields are never sent, and follows enum order
                // rather than the server's order: {ErrorNumber=0, Robot=R1, Model=3,
                // Spare4=RoboTools} gives "Robot=R1&Model=3&Spare4=RoboTools".
                for (int i = (int)PriorityResultIndexes.Robot; i < Enum.GetValues(typeof(PriorityResultIndexes)).Length; i++)
                {
                    PriorityResultIndexes key = (PriorityResultIndexes)i;
                    if (priority_result_dictionary.ContainsKey(key))
                        ret_value += key + "=" + priority_result_dictionary[key] + "&";
                }
                // Drops the final separator; an empty dictionary yields an empty string.
                if (ret_value.EndsWith("&")) ret_value = ret_value.Remove(ret_value.Length - 1);
                return ret_value;
            }

            /// <summary>
            /// Insert priority data to priority result  dictionary
            /// </summary>
            /// <param name="priority_result"></param>
            public static void Insert_priority_data_to_priority_result_dictionary(List<string> priority_result)
            {
                // create priority result dictionary 
                priority_result_dictionary = new Dictionary<PriorityResultIndexes, string>();
                // parse all result params that the server sent back, insert the value to priority dictionary
                foreach (string param in priority_result)
                {
                    // Only parameters whose text before '=' equals an enum name exactly, case
                    // included, are kept; unknown keys are ignored.
                    foreach (PriorityResultIndexes enumeration in Enum.GetValues(typeof(PriorityResultIndexes)))
                    {
                        if (param.Split('=')[0] == enumeration.ToString())
                        {
                            // The value is the text between the first and second '=', so anything
                            // after a second '=' is lost. A repeated key throws ArgumentException
                            // from Add, and a matching key with no '=' throws
                            // IndexOutOfRangeException.
                            priority_result_dictionary.Add(enumeration, param.Split('=')[1]);
                            break;
                        }
                    }
                }
            }

            #endregion //Proccesing sub functions

            #region Validation

            /// <summary>
            /// Check validation for GetRobotInfo - get the priority param data
            /// </summary>
            /// <param name="update_priority_result"></param>
            /// <param name="robot_serial_number"></param>
            /// <param name="robot_family_id"></param>
            public static bool Check_for_priority_get_all_data_validation(ref string update_priority_result, string robot_serial_number, int robot_family_id)
            {
                // The checks run in a fixed order and stop at the first failure, each adding its
                // message through Handle_mainboard_replacement_result; an empty dictionary means
                // no recognised key came back.
                if (priority_result_dictionary.Count == 0)
                {
                    Handle_mainboard_replacement_result(ref update_priority_result, UpdatePriorityParamState.server_connection_error, robot_family_id);
                    return false;
                }

                // check if the robot serial number was received
                string errorNumber;
                // A missing ErrorNumber counts the same as a nonzero one.
                if (!priority_result_dictionary.TryGetValue(PriorityResultIndexes.ErrorNumber, out errorNumber) || errorNumber != "0")
                {
                    Handle_mainboard_replacement_result(ref update_priority_result, UpdatePriorityParamState.serial_number_read_error, robot_family_id);
                    return false;
                }

                // check if the model was received
                string mainboard_version;
                // The Model value, held here under the name mainboard_version, must be present, an
                // integer, below Robot_models_table.Count and nonzero: with a table of 5 entries,
                // "3" passes, "5" is unrecognized and "0" is the zero case.
                if (!priority_result_dictionary.TryGetValue(PriorityResultIndexes.Model, out mainboard_version))
                {
                    Handle_mainboard_replacement_result(ref update_priority_result, UpdatePriorityParamState.parse_error, robot_family_id);
                    return false;
                }

                // check rf model validation
                int int_mainboard_version;
                if (!int.TryParse(mainboard_version, out int_mainboard_version))
                {
                    Handle_mainboard_replacement_result(ref update_priority_result, UpdatePriorityParamState.invalid_sw_model, robot_family_id);
                    return false;
                }
                // The count check runs before the zero check, and negative numbers pass both.
                if ((int_mainboard_version >= Robot_models_table.Count))
                {
                    Handle_mainboard_replacement_result(ref update_priority_result, UpdatePriorityParamState.unrecognized_sw_model, robot_family_id);
                    return false;
                }
                if (int_mainboard_version == 0)
                {
                    Handle_mainboard_replacement_result(ref update_priority_result, UpdatePriorityParamState.zero_sw_model, robot_family_id);
                    return false;
                }

                // everything is right
                return true;
            }


            /// <summary>
            /// Check validation for SetRobotInfo - set the priority param data
            /// </summary>
            /// <param name="update_priority_result"></param>
            public static bool Check_for_priority_set_data_validation(ref string update_priority_result)
            {
                // The reply is judged only by its first field, which must be exactly
                // "ErrorNumber=0".
                List<string> priority_result_list = update_priority_result.Split('&').ToList();
                if (priority_result_list.Count == 0 || priority_result_list[0] != "ErrorNumber=0")
                {
                    // On failure the ref string is replaced: "ErrorNumber=17&..." gives "Priority
                    // Server Error Number = 17". A first field with no '=' throws
                    // IndexOutOfRangeException, which Update_priority_parameters returns as its
                    // message.
                    update_priority_result = "Priority Server Error Number = " + priority_result_list[0].Split('=')[1];
                    return false;
                }
                return true;
            }
            #endregion //Validation

            #region Hanling mainboard replacement result

            /// <summary>
            /// Change params in priority result dictionary
            /// </summary>
            public static void Change_param_in_priority_result_dictionary(int mainboard_version = 0, string mainboard_serial_number = null, string procedure = null)
            {
                // they are always chnaged
                priority_result_dictionary[PriorityResultIndexes.TestDate] = DateTime.Now.ToString("ddMMyy");
                // Both fields use local time, e.g. 14:07 gives "1407". The indexer adds a field
                // when it is absent and overwrites it when present; priority_result_dictionary
                // must already exist.
                priority_result_dictionary[PriorityResultIndexes.TestTime] = DateTime.Now.ToString("HHmm");

                // check if they are exist (happens only in mainboard replacement procedure)
                if (mainboard_version != 0)
                    priority_result_dictionary[PriorityResultIndexes.MainboardVersion] = mainboard_version.ToString();
                // A mainboard version of 0, or a null serial or procedure, leaves the fetched
                // value untouched.
                if (!(mainboard_serial_number is null))
                    priority_result_dictionary[PriorityResultIndexes.MainboardSN] = mainboard_serial_number;
                if (!(procedure is null))
                    priority_result_dictionary[PriorityResultIndexes.Spare5] = procedure;

                // Spare4 always gets a fixed tag, overwriting whatever the server sent.
                priority_result_dictionary[PriorityResultIndexes.Spare4] = "RoboTools";
            }

            /// <summary>
            /// Handle the mainboard replacement result - error number
            /// </summary>
            /// <param name="error_number"></param>
            /// <returns></returns>
            private static void Handle_mainboard_replacement_result(ref string update_result, UpdatePriorityParamState state, int robot_family_id, int error_number = 0)
            {
                // The state's message is appended to whatever update_result already holds.
                switch (state)
                {
                    case UpdatePriorityParamState.server_connection_error:
                        update_result += "server connection problem - Check your Internet connection"; break;
                    case UpdatePriorityParamState.serial_number_read_error:
                        update_result += "error was received - Insert robot serial number again(case sensitive)"; break;
                    case UpdatePriorityParamState.set_eeprom_problem:
                        update_result += "eeprom set problem - Check communication with robot"; break;
                    case UpdatePriorityParamState.parse_error:
                        update_result += "parser error - Contact Synodor costumer service"; break;
                    case UpdatePriorityParamState.invalid_sw_model:
                        update_result += "invalid software model received - Contact Synodor costumer service"; break;
                    case UpdatePriorityParamState.get_eeprom_problem:
                        update_result += "eeprom get problem - Check communication with robot"; break;
                    case UpdatePriorityParamState.unrecognized_sw_model:
                        update_result += "unrecognized software model - Contact Synodor costumer service"; break;
                    case UpdatePriorityParamState.zero_sw_model:
                        update_result += "software model zero was received - Contact Synodor costumer service"; break;
                    case UpdatePriorityParamState.priority_server_error:
                        update_result += "Priority Server Error Number = " + error_number; break;
                    case UpdatePriorityParamState.done:
                        break;
                    // invlid_error has no case of its own and ends up here.
                    default:
                        update_result += "unrecognized error - Contact Synodor costumer services"; break;
                }

                // The whole text, earlier content included, is then wrapped. For zero_sw_model on
                // an empty string the result is "Replacement procedure was: Unsuccessful", a
                // newline, the message, a newline and "(error = 7)".
                update_result = "Replacement procedure was: Unsuccessful" + Environment.NewLine + update_result + Environment.NewLine;
                update_result += "(error = " + state.GetHashCode() + ")";
            }
            #endregion //Hanling mainboard replacement result

            #endregion //Update priority parameters
        }
    }
}
