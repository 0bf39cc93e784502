/*
 * Icons a form can show; None is zero and the rest count upward.
 */
namespace CyleRa.Services.Graph.Abstractions.V1.Models.Form
{
    public enum ImageIcon
    {
        None = 0,
        AddGuest,
        QRCode,
        ShareLink,
    }
}
