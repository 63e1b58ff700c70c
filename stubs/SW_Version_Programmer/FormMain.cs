// Stand-in for the SW_Version_Programmer tool, which flashes a robot's mainboard over its COM port
// and is not served. It flashes nothing: it reads the image file that it is given (args[1]),
// counts its pages and reports them, and fails when the file can't be read.
using System.IO;

namespace SW_Version_Programmer
{
    public class FormMain
    {
        private const int PAGE_SIZE = 256;

        private readonly string[] args;
        private uint received_pages;
        private uint total_pages;

        /// <summary>0 idle, 1 programming, 2 done, 3 failed</summary>
        public int m_result;

        public string user_info_str = "";

        /// <summary>args: verify, image path, com port, auto run, port type, baud rate, memory size, mode</summary>
        public FormMain(string[] args)
        {
            this.args = args;
        }

        public void Start_programming()
        {
            m_result = 1;
            string path = args != null && args.Length > 1 ? args[1] : null;
            if (path == null || !File.Exists(path))
            {
                user_info_str = "File not found: " + path;
                m_result = 3;
                return;
            }
            long length = new FileInfo(path).Length;
            total_pages = (uint)((length + PAGE_SIZE - 1) / PAGE_SIZE);
            received_pages = total_pages;
            m_result = 2;
        }

        public uint Get_received_pages_number()
        {
            return received_pages;
        }

        public uint Get_total_pages_number()
        {
            return total_pages;
        }
    }
}
