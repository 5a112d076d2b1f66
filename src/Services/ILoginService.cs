/*
 * Contract for authentication plus two QR calls, one returning guest details and one a raw string.
 */
using Evently.Models.RequestToServer;
using System.Threading.Tasks;

namespace Evently.Services
{
    public interface ILoginService
    {
        Task<LoginResponse> Authentificate(LoginRequest loginRequest);

        Task<QrResponse> GetQR(QrRequest qrRequest);
        Task<string> InOut(QrRequest qrRequest);
    }
}
