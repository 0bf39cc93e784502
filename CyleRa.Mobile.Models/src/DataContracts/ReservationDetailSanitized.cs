using System;

namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// A reservation as shown to the players invited to it (no payment details).
    /// </summary>
    public class ReservationDetailSanitized
    {
        public long ReservationID { get; set; }
        public int FacilityID { get; set; }
        public string FacilityName { get; set; }
        public DateTime Time { get; set; }
        public int PlayerCount { get; set; }
        public bool IsSplitPayment { get; set; }
        public int? ReviewID { get; set; }
        public string CustomerEmailAddress { get; set; }
        public RatingSummary RatingSummary { get; set; }
    }
}
