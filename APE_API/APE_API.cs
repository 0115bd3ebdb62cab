using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

public partial class APE_API
{
    public delegate void GetEventHandler(object sender, APEEventArgs e);
    /// <summary>
    /// Handlers are invoked with an APEEventArgs whose evt holds the received event.
    /// </summary>
    public event GetEventHandler RecieveEvent;

    public unsafe APE_API()
    {
        m_pAPEBaseInterface = null;
    }

    public int DeletePerson(APE_Person APEPerson)
    {
        return DeletePerson(APEPerson.PersonID);
    }

    public unsafe String GetExpectedVersion()
    {
        // The expected version is read as an ANSI string from the start of the native interface
        // object. If m_pAPEBaseInterface is still null, as set in the constructor, this returns
        // null.
        return Marshal.PtrToStringAnsi((IntPtr)m_pAPEBaseInterface);
    }

    public unsafe String GetServerVersion()
    {
        // The server version is read as an ANSI string that starts 200 bytes into the same native
        // object. Before Login there is no such object, and this returns null.
        if (m_pAPEBaseInterface == null) return null;
        return Marshal.PtrToStringAnsi((IntPtr)m_pAPEBaseInterface + 200);
    }

    private unsafe void RegisterEvent(sbyte* pMethod, sbyte* pMessage)
    {
        String message = Marshal.PtrToStringAnsi((IntPtr)pMessage);
        String method = Marshal.PtrToStringAnsi((IntPtr)pMethod);

        String logName = "SollaRio";

        // Creating an event source needs administrator rights, and a newly created source may not
        // be usable at once by the same process.
        if (!EventLog.SourceExists(method))
        {
            EventLog.CreateEventSource(method, logName);
        }
        // The method name is used as the event source, so each distinct method gets its own source
        // under the "SollaRio" log. Every entry is written as a Warning with event ID 100.
        EventLog.WriteEntry(method, message, EventLogEntryType.Warning, 100);

    }

    private delegate void EventHandler(AC_Event arg);

    private unsafe APEBaseInterfaceCPP* m_pAPEBaseInterface;
    private EventHandler m_Event;
}
