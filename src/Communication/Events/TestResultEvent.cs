/*
 * Event arguments for a test step that prompts the user, carrying the test, a message, an optional
 * image path and the labels for the two dialog buttons.
 */
namespace Server.Events
{
    /// <summary>
    /// Class for storing the data of the "TestsResults" event.
    /// </summary>
    public class TestResultEvent : BaseEventArgs
    {
        public string User_message;
        public string Image_path;
        public GlobalVariables.DialogsUserButton Ok_button_text;
        public GlobalVariables.DialogsUserButton Cancel_button_text;
        public GlobalVariables.TestType Test;
        /// <summary>
        /// The buttons default to Ok and Cancel and the image path to null, so a plain prompt needs
        /// only the test and its text.
        /// </summary>
        public TestResultEvent(GlobalVariables.TestType test, string user_message, string image_path = null, GlobalVariables.DialogsUserButton ok_button_text = GlobalVariables.DialogsUserButton.Ok,
                GlobalVariables.DialogsUserButton cancel_button_text = GlobalVariables.DialogsUserButton.Cancel, bool is_diagnostic_test = false, bool is_diagnostic_calibration = false)
        {
            Test = test;
            User_message = user_message;
            Image_path = image_path;
            Ok_button_text = ok_button_text;
            Cancel_button_text = cancel_button_text;
        }
    }
}
