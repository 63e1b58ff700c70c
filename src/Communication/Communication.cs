/*
 * Holds one lazily created, process-wide Communication object; the Instance getter checks twice
 * around a lock so concurrent first calls create it once.
 */
namespace Server
{
    public class Communication
    {
        private static readonly object lockObj = new object();

        /// <summary>
        /// Volatile, so a thread reading outside the lock sees a fully constructed instance.
        /// </summary>
        private static volatile Communication instance;
        public static Communication Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if(instance == null)
                        {
                            instance = new Communication();
                        }
                    }
                }
                return instance;
            }
        }

        public Communication()
        {

        }
    }
}
