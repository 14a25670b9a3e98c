/*
 * Drives DemoApp from standard input over one shared scope: an accepted "connect" keeps its
 * connection under the second word, "disconnect" passes a kept one to AppDisconnect, and after
 * every line the "OnLineUsers" keys are printed.
 */
#:project ../src/OnLineService/OnLineService.csproj
// Does the FluorineFx server's part: runs DemoApp for the clients that standard input names.
using FluorineFx.Messaging.Api;
using OnLineService;

var app = new DemoApp();
var scope = new AttributeStore();
var connections = new Dictionary<string, IConnection>();
string? line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ');
    if (words[0] == "connect")
    {
        var connection = new Connection(scope);
        if (app.AppConnect(connection, new object[] { words[1], words[2] })) connections[words[1]] = connection;
        else Console.WriteLine("refused");
    }
    else if (words[0] == "disconnect" && connections.Remove(words[1], out IConnection? leaving))
    {
        app.AppDisconnect(leaving);
    }
    // Stays null, so an empty list is printed, until a shared object of that name exists in the
    // scope.
    var users = app.GetSharedObject(scope, "OnLineUsers") as AttributeStore;
    Console.WriteLine("online: " + (users == null ? "" : string.Join(" ", users.Keys)));
}
