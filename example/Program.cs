// Runs each job of Evently against an events server.
// Arguments: server address, user name, password, QR code, search text; invite names on standard input.
using System;
using System.Collections.Generic;
using Evently.Models;
using Evently.Models.RequestToServer;
using Evently.Services;

var service = new LoginService(args[0]);
var login = await service.Authentificate(new LoginRequest { UserName = args[1], Password = args[2] });
// A null answer and a refused sign-in both end the run here.
if (login == null || !login.Success)
{
    Console.WriteLine("Sign-in refused.");
    return;
}

var guest = await service.GetQR(new QrRequest(args[3]));
if (guest == null)
{
    Console.WriteLine($"Unknown QR code: {args[3]}");
    return;
}
Console.WriteLine($"{guest.Name}: {guest.Nbr} people, table {guest.Table}, {guest.InNight}");
// Called after GetQR, so the line above shows the state from before InOut.
Console.WriteLine($"Now: {await service.InOut(new QrRequest(args[3]))}");

var names = new List<string>();
string? line;
// Blank lines are kept as names too.
while ((line = Console.ReadLine()) != null)
{
    names.Add(line);
}
var invites = new InviteList();
invites.AddInvite(names);
foreach (var name in invites.GetSearchResults(args[4]))
{
    Console.WriteLine(name);
}
