/*
 * Wraps the native client interface for managed callers. Login creates the interface once, giving
 * it a function pointer to OnEvent, then logs it in; DeletePerson forwards to it and, on failure,
 * passes the interface's Method and Message buffers to RegisterEvent. When the native side calls
 * back with an AC_Event, OnEvent copies it into an APE_Event and raises RecieveEvent. DeletePerson
 * dereferences m_pAPEBaseInterface, so Login must come first.
 */
using System;
using System.Runtime.InteropServices;

public partial class APE_API
{
    public unsafe int Login()
    {
        // m_Event keeps the delegate alive while the native interface holds its pointer; a second
        // Login logs the same interface in again.
        if (m_pAPEBaseInterface == null)
        {
            m_Event = new EventHandler(OnEvent);
            m_pAPEBaseInterface = APEBaseInterfaceCPP.Create(Marshal.GetFunctionPointerForDelegate(m_Event));
        }
        return m_pAPEBaseInterface->Login();
    }

    public unsafe int DeletePerson(int PersonID)
    {
        int result = m_pAPEBaseInterface->DeletePerson(PersonID);
        // A failed call leaves its method name and message in the interface's buffers, which are
        // read here right after that call.
        if (result != (int)APE_API_CS_ReturnValue.SUCCESS)
        {
            RegisterEvent(m_pAPEBaseInterface->Method, m_pAPEBaseInterface->Message);
        }
        return result;
    }

    /// <summary>
    /// Called by the native interface for each access event; hands it on to RecieveEvent.
    /// </summary>
    private unsafe void OnEvent(AC_Event arg)
    {
        APE_Event evt = new APE_Event();
        evt.LacNo = arg.LacNo;
        evt.GID = arg.GID;
        evt.DID = arg.DID;
        evt.DoorNo = arg.DoorNo;
        evt.DestNo = arg.DestNo;
        // Reads up to the first zero byte in the default ANSI code page; a buffer the native side
        // left unwritten gives an empty string.
        evt.Date = new String(arg.Date);
        evt.MsgNo = arg.MsgNo;
        evt.CodeNo = new String(arg.CodeNo);
        evt.ExtraData = new String(arg.ExtraData);
        evt.Device = new String(arg.Device);
        evt.Reader = new String(arg.Reader);
        evt.RCP = new String(arg.RCP);
        evt.Cat = arg.Cat;
        evt.MessageText = new String(arg.MessageText);
        evt.PersonID = new String(arg.PersonID);
        evt.CardNo = new String(arg.CardNo);
        evt.PersonNo = new String(arg.PersonNo);
        evt.LastName = new String(arg.LastName);
        evt.FirstName = new String(arg.FirstName);
        evt.Company = new String(arg.Company);
        evt.MessageType = new String(arg.MessageType);
        evt.AdditionalInfo = new String(arg.AdditionalInfo);
        evt.DateLAC = new String(arg.DateLAC);
        evt.AlarmCam = arg.AlarmCam;
        evt.CamImage = arg.CamImage;

        if (RecieveEvent != null)
        {
            APEEventArgs e = new APEEventArgs();
            e.evt = evt;
            RecieveEvent(this, e);
        }
    }
}
