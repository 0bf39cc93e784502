using System;

namespace Cylera.AmazingViews.Common
{
    public class AmazinChartValues
    {
        public float PercOther { get; protected set; }
        public float PercDouble { get; protected set; }
        public float PercBogey { get; protected set; }
        public float PercPar { get; protected set; }
        public float PercBirdie { get; protected set; }
        public float PercEagle { get; protected set; }

        public float RotationAngle { get; protected set; }
        public float StartAngle { get; protected set; }

        public AmazinChartValues(float percOther, float percDouble, float percBogey, float percPar, float percBirdie, float percEagle, float rotationAngle = -270, float startAngle = 0)
        {
            PercOther = percOther;
            PercDouble = percDouble;
            PercBogey = percBogey;
            PercPar = percPar;
            PercBirdie = percBirdie;
            PercEagle = percEagle;
            RotationAngle = rotationAngle;
            StartAngle = startAngle;
            // Rounded to the nearest whole number, so slices rounded for display (66.7, 16.7,
            // 16.6 adding up to 99.99999 in floats) pass, while 99.4 or 100.6 throws.
            var sum = (int)Math.Round(PercOther + PercDouble + PercBogey + PercPar + PercBirdie + PercEagle);

            // All zeros is accepted as an empty chart. Any other total must round to exactly
            // 100.
            if (sum != 100 && sum != 0)
            {
                throw new InvalidOperationException("The sum of the percentages most be equal to 100");
            }
        }

        public virtual bool HasData
        {
            get
            {
                // The same rounding applies here, so a total up to 0.5 counts as no data.
                var sum = (int)Math.Round(PercOther + PercDouble + PercBogey + PercPar + PercBirdie + PercEagle);
                return sum != 0;
            }
        }
    }
}
