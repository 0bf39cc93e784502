using System;

namespace CyleRa.Compete.Library
{
    /// <summary>
    /// A cell of a matrix: row I, column J. Two pairs are equal when both indices are.
    /// </summary>
    public readonly struct IndexPair : IEquatable<IndexPair>
    {
        public IndexPair(int i, int j)
        {
            I = i;
            J = j;
        }

        public int I { get; }

        public int J { get; }

        public bool Equals(IndexPair other) => I == other.I && J == other.J;

        public override bool Equals(object obj) => obj is IndexPair other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(I, J);

        public override string ToString() => $"[{I}, {J}]";

        public static bool operator ==(IndexPair left, IndexPair right) => left.Equals(right);

        public static bool operator !=(IndexPair left, IndexPair right) => !left.Equals(right);

        /// <summary>
        /// Orders by row, then by column: [1, 5] comes before [2, 0].
        /// </summary>
        public static bool operator <=(IndexPair left, IndexPair right) => left.I < right.I || (left.I == right.I && left.J <= right.J);

        public static bool operator >=(IndexPair left, IndexPair right) => right <= left;
    }
}
