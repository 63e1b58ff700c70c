/*
 * Keeps one process-wide Publisher, created lazily with double-checked locking. It forwards each
 * published event to the subscribers of Raise_custom_event, stamping Publish_time with local time
 * just before the handlers run; nothing is stamped when there are no subscribers.
 */
using Server.Events;
using System;

namespace Server
{
    public class Publisher
    {
        private static readonly object lockObj = new object();
        private static volatile Publisher instance = null;

        public static Publisher Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new Publisher();
                        }
                    }
                }

                return instance;
            }
        }

        public event EventHandler<BaseEventArgs> Raise_custom_event;

        public void Publish(BaseEventArgs e)
        {
            On_raise_custom_event(e);
        }

        protected virtual void On_raise_custom_event(BaseEventArgs e)
        {
            // Copying the delegate to a local means an unsubscribe on another thread between the
            // null check and the call cannot leave it null.
            EventHandler<BaseEventArgs> raise_event = this.Raise_custom_event;

            if (raise_event != null)
            {
                e.Publish_time = DateTime.Now;
                raise_event(this, e);
            }
        }
    }
}
