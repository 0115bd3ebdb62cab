using System;


/// <summary>
/// Class definition for an authorization group, for administration purposes.
/// </summary>
public class APE_AuthGroup
{
    /// <summary>
    /// Authorization group's number, as defined in the device.
    /// </summary>
    public int GroupNo;

    /// <summary>
    /// Authorization group's first valid date, in the format mm/dd/yyyy.
    /// </summary>
    public String ValidFrom;

    /// <summary>
    /// Authorization group's last valid date, in the format mm/dd/yyyy.
    /// </summary>
    public String ValidTo;

    /// <summary>
    /// Authorization group's name as it will be displayed in administration program.
    /// </summary>
    public String AuthName;

}
