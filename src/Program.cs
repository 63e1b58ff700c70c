using System;
using System.Threading;
using Newtonsoft.Json;

namespace Server
{
    /// <summary>
    /// Console start of the server: prints every published event as one line (its type and its public fields as JSON),
    /// brings the client up as Robotools and runs until standard input closes or the application is closed.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            JsonSerializerSettings json_settings = new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
            Publisher.Instance.Raise_custom_event += (sender, e) =>
            {
                string fields;
                try { fields = JsonConvert.SerializeObject(e, json_settings); }
                catch (Exception ex) { fields = "{\"Error\":" + JsonConvert.ToString(ex.Message) + "}"; }
                Console.WriteLine(e.GetType().Name + " " + fields);
            };

            Manager.Client_up(GlobalVariables.ProjectType.Robotools, "Robotools", typeof(Program).Assembly.GetName().Version.ToString());

            new Thread(() =>
            {
                while (Console.ReadLine() != null) { }
                Manager.Close_app_auto_reset_event.Set();
            }) { IsBackground = true, Name = "Console input thread" }.Start();

            Manager.Close_app_auto_reset_event.WaitOne();
        }
    }
}
