namespace CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common
{
    public enum Gender
    {
        NotSet = 0,
        // Callers use three names for it.
        Male = 1,
        MALE = Male,
        Men = Male,
        Female = 2,
    }
}
