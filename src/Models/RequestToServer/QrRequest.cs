/*
 * Request and response bodies for the QR calls: a scanned code goes out, guest details come back.
 */
namespace Evently.Models.RequestToServer
{
    public class QrRequest
    {
        public QrRequest(string qr)
        {
            QrCode = qr;
        }
        public string QrCode { get; set; }
    }

    public class QrResponse{
        public string Name { get; set; }
        public int Nbr { get; set; }
        public int Table { get; set; }

        public string InNight { get; set; }
    }

}
