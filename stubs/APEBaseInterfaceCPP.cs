// Stand-in, not the product: it takes the place of the native client interface that APE_API
// wraps, and of the access-control server and door reader behind it. The server's person table
// and version live here in memory, and CardRead plays a card read at a door.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Native form of an access event: the fields of APE_Event in the same order, strings as
/// zero-terminated ANSI buffers.
/// </summary>
public unsafe struct AC_Event
{
    public const int TextSize = 64;

    public int LacNo;

    public int GID;

    public int DID;

    public int DoorNo;

    public int DestNo;

    public fixed sbyte Date[TextSize];

    public int MsgNo;

    public fixed sbyte CodeNo[TextSize];

    public fixed sbyte ExtraData[TextSize];

    public fixed sbyte Device[TextSize];

    public fixed sbyte Reader[TextSize];

    public fixed sbyte RCP[TextSize];

    public int Cat;

    public fixed sbyte MessageText[TextSize];

    public fixed sbyte PersonID[TextSize];

    public fixed sbyte CardNo[TextSize];

    public fixed sbyte PersonNo[TextSize];

    public fixed sbyte LastName[TextSize];

    public fixed sbyte FirstName[TextSize];

    public fixed sbyte Company[TextSize];

    public fixed sbyte MessageType[TextSize];

    public fixed sbyte AdditionalInfo[TextSize];

    public fixed sbyte DateLAC[TextSize];

    public int AlarmCam;

    public int CamImage;
}

/// <summary>
/// The native client interface. It lives in unmanaged memory: the expected (client) version at
/// offset 0, the server version at offset 200, then the method name and message of the last
/// failed call and the event callback.
/// </summary>
public unsafe struct APEBaseInterfaceCPP
{
    private const int TextSize = 200;

    private const String ClientVersion = "2.0";

    public fixed sbyte ExpectedVersion[TextSize];

    public fixed sbyte ServerVersion[TextSize];

    public fixed sbyte Method[TextSize];

    public fixed sbyte Message[TextSize];

    public IntPtr EventCallback;

    /// <summary>
    /// The server's person table; the host fills it.
    /// </summary>
    public static List<APE_Person> Persons = new List<APE_Person>();

    /// <summary>
    /// The server's version, handed to each interface at Login.
    /// </summary>
    public static String Version = ClientVersion;

    private delegate void EventCallbackHandler(AC_Event arg);

    private static List<IntPtr> s_Connected = new List<IntPtr>();

    public static APEBaseInterfaceCPP* Create(IntPtr eventCallback)
    {
        APEBaseInterfaceCPP* pInterface = (APEBaseInterfaceCPP*)Marshal.AllocHGlobal(sizeof(APEBaseInterfaceCPP));
        *pInterface = new APEBaseInterfaceCPP();
        Copy(pInterface->ExpectedVersion, ClientVersion, TextSize);
        pInterface->EventCallback = eventCallback;
        return pInterface;
    }

    public int Login()
    {
        fixed (APEBaseInterfaceCPP* pInterface = &this)
        {
            Copy(pInterface->ServerVersion, Version, TextSize);
            if (!s_Connected.Contains((IntPtr)pInterface))
            {
                s_Connected.Add((IntPtr)pInterface);
            }
        }
        return (int)APE_API_CS_ReturnValue.SUCCESS;
    }

    public int DeletePerson(int personID)
    {
        if (Persons.RemoveAll(p => p.PersonID == personID) > 0)
        {
            return (int)APE_API_CS_ReturnValue.SUCCESS;
        }
        fixed (sbyte* pMethod = Method, pMessage = Message)
        {
            Copy(pMethod, "DeletePerson", TextSize);
            Copy(pMessage, "Person " + personID + " does not exist.", TextSize);
        }
        return (int)APE_API_CS_ReturnValue.FAIL;
    }

    /// <summary>
    /// The door reader reads a card: every connected interface gets one event for it.
    /// </summary>
    public static void CardRead(int cardNo, int doorNo)
    {
        APE_Person person = Persons.Find(p => p.CardNo1 == cardNo || p.CardNo2 == cardNo || p.CardNo3 == cardNo);

        AC_Event evt = new AC_Event();
        evt.DoorNo = doorNo;
        Copy(evt.Date, DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture), AC_Event.TextSize);
        Copy(evt.CardNo, cardNo.ToString(), AC_Event.TextSize);
        if (person != null)
        {
            evt.MsgNo = 1;
            Copy(evt.MessageText, "Card read", AC_Event.TextSize);
            Copy(evt.PersonID, person.PersonID.ToString(), AC_Event.TextSize);
            Copy(evt.PersonNo, person.PersNo.ToString(), AC_Event.TextSize);
            Copy(evt.LastName, person.LastName, AC_Event.TextSize);
            Copy(evt.FirstName, person.FirstName, AC_Event.TextSize);
            Copy(evt.Company, person.Company, AC_Event.TextSize);
        }
        else
        {
            evt.MsgNo = 2;
            Copy(evt.MessageText, "Unknown card", AC_Event.TextSize);
        }

        foreach (IntPtr pInterface in s_Connected)
        {
            // Called as native code would call the pointer; under Mono the delegate comes back
            // as the one it was made from, so it is invoked without a cast.
            Marshal.GetDelegateForFunctionPointer(((APEBaseInterfaceCPP*)pInterface)->EventCallback, typeof(EventCallbackHandler)).DynamicInvoke(evt);
        }
    }

    private static void Copy(sbyte* pBuffer, String text, int size)
    {
        byte[] bytes = Encoding.Default.GetBytes(text);
        int length = Math.Min(bytes.Length, size - 1);
        Marshal.Copy(bytes, 0, (IntPtr)pBuffer, length);
        pBuffer[length] = 0;
    }
}
