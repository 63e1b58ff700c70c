// Stand-in for the STM_Software_Programmer tool, which flashes an RX robot's STM32 mainboard
// and is not served. It flashes nothing: it reads the image file that it is given (args[1])
// and sets m_result from it, failing when the file can't be read.
using System.IO;

namespace STM_Software_Programmer
{
    public class FormMain
    {
        private string[] args;

        /// <summary>0 idle, 2 done, 3 failed</summary>
        public int m_result;

        public FormMain(string[] args)
        {
            this.args = args;
        }

        public void Start(bool AutoRun, string[] args)
        {
            this.args = args;
        }

        public void Software_version_program_start()
        {
            string path = args != null && args.Length > 1 ? args[1] : null;
            m_result = path != null && File.Exists(path) && new FileInfo(path).Length > 0 ? 2 : 3;
        }
    }
}
