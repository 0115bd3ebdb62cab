using System;

/// <summary>
/// Event data passed to RecieveEvent handlers.
/// </summary>
public class APEEventArgs : EventArgs
{
    /// <summary>
    /// Filled in by the sender before the event is raised; handlers read the event from here.
    /// </summary>
    public APE_Event evt;
}
