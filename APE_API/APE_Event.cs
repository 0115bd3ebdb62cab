/*
 * Carries one event to RecieveEvent handlers through the evt field of APEEventArgs. It is a plain
 * holder of public fields with no logic.
 */
using System;

public class APE_Event
{
    public int LacNo;

    public int GID;

    public int DID;

    public int DoorNo;

    public int DestNo;

    /// <summary>
    /// Date and DateLAC are kept as text, and nothing here parses them.
    /// </summary>
    public String Date;

    public int MsgNo;

    public String CodeNo;

    public String ExtraData;

    public String Device;

    public String Reader;

    public String RCP;

    public int Cat;

    public String MessageText;

    public String PersonID;

    public String CardNo;

    public String PersonNo;

    public String LastName;

    public String FirstName;

    public String Company;

    public String MessageType;

    public String AdditionalInfo;

    public String DateLAC;
    
    public int AlarmCam;

    public int CamImage;
}
