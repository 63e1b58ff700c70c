/*
 * Lists, sizes, downloads, uploads and checks files on an FTP server through FtpWebRequest and
 * WebClient. Instance methods log in with the username and password given to the constructor,
 * while the two static methods use the class constants instead. Get_all_files walks folders
 * recursively through Exclude_all_files_from_folder, which fills the all_files field, and then
 * makes one timestamp request and one size request per collected file; Get_info_files does the
 * same for a single folder level. Most failures are reported through Manager.Catch_exception and
 * returned as an empty or partial list, zero or false rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Server.API;
using Server.Events;
using static Server.GlobalVariables;

namespace Server
{
    namespace API
    {
        /// <summary>
        /// Each instance holds one credential pair, and the recursive listing keeps its results in
        /// a field, so two concurrent Get_all_files calls on one instance would share and reset the
        /// same list.
        /// </summary>
        public class FtpAPI
        {
            #region Consts

            // credentials of the ftp upload account
            private const string FTP_ACCOUNT_USERNAME = "<ftp-username>";
            /// <summary>
            /// Used only by the static upload and existence methods, which ignore any instance's
            /// credentials.
            /// </summary>
            private const string FTP_ACCOUNT_PASSWORD = "<ftp-password>";

            #endregion //Consts

            #region Fields

            private string ftp_password;
            private string ftp_username;
            /// <summary>
            /// Scratch list of full file URIs filled by Exclude_all_files_from_folder;
            /// Get_all_files replaces it before each walk, so it only holds the latest call's
            /// results.
            /// </summary>
            private List<string> all_files;

            #endregion //Fields


            #region Ctor

            /// <summary>
            /// Ctor
            /// </summary>
            /// <param name="username"></param>
            /// <param name="password"></param>
            public FtpAPI(string username, string password)
            {
                // Stored as given; every request method builds a fresh NetworkCredential from
                // these two values.
                this.ftp_username = username;
                this.ftp_password = password;
            }
            #endregion //Ctor

            #region Get file list

            /// <summary>
            /// Get all files recursively in the required path
            /// </summary>
            /// <param name="path"></param>
            /// <returns></returns>
            public List<FtpFileInfoType> Get_all_files(string path)
            {
                // Stays empty, or only partly filled, when any request fails, because the catch
                // below swallows the exception without reporting it.
                List<FtpFileInfoType> ret_value = new List<FtpFileInfoType>();
                FtpWebRequest ftpRequest;
                Stream ftpStream = null;
                FileStream outputStream = null;
                FtpWebResponse response = null;
                StreamReader reader = null;

                try
                {
                    // Get the object used to communicate with the server.
                    ftpRequest = WebRequest.Create(new Uri(path)) as FtpWebRequest;
                    // This first listing response is only held so the finally block can close it;
                    // the recursive walk issues its own listing requests.
                    ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                    ftpRequest.UseBinary = true;
                    // The 3000 ms timeout applies only to this first request; the per-folder and
                    // per-file requests keep the default timeout.
                    ftpRequest.Timeout = 3000;
                    ftpRequest.Credentials = new NetworkCredential(this.ftp_username, this.ftp_password);
                    response = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpStream = response.GetResponseStream();
                    reader = new StreamReader(ftpStream);

                    // extract the all files in the directory include all the inner directories
                    this.all_files = new List<string>();
                    // Passing these locals shares nothing: the callee reassigns its own by-value
                    // parameter copies, so it opens and closes its own connections and fills
                    // this.all_files.
                    Exclude_all_files_from_folder(ftpRequest, response, ftpStream, reader, path);

                    // create file info list
                    foreach (var file in this.all_files)
                    {
                        // get the file modification date
                        ftpRequest = WebRequest.Create(new Uri(file)) as FtpWebRequest;
                        // Each collected file costs two round trips, this timestamp request and
                        // the size request below.
                        ftpRequest.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                        ftpRequest.UseBinary = true;
                        ftpRequest.Credentials = new NetworkCredential(this.ftp_username, this.ftp_password);
                        response = (FtpWebResponse)ftpRequest.GetResponse();
                        DateTime file_modification_time = new DateTime();
                        file_modification_time = response.LastModified;
                        response.Close();

                        // get the file size
                        ftpRequest = WebRequest.Create(new Uri(file)) as FtpWebRequest;
                        ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;
                        ftpRequest.UseBinary = true;
                        ftpRequest.Credentials = new NetworkCredential(this.ftp_username, this.ftp_password);
                        // The stored name is the last segment of the full URI and the size is the
                        // reply's ContentLength; a URI ending in /a/b.bin for a 2048-byte file
                        // gives ("b.bin", its timestamp, 2048).
                        response = (FtpWebResponse)ftpRequest.GetResponse();

                        // create FtpFileInfoType
                        FtpFileInfoType ftp_file = new FtpFileInfoType(Path.GetFileName(file), file_modification_time, response.ContentLength);

                        // load the FtpFileInfoType
                        ret_value.Add(ftp_file);
                    }

                }
                catch (Exception)
                {
                }
                finally
                {

                    // Each object is checked for null, so cleanup works whether the failure
                    // happened before or after it was created.
                    if (ftpStream != null) ftpStream.Close();
                    if (outputStream != null) outputStream.Close();
                    if (response != null) response.Close();
                    if (reader != null) reader.Close();
                    if (response != null) response.Close();
                }

                // return the value
                return ret_value;

            }

            /// <summary>
            /// Get info of the all files on the required path (no recoursive)
            /// </summary>
            /// <param name="path"></param>
            /// <returns></returns>
            public List<FtpFileInfoType> Get_info_files(string path)
            {
                List<FtpFileInfoType> ret_value = new List<FtpFileInfoType>();
                FtpWebRequest ftpRequest;
                Stream ftpStream = null;
                FileStream outputStream = null;
                FtpWebResponse response = null;
                StreamReader reader = null;

                try
                {
                    // Get the object used to communicate with the server.
                    ftpRequest = WebRequest.Create(new Uri(path)) as FtpWebRequest;
                    ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                    ftpRequest.UseBinary = true;
                    ftpRequest.Credentials = new NetworkCredential(this.ftp_username, this.ftp_password);
                    response = (FtpWebResponse)ftpRequest.GetResponse();
                    ftpStream = response.GetResponseStream();
                    reader = new StreamReader(ftpStream);
                    // Only one folder level is listed; the listing is split on CRLF and blank
                    // entries are dropped.
                    List<string> all_files = reader.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    foreach (var file in all_files)
                    {
                        // if it is not a directory
                        if (Path.GetExtension(file) != string.Empty)
                        {
                            // get the file modification date
                            ftpRequest = WebRequest.Create(new Uri(path + file)) as FtpWebRequest;
                            // The entry is appended to path with no separator, so path must end
                            // with '/'; entries without an extension, whether folders or
                            // extensionless files, were skipped by the check above.
                            ftpRequest.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                            ftpRequest.UseBinary = true;
                            ftpRequest.Credentials = new NetworkCredential(this.ftp_username, this.ftp_password);
                            response = (FtpWebResponse)ftpRequest.GetResponse();
                            DateTime file_modification_time = new DateTime();
                            file_modification_time = response.LastModified;
                            response.Close();

                            // get the file size
                            ftpRequest = WebRequest.Create(new Uri(path + file)) as FtpWebRequest;
                            ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;
                            ftpRequest.UseBinary = true;
                            ftpRequest.Credentials = new NetworkCredential(this.ftp_username, this.ftp_password);
                            // Unlike Get_all_files, the stored name is the listing entry exactly
                            // as the server returned it.
                            response = (FtpWebResponse)ftpRequest.GetResponse();

                            // create FtpFileInfoType
                            FtpFileInfoType ftp_file = new FtpFileInfoType(file, file_modification_time, response.ContentLength);

                            // load the FtpFileInfoType
                            ret_value.Add(ftp_file);
                        }
                    }
                }
                catch (Exception e)
                {
                    // The exception is reported, and the files gathered before the failure are
                    // still returned.
                    Manager.Catch_exception(e, "Get_info_files", 182, string.Empty);
                }
                finally
                {

                    if (ftpStream != null) ftpStream.Close();
                    if (outputStream != null) outputStream.Close();
                    if (response != null) response.Close();
                    if (reader != null) reader.Close();
                    if (response != null) response.Close();
                }

                // return the value
                return ret_value;

            }

            /// <summary>
            /// All the full paths of the files without dir
            /// </summary>
            /// <param name="ftp_request"></param>
            /// <param name="response"></param>
            /// <param name="ftp_stream"></param>
            /// <param name="reader"></param>
            /// <param name="path"></param>
            private void Exclude_all_files_from_folder(FtpWebRequest ftp_request, FtpWebResponse response, Stream ftp_stream, StreamReader reader, string path)
            {
                // if the path is not end with "/" - add the "/" to the path
                if (!path.EndsWith("/")) path += "/";

                // Get the object used to communicate with the server.
                ftp_request = WebRequest.Create(new Uri(path)) as FtpWebRequest;
                // The trailing slash forced above makes both this listing URI and the recursive
                // path + file resolve inside the current folder.
                ftp_request.Method = WebRequestMethods.Ftp.ListDirectory;
                ftp_request.UseBinary = true;
                ftp_request.Credentials = new NetworkCredential(this.ftp_username, this.ftp_password);
                response = (FtpWebResponse)ftp_request.GetResponse();
                ftp_stream = response.GetResponseStream();
                reader = new StreamReader(ftp_stream);
                // The whole listing is read and the connection closed before recursing, so only
                // one listing is open at a time even in deep trees.
                List<string> all_files = reader.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                reader.Close();
                response.Close();

                // exclude the files from the folder
                foreach (var file in all_files)
                {
                    // if it is directory - call the Exclude_all_files_from_folder method
                    if (Path.GetExtension(file) == string.Empty)
                    {
                        // Any entry without an extension is treated as a folder and listed; if
                        // that listing fails, the exception leaves the whole walk and
                        // Get_all_files returns an empty list.
                        Exclude_all_files_from_folder(ftp_request, response, ftp_stream, reader, path + file);
                    }
                    else
                    {
                        // Only the text after the last '/' of the entry is kept and appended to
                        // the current folder URI.
                        this.all_files.Add(path + "/" + file.Split('/').Last());
                    }
                }
            }

            #endregion //Get file list

            #region File get size

            /// <summary>
            /// Return the file size in Bytes.
            /// </summary>
            /// <param name="uri"></param>
            /// <returns></returns>
            public int File_size(string uri)
            {
                FtpWebRequest ftp_request;
                Stream ftp_stream = null;
                FileStream outputStream = null;
                FtpWebResponse ftp_response = null;

                try
                {
                    ftp_request = WebRequest.Create(new Uri(uri)) as FtpWebRequest;
                    // GetFileSize yields the size in the reply's ContentLength without
                    // transferring the file body.
                    ftp_request.Method = WebRequestMethods.Ftp.GetFileSize;
                    ftp_request.UseBinary = true;
                    ftp_request.Credentials = new NetworkCredential(ftp_username, ftp_password);
                    ftp_response = ftp_request.GetResponse() as FtpWebResponse;
                    ftp_stream = ftp_response.GetResponseStream();
                    long size = ftp_response.ContentLength;
                    // The long size is converted to int through a string, so a size above
                    // int.MaxValue throws OverflowException and ends in the catch, which returns
                    // 0.
                    return int.Parse(size.ToString());
                }
                catch (Exception e)
                {
                    Manager.Catch_exception(e, "File_size", 246, string.Empty);
                    // Any failure is reported and mapped to a size of 0.
                    return 0;
                }
                finally
                {
                    // close the streams
                    if (ftp_stream != null) ftp_stream.Close();
                    if (outputStream != null) outputStream.Close();
                    if (ftp_response != null) ftp_response.Close();
                }
            }
            #endregion //File get size

            #region File Download

            /// <summary>
            /// Downloads a file from the FTP uri and saves it into file_path in local machine, publishing the download progress.
            /// The existing local file is always replaced.
            /// </summary>
            /// <param name="uri"></param>
            /// <param name="file_path"></param>
            /// <param name="overwrite"></param>
            /// <param name="server_software_version_size"></param>
            public void File_download(string uri, string file_path, bool overwrite, int server_software_version_size)
            {
                //create a request and set defaults
                FtpWebRequest ftp_request;
                Stream ftp_stream = null;
                FileStream outputStream = null;
                FtpWebResponse ftp_response = null;

                overwrite = false;
                if (overwrite)
                {
                    if (File.Exists(file_path))
                    {
                        return;
                    }
                }
                try
                {
                    // set the ftp request directory
                    ftp_request = WebRequest.Create(new Uri(uri)) as FtpWebRequest;

                    // set to retreive the file
                    ftp_request.Method = WebRequestMethods.Ftp.DownloadFile;

                    // BinaryType - if you want to convert from one type to another
                    ftp_request.UseBinary = true;
                    ftp_request.Credentials = new NetworkCredential(ftp_username, ftp_password);

                    // create the FTP stream
                    ftp_response = ftp_request.GetResponse() as FtpWebResponse;
                    // Both this response and its stream must stay open for the copy loop below;
                    // the finally block closes them.
                    ftp_stream = ftp_response.GetResponseStream();

                    // download from the server and write it to the local computer
                    int bufferSize = 2048;
                    int readCount;
                    // The file is copied in 2048-byte chunks until Read returns 0, which marks the
                    // end of the FTP data stream.
                    byte[] buffer = new byte[bufferSize];

                    // create FileStream object to create the file in the local computer
                    outputStream = new FileStream(file_path, FileMode.Create);
                    // FileMode.Create above truncates any existing file at file_path before the
                    // first chunk is read.
                    readCount = ftp_stream.Read(buffer, 0, bufferSize);
                    while (readCount > 0)
                    {
                        // chacnge progress bar
                        FileInfo file_info = new FileInfo(file_path);
                        // Progress is the local file's length before this chunk is written, as a
                        // percentage of server_software_version_size: 4096 bytes of an expected
                        // 8192 gives 50. A size of 0 makes the double division give Infinity or
                        // NaN rather than throw.
                        Manager.Publish(new UpdateProgressBarEvent(ProcesState.file_download,
                            file_info.Length / (double)server_software_version_size * 100,
                            "Download Burning File"));

                        outputStream.Write(buffer, 0, readCount);
                        readCount = ftp_stream.Read(buffer, 0, bufferSize);
                    }
                }
                catch (Exception e)
                {
                    Manager.Catch_exception(e, "File_download", 316, string.Empty);
                }
                finally
                {
                    // close the streams
                    if (ftp_stream != null) ftp_stream.Close();
                    // Closing outputStream also flushes it, so after a failure the partly
                    // downloaded bytes stay on disk.
                    if (outputStream != null) outputStream.Close();
                    if (ftp_response != null) ftp_response.Close();
                }
            }
            #endregion //File Download

            #region File upload

            /// <summary>
            /// Upload the flie_path_to_upload to the required ftp_path on the ftp server
            /// </summary>
            /// <param name="ftp_path"></param>
            /// <param name="file_path_to_upload"></param>
            /// <param name="file_name"></param>
            /// <returns></returns>
            public static bool Upload_file_to_ftp_server(string ftp_path, string file_path_to_upload, string file_name)
            {
                try
                {
                    // The using block disposes the client even when UploadFile throws.
                    using (WebClient client = new WebClient())
                    {
                        client.Credentials = new NetworkCredential(FTP_ACCOUNT_USERNAME, FTP_ACCOUNT_PASSWORD);
                        // The target URI is ftp_path, a slash, then file_name, so a trailing slash
                        // on ftp_path yields a double slash in the URI.
                        client.UploadFile(ftp_path + "/" + file_name, WebRequestMethods.Ftp.UploadFile, file_path_to_upload);
                    }
                }
                catch (WebException webexc)
                {
                    // When the server sent a reply, its status text is passed along with the
                    // report.
                    string response = webexc.Response != null ? ((FtpWebResponse)webexc.Response).StatusDescription : string.Empty;
                    Manager.Catch_exception(webexc, "Upload_file_to_ftp_server", 346, response);
                    // Only WebException is caught here; any other exception type reaches the
                    // caller.
                    return false;
                }
                return true;
            }
            #endregion //File upload

            #region File exist

            /// <summary>
            /// checks if the required files were exist on the ftp path - if yes than return true
            /// </summary>
            /// <param name="file_name"></param>
            /// <param name="file_path"></param>
            /// <returns></returns>
            public static bool Check_if_file_exist(string file_name, string file_path)
            {
                try
                {
                    // file_path and file_name are joined with no separator, so file_path must end
                    // with '/'.
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(file_path + file_name);
                    request.Credentials = new NetworkCredential(FTP_ACCOUNT_USERNAME, FTP_ACCOUNT_PASSWORD);
                    request.Method = WebRequestMethods.Ftp.GetFileSize;
                    // A successful size reply counts as proof that the file exists; the reply
                    // itself is not read.
                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                }
                catch (WebException wex)
                {
                    FtpWebResponse response = (FtpWebResponse)wex.Response;
                    // A 550 reply (ActionNotTakenFileUnavailable) is the expected answer for a
                    // missing file and is not reported; other failures are reported, yet every
                    // WebException returns false.
                    if (response == null || response.StatusCode != FtpStatusCode.ActionNotTakenFileUnavailable)
                    {
                        Manager.Catch_exception(wex, "Check_if_file_exist", 401, string.Empty);
                    }
                    return false;
                }
                return true;
            }
            #endregion //File exist
        }
    }
}
