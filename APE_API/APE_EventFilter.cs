using System;


/// <summary>
/// An empty FromDate and ToDate limit the filter to today. Lists are joined with '+', and Messages
/// and Entrances also accept ranges written with '-'.
/// </summary>
public class APE_EventFilter
{
    /// <summary>
    /// Person's last name. Multiple names can be defined with + mark, e.g. Mark+John+Skype. Filter
    /// accepts also wildcard, like J*n.
    /// </summary>
    public String LastName;

    /// <summary>
    /// Person's company. Multiple names can be defined with + mark, e.g. Alpha+Beta+Gamma. Filter
    /// accepts also wildcard, like F?nland
    /// </summary>
    public String Company;

    /// <summary>
    /// Messages as defined in visualizer / DDESK. Can be multiple with + mark e.g.1+2+3. Filter
    /// can include ranges, e.g. 1-3.
    /// </summary>
    public String Messages;

    /// <summary>
    /// Entrances as defined in visualizer / DDESK. Can be multiple with + mark e.g.1+2+3. Filter
    /// can include ranges, e.g. 1-3.
    /// </summary>
    public String Entrances;


    /// <summary>
    /// Card number from the cardereader read by the card reader. Multiple numbers can be defined with + mark e.g.1+14+13.
    /// </summary>
    public String CardNo;


    /// <summary>
    /// Begin date of the range in the format mm/dd/yyyy. Can be left empty to filter all events without
    /// date range (from today).
    /// </summary>
    public String FromDate;

    /// <summary>
    /// End date of the range in the format mm/dd/yyyy. Can be left empty to filter all events without
    /// date range (to today).
    /// </summary>
    public String ToDate;

}
