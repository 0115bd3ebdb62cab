using System;


/// <summary>
/// Class definition for an entrance, as it is defined in DDESK or visualizer.
/// </summary>
public class APE_Entrance
{
    /// <summary>
    /// Entrance number which is its unique identifier, as defined in DDESK or visualizer.
    /// </summary>
    public int No;

    /// <summary>
    /// Entrance name.
    /// </summary>
    public String Name;

}
