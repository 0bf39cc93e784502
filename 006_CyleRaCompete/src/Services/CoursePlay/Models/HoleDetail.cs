namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// One hole's column header on a scorecard: number, pars by gender and stroke index. Out/in
    /// subtotal columns reuse it with only the pars set.
    /// </summary>
    public class HoleDetail
    {
        public int HoleNumber { get; set; }

        public int MaleHolePar { get; set; }

        public int FemaleHolePar { get; set; }

        public int HoleHandicap { get; set; }

        /// <summary>
        /// The par as shown: one number, or "male/female" when the two differ.
        /// </summary>
        public string HoleParLabel => MaleHolePar == FemaleHolePar ? $"{MaleHolePar}" : $"{MaleHolePar}/{FemaleHolePar}";
    }
}
