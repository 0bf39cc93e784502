/*
 * Builds the display record for one challenge payout by pairing a challenge recipient with the
 * player who owes them. The constructor copies the recipient's amount and profile and keeps the
 * debtor's profile. It fills null first names with empty text, and null last names with the email
 * address or empty text. It records both players' outing ids, which later matching uses to pair
 * and net payouts between the same two players. For each non-blank avatar path it resolves a web
 * URL through the photo repository from the service locator.
 */
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges
{
    public class ChallengePayoutData : ChallengeRecipient
    {
        public CustomerProfileMicroSummary DebtorDetails { get; set; }

        /// <summary>
        /// Same object as the inherited CustomerDetails, so name edits made through either property
        /// show in both.
        /// </summary>
        public CustomerProfileMicroSummary RecipientDetails => CustomerDetails;

        public string OwesText { get; set; } = TextResource.PayoutsOwes;

        public string RecipientAvatarUri { get; set; }
        public string DebtorAvatarUri { get; set; }

        public int DebtorOutingID { get; set; }
        public int RecipientOutingID { get; set; }


        public ChallengePayoutData(ChallengeRecipient recipient, CustomerProfileMicroSummary debtor, int debtorOutingID)
        {
            AmountOwed = recipient.AmountOwed / 1.0000000000000000000000000000m;
            CustomerDetails = recipient.CustomerDetails;
            // This writes into the recipient's own profile object, so the blank-name defaults also
            // stay on the source data.
            if(recipient.CustomerDetails.FirstName == null)
                recipient.CustomerDetails.FirstName = string.Empty;
            if (recipient.CustomerDetails.LastName == null)
                recipient.CustomerDetails.LastName = recipient.CustomerDetails.EmailAddress ?? string.Empty;

            DebtorDetails = debtor;
            if (DebtorDetails.FirstName == null)
                DebtorDetails.FirstName = string.Empty;
            if (DebtorDetails.LastName == null)
                DebtorDetails.LastName = DebtorDetails.EmailAddress ?? string.Empty;

            DebtorOutingID = debtorOutingID;
            // The recipient's outing id, together with DebtorOutingID, is the key CondensePayouts
            // uses to match and net payouts.
            RecipientOutingID = recipient.GolfOutingPlayerId;

            var mediaPhotoRepository = Locator.Get<IBitmapPhotoRepository>();
            // Blank avatar paths leave the URI null; a lookup that returns null becomes empty text
            // instead.
            if (!string.IsNullOrWhiteSpace(recipient.CustomerDetails.AvatarUri))
                RecipientAvatarUri = mediaPhotoRepository.GetPhotoWebUrl(recipient.CustomerDetails.AvatarUri) ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(debtor.AvatarUri))
                DebtorAvatarUri = mediaPhotoRepository.GetPhotoWebUrl(debtor.AvatarUri) ?? string.Empty;
        }
    }
}
