/*
 * Wraps a list of UserData entries under the UsersJsonTable property.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Evently.Models
{
    public class Users
    {
        public IList<UserData> UsersJsonTable { get; set; }
    }
    
}
