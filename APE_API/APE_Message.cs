using System;


/// <summary>
/// Class definition for a message as defined in DDESK or visualizer.
/// </summary>
public class APE_Message
{
    /// <summary>
    /// Message number which is its unique identifier, as defined in DDESK or visualizer.
    /// </summary>
    public int No;

    /// <summary>
    /// Message name.
    /// </summary>
    public String Name;

}
