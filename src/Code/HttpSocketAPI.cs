using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;


namespace Server
{
    /// <summary>
    /// XML parser to describe a remote toolkit object 
    /// </summary>
    public class RemoteClient
    {
        /// <summary>
        /// XmlSerializer maps these public fields to elements of the server reply by name, so
        /// renaming one changes which element it reads.
        /// </summary>
        public int status;
        public string script = "";
        public int id = 0;
        public string message = "";
        public string error_message = "";

        public RemoteClient()
        { 
        }

        /// <summary>
        /// When accepting a connection the source opens the server (open_robot_session)
        /// creats a session_id. We parse the xml response and create an object
        /// </summary>
        /// <param name="xml_text">XML response</param>
        public void Client_data_load(string xml_text)
        {
            // Fields are copied only when parsing succeeds. On an empty or malformed reply the
            // previous status, id and message stay, so a reused object can report an older status.
            RemoteClient remote_client = new RemoteClient();
            remote_client = XmlControl.Xml_read_text(remote_client, xml_text) as RemoteClient;

            if (remote_client != null)
            {
                status = remote_client.status;
                id = remote_client.id;
                message = remote_client.message;
                error_message = remote_client.error_message;
            }
        }


    }
    /// <summary>
    /// XML functionality
    /// </summary>
    public static class XmlControl
    {
        public static void Xml_write(Object obj, string xml_file_location, bool overwrite = true)
        {
            bool is_succeed = false;
            int nretry = 0;

            // Retries up to 100 times with no delay, then rethrows the last exception.
            while (!is_succeed && nretry < 100)
            {
                try
                {
                    if (File.Exists(xml_file_location) & overwrite)
                    {
                        File.Delete(xml_file_location);
                    }

                    StreamWriter xml_file = new StreamWriter(xml_file_location);
                    XmlSerializer ser = new XmlSerializer(obj.GetType());

                    ser.Serialize(xml_file, obj);
                    xml_file.Close();
                    is_succeed = true;
                }
                catch (Exception)
                {
                    nretry++;
                    if (nretry >= 100)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Load an XMl object from a text store in a memory
        /// </summary>
        /// <param name="obj">XML object</param>
        /// <param name="text">XML saved in a memory</param>
        /// <returns></returns>
        public static object Xml_read_text(object obj, string text)
        {
            object res = null;
            byte[] byteArray = new UTF8Encoding().GetBytes(text);
            MemoryStream stream = new MemoryStream(byteArray);
            StreamReader xml_file = new StreamReader(stream);
            
            // Empty text returns null without attempting to deserialize. Malformed XML also
            // returns null, because the exception is swallowed.
            if (!xml_file.EndOfStream)
            {
                try
                {
                    XmlSerializer ser = new XmlSerializer(obj.GetType());
                    res = ser.Deserialize(xml_file);
                }
                catch (Exception)
                {
                }
            }
            xml_file.Close();
            

            return res;
        }
    }
}
