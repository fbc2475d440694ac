using System;

namespace PM3
{
    public class SynchronizationContext
    {
        public delegate void SendOrPostCallback(object state);
        private static System.Windows.Forms.Control contextControl;
        private static SynchronizationContext context;
        public SynchronizationContext()
        {
            
        }

        public static SynchronizationContext Current
        {
            get
            {
                // The first read creates the shared static control, so Post and Send on every instance
                // target the control made by that read, on the thread that made it.
                if (contextControl == null)
                {
                    context = new SynchronizationContext();
                    contextControl = new System.Windows.Forms.Control();
                    // Reading Handle creates the window now, which BeginInvoke and Invoke need before
                    // they can marshal calls.
                    IntPtr h = contextControl.Handle;
                }
                return (contextControl == null) ? (null) : (context);
            }
        }
        public void Post(SynchronizationContext.SendOrPostCallback d, object state)
        {
            // Post queues the callback and returns; Send blocks until the callback has run on the
            // control's thread.
            if (contextControl != null)
                contextControl.BeginInvoke((Delegate)d,new object[]{state});
        }

        public void Send(SynchronizationContext.SendOrPostCallback d, object state)
        {
            if (contextControl != null)
                contextControl.Invoke((Delegate)d, new object[] { state });
        }
    }
}
