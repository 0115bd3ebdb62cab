/*
 * Runs the API once end to end: it fills the server's person table, prints each event, logs in,
 * prints both versions, reads two cards at door 3 and deletes twice, printing each return code.
 */
using System;

class Program
{
    static void Main()
    {
        // The host's part: the access-control server's persons (stubs/APEBaseInterfaceCPP.cs).
        APE_Person anna = new APE_Person { PersonID = 1, PersNo = 101, LastName = "Virtanen", FirstName = "Anna", Company = "Acme", CardNo1 = 1234 };
        APE_Person mikko = new APE_Person { PersonID = 2, PersNo = 102, LastName = "Mäkinen", FirstName = "Mikko", Company = "Acme", CardNo2 = 5678 };
        APEBaseInterfaceCPP.Persons.Add(anna);
        APEBaseInterfaceCPP.Persons.Add(mikko);

        APE_API api = new APE_API();
        api.RecieveEvent += delegate(object sender, APEEventArgs e)
        {
            Console.WriteLine("Event: {0} door {1} card {2} {3} {4}: {5}", e.evt.Date, e.evt.DoorNo, e.evt.CardNo, e.evt.FirstName, e.evt.LastName, e.evt.MessageText);
        };

        Print("Login", api.Login());
        Console.WriteLine("Expected version: " + api.GetExpectedVersion());
        Console.WriteLine("Server version: " + api.GetServerVersion());

        // 1234 is the first person's card and 9999 nobody's, which gives an Unknown card event.
        APEBaseInterfaceCPP.CardRead(1234, 3);
        APEBaseInterfaceCPP.CardRead(9999, 3);

        Print("DeletePerson(" + anna.LastName + ")", api.DeletePerson(anna));
        Print("DeletePerson(42)", api.DeletePerson(42));
    }

    static void Print(String call, int result)
    {
        // The code is shown as its enum name and also used as an index into APE_ERR_TXT.msg.
        Console.WriteLine("{0}: {1} {2}", call, (APE_API_CS_ReturnValue)result, APE_ERR_TXT.msg[result]);
    }
}
