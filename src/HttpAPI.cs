/*
 * Issues HTTP requests: a plain GET that returns the body as text, a GET whose query string
 * carries an MD5 code, a HEAD request for a file's length, a credentialed listing fetch and a file
 * download. Get_command_ross joins the referer and data into a URL. It passes the URL by ref to
 * CRC_calculation, which appends "&Code=" and the hex digest, and then sends it through
 * Get_command. File_download blocks its calling thread while polling for the WebClient's
 * completion result.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;

namespace Server
{
    public static class HttpAPI
    {
        private const string CRC_AGREED_KEY = "CRC_KEY_PLACEHOLDER";

        /// <summary>
        /// The timeout is in milliseconds. Any failure while getting the response, including a
        /// timeout or an HTTP error status, returns the exception's message in place of the body.
        /// </summary>
        public static string Get_command(string request_uri_string, int? timeout = null)
        {
            WebRequest request = WebRequest.Create(request_uri_string);
            request.Method = "GET";
            if(timeout != null)
                request.Timeout = timeout.Value;
            StreamReader reader;

            try
            {
                WebResponse response = request.GetResponse();
                reader = new StreamReader(response.GetResponseStream());
            }catch(Exception ex)
            {
                return ex.Message;
            }

            using (reader)
                return reader.ReadToEnd().ToString();
        }

        public static string Get_command_ross(string get_referer, string get_data, int? timeout = null)
        {
            string request_uri_string = get_referer + "?" + get_data;
            CRC_calculation(ref request_uri_string, CRC_AGREED_KEY);

            return Get_command(request_uri_string, timeout);
        }

        /// <summary>
        /// Hashes the ASCII bytes of the string followed by the key, then appends "&amp;Code=" and
        /// 32 lowercase hex digits. The key itself is not appended to the string.
        /// </summary>
        public static void CRC_calculation(ref string str, string crc_code = "CRC_KEY_PLACEHOLDER")
        {
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            byte[] hashedBytes = Encoding.ASCII.GetBytes(str + crc_code);
            string crcString = "&Code=";
            hashedBytes = md5Hasher.ComputeHash(hashedBytes);

            foreach (byte b in hashedBytes)
            {
                crcString += b.ToString("x2");
            }
            str = str + crcString;
        }

        public static Dictionary<string, DateTime> Get_all_files(string url, string user_name, string pass)
        {
            Dictionary<string, DateTime> dict = new Dictionary<string, DateTime>();

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Credentials = new NetworkCredential(user_name, pass);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string files_list = reader.ReadToEnd();
                    
                    // Regex is case-sensitive by default, so only uppercase "<A HREF=" anchors
                    // match, and the greedy .* runs to the last "</A>" on the same line.
                    Regex reg = new Regex("<A HREF=\"(?<name>.*)</A>");
                    MatchCollection matches = reg.Matches(files_list);
                    if (matches.Count > 0)
                    {
                        foreach (Match match in matches)
                        {
                            if (match.Success)
                            {
                                string file_info = match.Groups[0].ToString();
                                string[] html_info = file_info.Split('"');
                            }
                        }
                    }
                }
            }

            return dict;
        }

        /// <summary>
        /// Sends a HEAD request and returns ContentLength cast to int. The length is -1 when the
        /// server sends no length header, and any exception returns 0.
        /// </summary>
        public static async Task<int> File_size(string uri)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
                             req.Credentials = new NetworkCredential("USERNAME_PLACEHOLDER", "PASSWORD_PLACEHOLDER");

                req.Method = "HEAD";

                long len;
                using (System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse())
                {
                    len = resp.ContentLength;
                }
                
                return (int)len;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Starts the download, then sleeps 10 ms between checks until DownloadFileCompleted has
        /// stored its event args. Volatile.Write and Volatile.Read make that store visible to the
        /// polling thread. The error or cancellation held in those args is not examined, so the
        /// method returns the same way whatever the outcome.
        /// </summary>
        public static async Task File_download(string uri, string local_path, string user_name, string password)
        {
            AsyncCompletedEventArgs result = null;
            System.Net.WebClient webClient = new System.Net.WebClient();

                webClient.Credentials = new NetworkCredential(user_name, password);
            webClient.DownloadFileCompleted += (s, e) => Volatile.Write(ref result, e);
            webClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(ProgressChanged);
            webClient.DownloadFileAsync(new Uri(uri), local_path);

            while (Volatile.Read(ref result) == null)
            {
                Thread.Sleep(10);
            }
        }

        private static void ProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
        }


    }
}
