using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Web;

namespace ContextFlow
{
    partial class ContextSnapshot
    {
        static readonly MethodInfo getCallContextMethod;
        static readonly MethodInfo setCallContextMethod;
        static object webRuntimeText;
        object httpContext;
        object callContext;

        static string ReadWebRuntimeText()
        {
            FieldInfo field = typeof(HttpContext).GetField(StringTable.Lookup.AIGTLqQQ2I(1370), BindingFlags.Static | BindingFlags.NonPublic);
            // If the field is not found, a fixed table entry is returned instead.
            if (field != null)
            {
                return (string)field.GetValue(null);
            }
            return StringTable.Lookup.AIGTLqQQ2I(1412);
        }

        private ContextSnapshot()
        {
            RuntimeBootstrap.Bootstrapper.VDQceLUzU6xRp();
            VdjuB533CC9CbjbllQE(this);
        }

        public bool HasCallContext
        {
            get { return callContext != null; }
        }

        public bool HasHttpContext
        {
            get { return httpContext != null; }
        }

        public static ContextSnapshot Capture(bool captureCallContext, bool captureHttpContext)
        {
            ContextSnapshot snapshot = new ContextSnapshot();
            // A null reflected getter means the call context is never captured, and HasCallContext
            // stays false.
            if (captureCallContext && getCallContextMethod != null)
            {
                snapshot.callContext = (LogicalCallContext)getCallContextMethod.Invoke(Thread.CurrentThread, null);
                if (snapshot.callContext != null)
                {
                    // Clone so that later changes to the calling thread's call context do not
                    // reach the snapshot.
                    snapshot.callContext = (LogicalCallContext)((LogicalCallContext)snapshot.callContext).Clone();
                }
            }
            if (captureHttpContext && HttpContext.Current != null)
            {
                // Stored by reference, so Restore sets this same instance on the target thread.
                snapshot.httpContext = HttpContext.Current;
            }
            return snapshot;
        }

        public static void Restore(object snapshot)
        {
            if (snapshot == null)
            {
                throw new ArgumentNullException(StringTable.Lookup.AIGTLqQQ2I(1438));
            }
            // A non-null argument that is not a ContextSnapshot throws InvalidCastException.
            ContextSnapshot context = (ContextSnapshot)snapshot;
            // Only captured parts are applied; anything missing leaves the current thread's value
            // unchanged.
            if (context.callContext != null && setCallContextMethod != null)
            {
                setCallContextMethod.Invoke(Thread.CurrentThread, new object[1] { context.callContext });
            }
            if (context.httpContext != null)
            {
                HttpContext.Current = (HttpContext)context.httpContext;
            }
        }

        static ContextSnapshot()
        {
            DiagnosticsHost.Tracing.kLjw4iIsCLsZtxc4lksN0j();
            RuntimeBootstrap.Bootstrapper.VDQceLUzU6xRp();
            // Looked up once per type; a member not found stays null, which Capture and Restore
            // check.
            getCallContextMethod = typeof(Thread).GetMethod(StringTable.Lookup.AIGTLqQQ2I(1480), BindingFlags.Instance | BindingFlags.NonPublic);
            setCallContextMethod = typeof(Thread).GetMethod(StringTable.Lookup.AIGTLqQQ2I(1526), BindingFlags.Instance | BindingFlags.NonPublic);
            webRuntimeText = ReadWebRuntimeText();
        }
    }
}
