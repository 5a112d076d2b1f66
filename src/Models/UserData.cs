/*
 * One user record whose Table, Nom, QR and Nbre are nullable strings.
 */
namespace Evently.Models
{
    public class UserData
    {
        public string? Table { get; set; }  
        public string? Nom { get; set; }

        public string? QR { get; set; }

        public string? Nbre { get; set; }

    }
}
