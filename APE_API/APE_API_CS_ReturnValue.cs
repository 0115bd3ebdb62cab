/// <summary>
/// Return value ranges from 0 to 35.
/// </summary>
public enum APE_API_CS_ReturnValue
{
	LOGIN_REJECTED_VERSION             = 33,   /* Client version doesn't match to server version */
	LOGIN_REJECTED_TOO_MANY_CLIENTS    = 32,   /* Client login rejected, too many clients. */
	CODENO_CARDNO_ERROR                = 31,   /* Code and Card No missmatch */
	DEMO_LICENSE_EXPIRED               = 30,   /* Demo license expired. Contact your reseller. */
	CANNOT_DELETE_ADMIN_USER           = 29,   /* Logged in user tried to delete ADMIN user. ADMIN cannot be deleted */
	API_LICENSE_NOT_ACTIVATED          = 28,   /* API license is not activated. Contact your reseller */
	LOG_FILE_READ_ERROR                = 27,
	INVALID_PERSONGROUP                = 26,	/* Invalid person group. Check PersonID. Deleted or does not exists */
	GET_NEW_CARDNUMBER_FAILED          = 25,	/* Get new card number failed. Check that APEManager.ini exists in ProgramData\Ixdalin\APE folder and check DDESK Options-\Acccess control API-settings */
	DUPLICATE_CARDNUMBER_OWN           = 24,	/* You are trying to duplicate existing own card number */
	DUPLICATE_CARDNUMBER_OTHER_PERSON  = 23,	/* You are trying to duplicate existing card number of other person */
	DUPLICATE_CARDCODE_OTHER_PERSON    = 22,	/* You are trying to duplicate existing card code of other person */
	DUPLICATE_CARDCODE_OWN             = 21,	/* You are trying to duplicate existing own card code */
	INVALID_CARDVERSION                = 20,	/* Invalid card version. Most probably you have used more than one card on this person or duplicate cardno/codeno values. Check that versions are not same wit each other. */
	INVALID_CARDCODE                   = 19,	/* Invalid Card Code. Check Customer Code-field */
	INVALID_COUNTRYCODE                = 18,	/* Invalid Country Code. Check Country Code-field */
	INVALID_CUSTOMERCODE               = 17,	/* Invalid Customer Code. Check Customer Code-field */
	ERROR__GET_PERSONID                = 16,	/* Error getting new person id from database table SYSNO! Contact reseller */
	MAX_PERSONS_COUNT_EXCEEDED         = 15,	/* Maximum number of persons exceeded. Please contact your reseller */
	ERROR_SYSTEMNUMBER_TABLE           = 14,	/* Error reading database table SYSNO */
	ERROR_READ_ALL_PERSONS             = 13,	/* Error reading all persons */
	ERROR_READ_AREAS                   = 12,	/* Error reading Areas */
	ERROR_GET_CONFIGURATIONDATA        = 11,	/* Error getting configuration data */
	ERROR_GET_PERSONS_USERRIGHTS       = 10,	/* Error getting user rights */
	LICENSE_TAMPERED                   = 9,	/* License was tampered!*/
	OPENING_TABLE_FAIL                 = 8,	/* Table open failure */
	OPENING_DB_FAIL                    = 7,	/* Database open failure*/
	DB_INITIALIZE_FAIL                 = 6,	/* Database initialization failed*/
	READING_CUSTOMDATA_FAIL_CHECK_SERVER_USERRIGHTS           = 5, /* Read / access error in server-side */
	READING_CONFIG_FAIL                = 4,	/* Configuration reading error */
	NOT_AUTHORISED                     = 3,	/* Client not authorised */
	CANNOT_DELETE_CURRENT_USER         = 2,	/* Client tried to delete own user account (=same user account as currently logged in) */
	/// <summary>
	/// SUCCESS is 1 and FAIL is 0, so a plain "nonzero means success" test also treats every
	/// specific error code as success.
	/// </summary>
	SUCCESS                            = 1,
	/// <summary>
	/// FAIL is 0, so a default or uninitialized int reads as a failure.
	/// </summary>
	FAIL                               = 0,
	/// <summary>
	/// LICENSE_DETAIL_ERROR is 35 and LICENSE_GENERAL_ERROR is 34; keep them numbered this way so
	/// they match the last two entries in APE_ERR_TXT.msg.
	/// </summary>
	LICENSE_DETAIL_ERROR               = 35, 
	LICENSE_GENERAL_ERROR              = 34
};
