// Stand-in for the events server, which can't be reached from here. It answers the three
// calls of LoginService from the staff accounts and guests of data.json, kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Evently.EventsServer;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();
var data = JsonSerializer.Deserialize<EventData>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))!;

app.MapPost("/api/User/Authenticate", (Account login) =>
    new { Success = data.Accounts.Any(a => a.UserName == login.UserName && a.Password == login.Password) });

app.MapPost("/api/qr/sendqr", (Guest qr) =>
    data.Guests.FirstOrDefault(g => g.QrCode == qr.QrCode) is Guest guest
        ? Results.Json(new { guest.Name, guest.Nbr, guest.Table, guest.InNight })
        : Results.NotFound());

app.MapPost("/api/qr/InOut", (Guest qr) =>
{
    var guest = data.Guests.FirstOrDefault(g => g.QrCode == qr.QrCode);
    if (guest == null)
    {
        return Results.NotFound();
    }
    guest.InNight = guest.InNight == "In" ? "Out" : "In";
    return Results.Text(guest.InNight);
});

app.Run();

namespace Evently.EventsServer
{
    public class EventData
    {
        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<Guest> Guests { get; set; } = new List<Guest>();
    }

    public class Account
    {
        public string? UserName { get; set; }
        public string? Password { get; set; }
    }

    public class Guest
    {
        public string? QrCode { get; set; }
        public string? Name { get; set; }
        public int Nbr { get; set; }
        public int Table { get; set; }
        public string? InNight { get; set; }
    }
}
