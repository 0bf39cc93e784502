/*
 * Enumerates swing kinds by club or shot, with Unknown as zero. The two size-only kinds sit apart
 * at 20 and 21.
 */
namespace CyleRa.Compete.Device.Data.Interfaces
{
    public enum SwingTemplate
    {
        Unknown = 0,
        Driver = 1,
        FairwayWood = 2,
        LongIron = 3,
        MidIron = 4,
        FullWedge = 5,
        HalfWedge = 6,
        Chip = 7,
        SandShot = 8,
        LongPutt = 9,
        ShortPutt = 10,
        LargeSwing = 20,
        SmallSwing = 21
    }
}
