/*
 * A request body carrying a user name, and a success-only response.
 */
namespace Evently.Models.RequestToServer
{
    public class ServerRequest
    {
        public string Username { get; set; }
    }

    public class ServerResponse
    {
        public bool Success { get; set; }
    }
}
