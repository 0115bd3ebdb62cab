/*
 * Tests APE_API against the server in APEBaseInterfaceCPP: versions read at login, card reads
 * raised through RecieveEvent, deleting a person, the warning written for a failed delete, and the
 * table of error texts. The person table, the server version and the list of connected interfaces
 * are static and shared by all tests, so each test uses IDs and card numbers no other test uses,
 * and each login goes through LoggedIn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class APE_APITests
{
    // The stand-in server calls every interface it has connected, so each API that logged in
    // stays alive for the whole run.
    static readonly List<APE_API> s_LoggedIn = new List<APE_API>();

    static APE_API LoggedIn()
    {
        APE_API api = new APE_API();
        Assert.Equal((int)APE_API_CS_ReturnValue.SUCCESS, api.Login());
        s_LoggedIn.Add(api);
        return api;
    }

    [Fact]
    public void LoginReadsBothVersions()
    {
        // Version is static and copied at Login, so it is set first; later logins in any test also
        // see 2.1.
        APEBaseInterfaceCPP.Version = "2.1";
        // An API that never logged in has no interface yet and reports null.
        Assert.Null(new APE_API().GetServerVersion());
        APE_API api = LoggedIn();

        // The expected version is the client's own, fixed at creation, and does not follow the
        // server's.
        Assert.Equal("2.0", api.GetExpectedVersion());
        Assert.Equal("2.1", api.GetServerVersion());
    }

    [Fact]
    public void CardReadRaisesRecieveEventWithItsFields()
    {
        // CardNo3 checks that the lookup covers the third card field too.
        APEBaseInterfaceCPP.Persons.Add(new APE_Person { PersonID = 7, PersNo = 700, LastName = "Virtanen", FirstName = "Anna", Company = "Acme", CardNo3 = 4711 });
        APE_API api = LoggedIn();
        List<APE_Event> events = new List<APE_Event>();
        // Handlers run inside CardRead, so events is complete when each call returns.
        api.RecieveEvent += delegate(object sender, APEEventArgs e) { events.Add(e.evt); };
        // A second login keeps the one connection: each card read still gives one event.
        Assert.Equal((int)APE_API_CS_ReturnValue.SUCCESS, api.Login());

        APEBaseInterfaceCPP.CardRead(4711, 3);
        APEBaseInterfaceCPP.CardRead(4712, 4);

        // Two events, not four, shows that the second Login did not connect the interface twice.
        Assert.Equal(2, events.Count);
        APE_Event known = events[0];
        Assert.Equal(3, known.DoorNo);
        Assert.Equal("4711", known.CardNo);
        Assert.Equal("7", known.PersonID);
        Assert.Equal("700", known.PersonNo);
        Assert.Equal("Virtanen", known.LastName);
        Assert.Equal("Anna", known.FirstName);
        Assert.Equal("Acme", known.Company);
        Assert.Equal("Card read", known.MessageText);
        // Date is written as MM/dd/yyyy HH:mm:ss in the invariant culture and parsed back with it;
        // the one-minute window covers the test's own run time.
        Assert.InRange(DateTime.Parse(known.Date, System.Globalization.CultureInfo.InvariantCulture), DateTime.Now.AddMinutes(-1), DateTime.Now);

        APE_Event unknown = events[1];
        Assert.Equal(4, unknown.DoorNo);
        Assert.Equal("4712", unknown.CardNo);
        // An unknown card's person fields are never written, so their zeroed buffers read as empty
        // strings.
        Assert.Equal("", unknown.PersonID);
        Assert.Equal("", unknown.LastName);
        Assert.Equal("Unknown card", unknown.MessageText);
        // The server sends MsgNo 1 for a known card and 2 for an unknown one.
        Assert.NotEqual(known.MsgNo, unknown.MsgNo);
    }

    [Fact]
    public void DeletePersonRemovesItFromTheServer()
    {
        APE_Person person = new APE_Person { PersonID = 21, LastName = "Korhonen" };
        APEBaseInterfaceCPP.Persons.Add(person);
        APE_API api = LoggedIn();

        // The server removes by PersonID, so the very object added must be gone.
        Assert.Equal((int)APE_API_CS_ReturnValue.SUCCESS, api.DeletePerson(person));
        Assert.DoesNotContain(person, APEBaseInterfaceCPP.Persons);
    }

    [Fact]
    public void DeletePersonOfUnknownIdFailsAndWritesAWarning()
    {
        // A new directory per run means the log holds only this test's entry.
        string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + log);
        APE_API api = LoggedIn();

        Assert.Equal((int)APE_API_CS_ReturnValue.FAIL, api.DeletePerson(9999));

        // Exactly one subdirectory with exactly one file is expected; any other write fails the
        // Single checks.
        string entry = File.ReadAllText(Assert.Single(Directory.GetFiles(Assert.Single(Directory.GetDirectories(log)))));
        Assert.Contains("InstanceID: 100", entry);
        // EntryType 2 is EventLogEntryType.Warning; the source is the name of the failing method.
        Assert.Contains("EntryType: 2", entry);
        Assert.Contains("Source: DeletePerson", entry);
        Assert.Contains("Person 9999 does not exist.", entry);
    }

    [Fact]
    public void ErrorTextStandsAtTheIndexOfItsValue()
    {
        Dictionary<APE_API_CS_ReturnValue, string> words = new Dictionary<APE_API_CS_ReturnValue, string> {
            { APE_API_CS_ReturnValue.FAIL, "Operation failed" },
            { APE_API_CS_ReturnValue.SUCCESS, "Operation succeeded" },
            { APE_API_CS_ReturnValue.CANNOT_DELETE_CURRENT_USER, "current user" },
            { APE_API_CS_ReturnValue.NOT_AUTHORISED, "Not authorized" },
            { APE_API_CS_ReturnValue.READING_CONFIG_FAIL, "configuration file" },
            { APE_API_CS_ReturnValue.READING_CUSTOMDATA_FAIL_CHECK_SERVER_USERRIGHTS, "customdata" },
            { APE_API_CS_ReturnValue.DB_INITIALIZE_FAIL, "Database initialization" },
            { APE_API_CS_ReturnValue.OPENING_DB_FAIL, "Database open" },
            { APE_API_CS_ReturnValue.OPENING_TABLE_FAIL, "table open" },
            { APE_API_CS_ReturnValue.LICENSE_TAMPERED, "tampered" },
            { APE_API_CS_ReturnValue.ERROR_GET_PERSONS_USERRIGHTS, "user rights" },
            { APE_API_CS_ReturnValue.ERROR_GET_CONFIGURATIONDATA, "configuration data" },
            { APE_API_CS_ReturnValue.ERROR_READ_AREAS, "Areas" },
            { APE_API_CS_ReturnValue.ERROR_READ_ALL_PERSONS, "all persons" },
            { APE_API_CS_ReturnValue.ERROR_SYSTEMNUMBER_TABLE, "SYSNO table" },
            { APE_API_CS_ReturnValue.MAX_PERSONS_COUNT_EXCEEDED, "Maximum number of persons" },
            { APE_API_CS_ReturnValue.ERROR__GET_PERSONID, "new person id" },
            { APE_API_CS_ReturnValue.INVALID_CUSTOMERCODE, "customer code" },
            { APE_API_CS_ReturnValue.INVALID_COUNTRYCODE, "country code" },
            { APE_API_CS_ReturnValue.INVALID_CARDCODE, "Invalid card code" },
            { APE_API_CS_ReturnValue.INVALID_CARDVERSION, "card version" },
            { APE_API_CS_ReturnValue.DUPLICATE_CARDCODE_OWN, "duplicate own card code" },
            { APE_API_CS_ReturnValue.DUPLICATE_CARDCODE_OTHER_PERSON, "Other person with same card code" },
            { APE_API_CS_ReturnValue.DUPLICATE_CARDNUMBER_OTHER_PERSON, "Other person with same card number" },
            { APE_API_CS_ReturnValue.DUPLICATE_CARDNUMBER_OWN, "duplicate own card number" },
            { APE_API_CS_ReturnValue.GET_NEW_CARDNUMBER_FAILED, "new card number" },
            { APE_API_CS_ReturnValue.INVALID_PERSONGROUP, "person group" },
            { APE_API_CS_ReturnValue.LOG_FILE_READ_ERROR, "Log file" },
            { APE_API_CS_ReturnValue.API_LICENSE_NOT_ACTIVATED, "API license" },
            { APE_API_CS_ReturnValue.CANNOT_DELETE_ADMIN_USER, "ADMIN" },
            { APE_API_CS_ReturnValue.DEMO_LICENSE_EXPIRED, "Demo license" },
            { APE_API_CS_ReturnValue.CODENO_CARDNO_ERROR, "Codeno/Cardno" },
            { APE_API_CS_ReturnValue.LOGIN_REJECTED_TOO_MANY_CLIENTS, "too many clients" },
            { APE_API_CS_ReturnValue.LOGIN_REJECTED_VERSION, "version does not match" },
            { APE_API_CS_ReturnValue.LICENSE_GENERAL_ERROR, "License general" },
            { APE_API_CS_ReturnValue.LICENSE_DETAIL_ERROR, "License details" } };

        // Every enum value needs a word, and msg needs one text per value.
        Assert.Equal(Enum.GetValues(typeof(APE_API_CS_ReturnValue)).Length, words.Count);
        Assert.Equal(words.Count, APE_ERR_TXT.msg.Length);
        foreach (KeyValuePair<APE_API_CS_ReturnValue, string> pair in words)
        {
            // Each value is an index into msg, so with equal counts the values must fill 0 to
            // Count minus 1, each text at its own value; Contains lets the rest of the text vary.
            Assert.Contains(pair.Value, APE_ERR_TXT.msg[(int)pair.Key]);
        }
    }
}
