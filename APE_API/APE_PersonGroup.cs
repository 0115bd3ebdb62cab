using System;


/// <summary>
/// Class definition for a person group.
/// </summary>
public class APE_PersonGroup
{
    /// <summary>
    /// Person group's unique identification number; set by system when creating a new person group.
    /// </summary>
    public int PersonGroupID;
    
    /// <summary>
    /// 0: Person group not used; 1: Person group used.
    /// </summary>
    public int Active;

    /// <summary>
    /// Name of the person group in the database.
    /// </summary>
    public String PersonGroupName;

    /// <summary>
    /// Description of the person group in the database.
    /// </summary>
    public String PersonGroupDescription;

}
