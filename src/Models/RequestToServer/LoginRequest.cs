/*
 * Credentials sent to the authentication endpoint and the success flag it returns.
 */
namespace Evently.Models.RequestToServer
{
    public class LoginRequest
    {
        public string? UserName { get; set; }
        public string? Password { get; set; }
    }

    public class LoginResponse
    {
        public bool Success { get; set; }
    }
}
