/*
 * Generic two-dimensional matrix over a rectangular array. It enumerates as (index, value)
 * entries, skips cells equal to the type default, and sweeps rows or columns according to
 * Direction. The double subclass Matrix turns the skipping off, so every cell is enumerated, zeros
 * included. Extension methods check index bounds, which GetValueAtIndex uses before reading, and
 * copy whole rows or columns into and out of separate arrays. MatrixEntry is the item each
 * enumeration step yields.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Library
{
    
    public class Matrix<T> : IEnumerable<MatrixEntry<T>>
    {
        /// <summary>
        /// The data backing the matrix.
        /// </summary>
        public T[,] Data {get;}

        /// <summary>
        /// The total number of rows in the matrix.
        /// </summary>
        public int N => Data?.GetLength(0) ?? 0;

        /// <summary>
        /// The total number of columns in the matrix.
        /// </summary>
        public int M => Data?.GetLength(1) ?? 0;

        /// <summary>
        /// The sweeping direction when indexing into the matrix.
        /// </summary>
        public MatrixDirection Direction { get; set; } = MatrixDirection.ByColumn;

        /// <summary>
        /// rows becomes N and columns becomes M, and every cell starts at default(T).
        /// </summary>
        public Matrix(int rows, int columns)
        {
            Data = new T[rows, columns];
        }

        /// <summary>
        /// Has no checks of its own; an index outside the array throws IndexOutOfRangeException
        /// from the array access.
        /// </summary>
        public T this[int i, int j]
        {
            get => Data[i, j];
            set => Data[i, j] = value;
        }

        public T GetValueAtIndex(IndexPair indexPair)
        {
            if (!this.ContainsIndexPair(indexPair))
            {
                throw new IndexOutOfRangeException();
            }

            return this[i: indexPair.I, j: indexPair.J];
        }
        
        /// <summary>
        /// ByRow walks row by row and ByColumn walks column by column, so a 2x2 matrix
        /// [[1,2],[3,4]] yields 1,2,3,4 in the first case and 1,3,2,4 in the second. Cells for
        /// which IsValueEqualToDefault is true are skipped. A Direction matching neither branch
        /// yields nothing.
        /// </summary>
        public IEnumerator<MatrixEntry<T>> GetEnumerator()
        {
            if (Direction == MatrixDirection.ByRow)
            {
                for (int i = 0; i < N; i++)
                {
                    for (int j = 0; j < M; j++)
                    {
                        var value = this[i, j];

                        if (IsValueEqualToDefault(value: value))
                        {
                            continue;
                        }

                        MatrixEntry<T> matrixEntry = new MatrixEntry<T>
                        {
                            Index = new IndexPair(i: i, j: j),
                            Value = value
                        };

                        yield return matrixEntry;
                    }
                }
            }
            else if (Direction == MatrixDirection.ByColumn)
            {
                // Here i runs over columns and j over rows, so the indexer and IndexPair swap them
                // back to (row, column).
                for (int i = 0; i < M; i++)
                {
                    for (int j = 0; j < N; j++)
                    {
                        var value = this[j, i];

                        if (IsValueEqualToDefault(value: value))
                        {
                            continue;
                        }

                        MatrixEntry<T> matrixEntry = new MatrixEntry<T>
                        {
                            Index = new IndexPair(i: j, j: i),
                            Value = value
                        };

                        yield return matrixEntry;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the raw array's enumerator, which yields bare cell values in row-major order,
        /// ignores Direction and skips nothing.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return Data?.GetEnumerator();
        }

        /// <summary>
        /// Uses the default equality comparer, so null cells are skipped for reference types and
        /// zero cells for numeric types.
        /// </summary>
        protected virtual bool IsValueEqualToDefault(T value)
        {
            return EqualityComparer<T>.Default.Equals(x: value, y: default);
        }
    }

    /// <summary>
    /// Double matrix whose enumeration includes cells that hold 0.0.
    /// </summary>
    public class Matrix : Matrix<double>
    {
        public Matrix(int rows, int columns)
            : base(rows: rows, columns: columns)
        {
        }

        protected override bool IsValueEqualToDefault(double value)
        {
            // NOTE: IsValueEqualToDefault is overridden since default is a valid value for the matrix.
            // Therefore, for each cell to be enumerated, it is always valid and we need to return false.
            return false;
        }
    }

    public static class MatrixExtensions
    {
        /// <summary>
        /// Bounds are 0 &lt;= I &lt; N and 0 &lt;= J &lt; M; in a 2x3 matrix (1,2) is inside and
        /// (2,0) is outside.
        /// </summary>
        public static bool ContainsIndexPair<T>(this Matrix<T> matrix, IndexPair indexPair)
        {
            return (indexPair.I >= 0 &&
                    indexPair.J >= 0 &&
                    indexPair.I < matrix.N &&
                    indexPair.J < matrix.M);
        }
        
        /// <summary>
        /// Copies into a new array, so changing the returned array leaves the matrix untouched.
        /// </summary>
        public static T[] GetRow<T>(this Matrix<T> matrix, int row)
        {
            int columns = matrix.M;

            T[] rowVector = new T[columns];
            for (int j = 0; j < columns; j++)
            {
                rowVector[j] = matrix[row, j];
            }

            return rowVector;
        }

        /// <summary>
        /// Reads the first M elements of rowVector; a shorter array throws IndexOutOfRangeException
        /// partway through, after earlier cells are already written.
        /// </summary>
        public static void SetRow<T>(this Matrix<T> matrix, int row, T[] rowVector)
        {
            int columns = matrix.M;

            for (int j = 0; j < columns; j++)
            {
                matrix[row, j] = rowVector[j];
            }
        }

        /// <summary>
        /// Copies into a new array of length N, independent of the matrix.
        /// </summary>
        public static T[] GetCol<T>(this Matrix<T> matrix, int col)
        {
            int rows = matrix.N;

            T[] colVector = new T[rows];
            for (int i = 0; i < rows; i++)
            {
                colVector[i] = matrix[i, col];
            }

            return colVector;
        }

        /// <summary>
        /// Reads the first N elements of colVector; a shorter array throws after the earlier rows
        /// are already written.
        /// </summary>
        public static void SetCol<T>(this Matrix<T> matrix, int col, T[] colVector)
        {
            int rows = matrix.N;

            for (int i = 0; i < rows; i++)
            {
                matrix[i, col] = colVector[i];
            }
        }
    }

    /// <summary>
    /// Holds a snapshot of a cell; setting Value does not write back to the matrix.
    /// </summary>
    public class MatrixEntry<T>
    {
        public IndexPair Index { get; set; }
        public T Value { get; set; }
    }
}
