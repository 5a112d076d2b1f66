/*
 * Response shape for a user list, each entry holding Name, Nombre, Table and Guid values set
 * through one constructor.
 */
using System;
using System.Collections.Generic;

namespace Evently.Models.RequestToServer
{
    public class UserListResponse
    {
        public List<UserResponse> UserList { get; set; }
    }

    public class UserResponse
    {
        public string Name { get; set; }
        public int Nombre { get; set; }

        public int Table { get; set; }

        public string Guid { get; set; }
        /// <summary>
        /// The nbr argument is stored in Nombre.
        /// </summary>
        public UserResponse(string name, int nbr, int table, string guid)
        {
            Name = name;
            Nombre = nbr;
            Table = table;
            Guid = guid;
        }

    }
}
