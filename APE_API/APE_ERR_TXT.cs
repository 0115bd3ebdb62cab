/*
 * Holds the message texts for the API's return codes. The array position equals the numeric
 * APE_API_CS_ReturnValue, so the text is found by casting the code to int and indexing.
 */
using System;

public class APE_ERR_TXT
{
    /// <summary>
    /// Entries 0 to 35 follow the enum values in order: index 0 is FAIL, index 1 is SUCCESS, and
    /// index 35 is LICENSE_DETAIL_ERROR. A value outside that range throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static String[] msg = {
"Operation failed.",
"Operation succeeded.",
"Cannot delete current user.",
"Not authorized",
"Reading configuration file failed.",
"Reading customdata file failed. Check user rights on server.",	/* READING_CUSTOMDATA_FAIL_CHECK_SERVER_USERRIGHTS */
"Database initialization failed.",	
"Database open failure.",
"Database table open failure",
"License was tampered.",
"Error getting user rights.",
"Error getting configuration data.",
"Error reading Areas.",
"Error reading all persons.",
"Error reading SYSNO table.",
"Maximum number of persons exceeded. Please contact your vendor.",
"Error getting new person id form database table SYSNO!", // ERROR__GET_PERSONID = 16,	
"Invalid customer code.",
"Invalid country code.",
"Invalid card code.",
"Invalid card version",
"Error : duplicate own card code.",
"Error : duplicate card code.(Other person with same card code)",
"Error : duplicate card number.(Other person with same card number)",
"Error : duplicate own card number.",
"Get new card number failed.",	/* GET_NEW_CARDNUMBER_FAILED = 25 */
"Invalid person group.",
"Log file read error.",
"API license not activated.",
"Cannot delete ADMIN user.",
"Demo license expired.",
"Codeno/Cardno combination error.",
"Login rejected : too many clients.",
"Login rejected : required version does not match to server.",
"License general error.",
"License details error.",
};
}
