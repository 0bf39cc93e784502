/*
 * Stores a length as a SignificantUnit plus a unit and converts between units through metres.
 * Addition and subtraction first convert the right operand into the left operand's unit, and the
 * result keeps that unit. Arithmetic keeps unrounded values. Rounding to the tracked decimal place
 * and significant figures happens only when Magnitude is read, so ToString and Round see rounded
 * values while serialization writes the raw one. The static Settings class holds the switches
 * every operation reads.
 */
using System;
using System.Runtime.Serialization;
using Golf.Helpers.UnitsOfMeasure.Helpers;
using Golf.Helpers.UnitsOfMeasure.Units;
using Newtonsoft.Json;

namespace Golf.Helpers.UnitsOfMeasure {
	[DataContract]
	public struct Length {
		private SignificantUnit _significantUnit;
		private LengthUnit _unitOfMeasure;

		[JsonConstructor]
		public Length(decimal magnitude, LengthUnit unitOfMeasure) {
			_unitOfMeasure  = unitOfMeasure;
			_significantUnit = new SignificantUnit(magnitude);
		}

		internal Length(SignificantUnit significantUnit, LengthUnit unitOfMeasure) {
			_significantUnit = significantUnit;
			_unitOfMeasure   = unitOfMeasure;
		}

		internal ushort SignificantFigures => _significantUnit.SignificantFigures;
		internal decimal IntermediateMagnitude => _significantUnit.Value;

		[DataMember]
		public decimal Magnitude {
			// Rounds to the tracked decimal place first, then to the figure count, so a sum stored
			// as 17.44 with place 1 and 3 figures reads as 17.4.
			get => LeastSignificantDecimal.HasValue
				? _significantUnit.RoundToLeastSignificantDecimal().RoundToSignificantFigures().Value
				: _significantUnit.RoundToSignificantFigures().Value;
			// Setting replaces the value with a freshly counted unit, dropping any tracked decimal
			// place.
			set => _significantUnit = new SignificantUnit(value);
		}

		internal ushort? LeastSignificantDecimal => _significantUnit.LeastSignificantDecimal;

		[DataMember]
		public LengthUnit UnitOfMeasure {
			get => _unitOfMeasure;
			set {
				// Changing the unit converts the stored value, so the same physical length is kept
				// rather than relabelled.
				if (_unitOfMeasure != value) {
					var result = ToUnit(value);
					_significantUnit = result._significantUnit;
					_unitOfMeasure  = result.UnitOfMeasure;
				}
			}
		}

		public static Length operator -(Length left, Length right) =>
			left.UnitOfMeasure != right.UnitOfMeasure
				? new Length(left._significantUnit - right.ToUnit(left.UnitOfMeasure)._significantUnit, left.UnitOfMeasure)
				: new Length(left._significantUnit - right._significantUnit, left.UnitOfMeasure);

		public static Length operator +(Length left, Length right) =>
			left.UnitOfMeasure != right.UnitOfMeasure
				? new Length(left._significantUnit + right.ToUnit(left.UnitOfMeasure)._significantUnit, left.UnitOfMeasure)
				: new Length(left._significantUnit + right._significantUnit, left.UnitOfMeasure);

		public static Length operator *(Length left, decimal right) => new Length(left._significantUnit * right, left.UnitOfMeasure);
		/// <summary>
		/// Non-decimal factors are cast to decimal first; a double or float outside decimal range,
		/// or NaN, throws OverflowException.
		/// </summary>
		public static Length operator *(Length left, int right)     => left * (decimal)right;
		public static Length operator *(Length left, float right)   => left * (decimal)right;
		public static Length operator *(Length left, double right)  => left * (decimal)right;
		public static Length operator /(Length left, decimal right) => new Length(left._significantUnit / right, left.UnitOfMeasure);
		public static Length operator /(Length left, int right)     => left / (decimal)right;
		public static Length operator /(Length left, float right)   => left / (decimal)right;
		public static Length operator /(Length left, double right)  => left / (decimal)right;

		public Length Round(int decimals) => new Length(Math.Round(Magnitude, decimals, Settings.RoundingMethod), UnitOfMeasure);

		public Length ToUnit(LengthUnit unitOfMeasure) {
			// Conversion keeps the most decimals a decimal value can hold (28); significant-figure
			// rounding is still applied when Magnitude is read.
			var decimals = 28;
			return ToUnit(unitOfMeasure, decimals);
		}

		public Length ToUnit(LengthUnit unitOfMeasure, int decimals) {
			// The same unit returns this untouched, skipping the rounding step. After a
			// conversion, Round builds a fresh unit, so figures are recounted: 1 inch to
			// centimetres yields 2.54 with 3 figures.
			if (UnitOfMeasure == unitOfMeasure) return this;
			var sourceConversion = GetBaseConversion(UnitOfMeasure);
			// Goes through metres: multiplies by the source factor, then divides by the target
			// factor, so 3 feet give exactly 1 yard (0.9144 / 0.9144), not 0.999... yards.
			return new Length((_significantUnit * sourceConversion / GetBaseConversion(unitOfMeasure)).Round(decimals), unitOfMeasure);
		}

		/// <summary>
		/// Metres per unit; any other LengthUnit value throws.
		/// </summary>
		private static decimal GetBaseConversion(LengthUnit sourceUnit) => sourceUnit switch {
			LengthUnit.Centimeter  => 0.01m,
			LengthUnit.Decimeter   => 0.1m,
			LengthUnit.Dekameter   => 10,
			LengthUnit.Foot        => 0.3048m,
			LengthUnit.Hectometer  => 100,
			LengthUnit.Inch        => 0.0254m,
			LengthUnit.Kilometer   => 1000,
			LengthUnit.Meter       => 1,
			LengthUnit.Millimeter  => 0.001m,
			LengthUnit.Yard        => 0.9144m,
			LengthUnit.Mile        => 1609.344m
			, _                    => throw new ArgumentOutOfRangeException(nameof(sourceUnit), sourceUnit, null)
		};

		public Length(SerializationInfo info, StreamingContext text) {
			// Resetting this first lets the UnitOfMeasure setter run on a fully assigned struct.
			// Its conversion only touches the default zero value, and the magnitude is set
			// afterwards so it is not converted.
			this             = new Length();
			UnitOfMeasure    = (LengthUnit)info.GetValue(nameof(UnitOfMeasure), typeof(LengthUnit));
			_significantUnit =  new SignificantUnit(info.GetDecimal(nameof(Magnitude)));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(nameof(UnitOfMeasure), UnitOfMeasure);
			// Writes the unrounded value; reading it back recounts figures from it and drops any
			// tracked decimal place.
			info.AddValue(nameof(Magnitude), IntermediateMagnitude);
		}

		public override string ToString() => ToString("g");
		public string          ToString(IFormatProvider provider) => ToString("g");

		/// <summary>
		/// Output is the rounded Magnitude alone, with no unit name.
		/// </summary>
		public string ToString(string format) => Magnitude.ToString();
	}

	public static class Settings {
		/// <summary>
		/// Defaults are no flags, meaning no enforcement, and MidpointRounding.ToEven; being
		/// static, any change affects every Length at once.
		/// </summary>
		public static SignificantFigureHandling SignificantFigureHandling { get; set; }
		public static MidpointRounding RoundingMethod { get; set; }
	}
}
