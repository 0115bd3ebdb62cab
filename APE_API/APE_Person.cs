/*
 * Holds one person record: names, contact and card-validity text, three card slots, and the
 * numbers of directly assigned authorizations and authorization groups. APE_API.DeletePerson reads
 * only PersonID from it.
 */
using System;
using System.Collections.Generic;

public class APE_Person
{
    /// <summary>
    /// DeletePerson(APE_Person) passes only this value on. A new object leaves it at 0.
    /// </summary>
    public int PersonID;

    public int PersNo;

    public int Status;

    public int PersonalGroup;

    public string LastName;

    public string FirstName;

    public string Title;

    public string DisplayName;

    public string Name;

    public string Company;

    public string HandyNo;

    public int AreaId;

    public string DateOfBirth;

    public string Pin;

    public string CardValidFrom;

    public string CardValidUntil;
    
    public string TextComing;

    public string TextLeaving;

    public string PictureFullFileName;

    public string PictureFileName;

    public string Remarks;

    public string Memo;

    /// <summary>
    /// The three card slots run in parallel. Fields with the same suffix, from CardNo to
    /// CodeNoVersion, describe one card.
    /// </summary>
    public int CardNo1;

    public int CardNo2;

    public int CardNo3;

    public string CodeNo1;

    public string CodeNo2;

    public string CodeNo3;

    public int CardVersion1;

    public int CardVersion2;

    public int CardVersion3;

    public int CustomerCode1;

    public int CustomerCode2;

    public int CustomerCode3;

    public int CountryCode1;

    public int CountryCode2;

    public int CountryCode3;

    public int CodeNoVersion1;

    public int CodeNoVersion2;

    public int CodeNoVersion3;   

    /// <summary>
    /// Get or Set list of directly assigned authorizations. Authorization number
    /// as in device.
    /// </summary>
    public List<int> AssignedAuthorizationList;

    /// <summary>
    /// Get or Set list of directly assigned authorization groups. Authorization
    /// group number as in device.
    /// </summary>
    public List<int> AssignedAuthGroupList;

    /// <summary>
    /// The listed strings start empty instead of null. DisplayName, Name, PictureFullFileName,
    /// Remarks and Memo stay null, and both lists start empty so they can be filled at once.
    /// </summary>
    public APE_Person()
    {
        Title = String.Empty;
        LastName = String.Empty;
        FirstName = String.Empty;
        Company = String.Empty;
        DateOfBirth = String.Empty;
        HandyNo = String.Empty;
        PictureFileName = String.Empty;
        Pin = String.Empty;
        TextComing = String.Empty;
        TextLeaving = String.Empty;
        Status = 0;
        CardValidFrom = String.Empty;
        CardValidUntil = String.Empty;
        CodeNo1 = String.Empty;
        CodeNo2 = String.Empty;
        CodeNo3 = String.Empty;

        AssignedAuthorizationList = new List<int>();
        AssignedAuthGroupList = new List<int>();
    }

}
