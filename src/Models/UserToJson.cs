/*
 * A user record for JSON with Id, Guid, Nom, Table and Nbre, all nullable strings.
 */
using System;

namespace Evently.Models
{
    public class UserToJson
    {
        public string? Id { get; set; }
        public string? Guid { get; set; }

        public string? Nom { get; set; }

        public string? Table { get; set; }
        
        public string? Nbre {  get; set; }
    }
}
