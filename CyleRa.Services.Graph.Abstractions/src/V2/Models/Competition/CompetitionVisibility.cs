namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    public enum CompetitionVisibility
    {
        // Open to anyone; callers use four names for it.
        Public = 0,
        PublicShareable = Public,
        Joinable = Public,
        // Joined with a code or an invite; callers use three names for it.
        Private = 1,
        PrivateEmaiable = Private,
        JoinableByReservation = Private,
        InviteOnly = 2,
        PublicByDirectLink = 3,
        LinkOnly = PublicByDirectLink,
        PrivateByPassword = 4,
        PrivateByInviteAndPassword = 5,
        Restricted = 6,
        Virtual = 7,
        // Search filter value: any visibility.
        All = 8,
    }
}
