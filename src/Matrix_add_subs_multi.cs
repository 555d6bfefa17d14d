/*
 * Reads two pairs of dimensions from the console, fills two matrices with random whole numbers and
 * prints them, then prints their element-wise sum, their element-wise difference and their matrix
 * product. All state lives in static Primitive fields; each matrix is a Small Basic array of row
 * arrays indexed from 1. The second dimension read overwrites rows and columns, so the sum,
 * difference and product loops use the second matrix's size. Only rowsa keeps the first matrix's
 * row count.
 */
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

internal sealed class _SmallBasicProgram
{
  /// <summary>
  /// Dimensions as typed by the user; they hold the first matrix's size until the second read
  /// replaces them.
  /// </summary>
  static Primitive rows;
  
  static Primitive columns;
  
  /// <summary>
  /// Copy of the first row count, taken before rows is overwritten, so the product can still span
  /// the first matrix's rows.
  /// </summary>
  static Primitive rowsa;
  
  static Primitive i;
  
  static Primitive j;
  
  static Primitive matrixa;
  
  static Primitive matrixb;
  
  static Primitive add;
  
  static Primitive subt;
  
  static Primitive k;
  
  static Primitive mult;
  
  internal static void _Main()
  {
    SmallBasicApplication.BeginProgram();
    TextWindow.ForegroundColor = "yellow";
    TextWindow.Write("Enter the row dimension of the matrix: ");
    rows = TextWindow.Read();
    TextWindow.Write("Enter the column dimension of the matrix: ");
    columns = TextWindow.Read();
    rowsa = rows;
    TextWindow.WriteLine("");
    TextWindow.ForegroundColor = "cyan";
    // Indices start at 1 and run up to and including the entered count, comparing the read text as
    // a number.
    for (i = 1; Primitive.ConvertToBoolean(i <= rows); i += 1d)
    {
      for (j = 1; Primitive.ConvertToBoolean(j <= columns); j += 1d)
      {
        // Updating a cell takes the row array, sets column j in it, then stores that row back at
        // index i; GetRandomNumber(10) yields values from 1 to 10.
        matrixa = Primitive.SetArrayValue(Primitive.SetArrayValue(Math.GetRandomNumber(10), Primitive.GetArrayValue(matrixa, i), j), matrixa, i); // Generate a random number for each element of the array.
        TextWindow.Write("| " + Primitive.GetArrayValue(Primitive.GetArrayValue(matrixa, i), j) + "  "); // Print this array.
      }
      TextWindow.WriteLine("");
    }
    TextWindow.WriteLine("");
    TextWindow.ForegroundColor = "yellow";
    TextWindow.Write("Enter the row dimension of the matrix: ");
    rows = TextWindow.Read();
    TextWindow.Write("Enter the column dimension of the matrix: ");
    columns = TextWindow.Read();
    TextWindow.WriteLine("");
    TextWindow.ForegroundColor = "cyan";
    // The second matrix is sized by the dimensions just read, not by the first matrix's.
    for (i = 1; Primitive.ConvertToBoolean(i <= rows); i += 1d)
    {
      for (j = 1; Primitive.ConvertToBoolean(j <= columns); j += 1d)
      {
        matrixb = Primitive.SetArrayValue(Primitive.SetArrayValue(Math.GetRandomNumber(10), Primitive.GetArrayValue(matrixb, i), j), matrixb, i); // Generate a random number for each element of the array.
        TextWindow.Write("| " + Primitive.GetArrayValue(Primitive.GetArrayValue(matrixb, i), j) + "  "); // Print this array.
      }
      TextWindow.WriteLine("");
    }
    TextWindow.WriteLine("");
    TextWindow.ForegroundColor = "yellow";
    TextWindow.WriteLine("Addition for matrices"); // Heading for the matrix addition.
    TextWindow.WriteLine("");
    TextWindow.ForegroundColor = "cyan";
    // Both operand matrices are read at the same i, j over the second matrix's size.
    for (i = 1; Primitive.ConvertToBoolean(i <= rows); i += 1d)
    {
      for (j = 1; Primitive.ConvertToBoolean(j <= columns); j += 1d)
      {
        add = Primitive.SetArrayValue(Primitive.SetArrayValue(Primitive.GetArrayValue(Primitive.GetArrayValue(matrixa, i), j) + Primitive.GetArrayValue(Primitive.GetArrayValue(matrixb, i), j), Primitive.GetArrayValue(add, i), j), add, i); // Add matrixb to matrixa and store in add.
        TextWindow.Write("| " + Primitive.GetArrayValue(Primitive.GetArrayValue(add, i), j) + "  "); // Print this array from the result array.
      }
      TextWindow.WriteLine("");
    }
    TextWindow.WriteLine("");
    TextWindow.ForegroundColor = "yellow";
    TextWindow.WriteLine("Subtraction for matrices"); // Heading for the matrix subtraction.
    TextWindow.WriteLine("");
    TextWindow.ForegroundColor = "cyan";
    for (i = 1; Primitive.ConvertToBoolean(i <= rows); i += 1d)
    {
      for (j = 1; Primitive.ConvertToBoolean(j <= columns); j += 1d)
      {
        subt = Primitive.SetArrayValue(Primitive.SetArrayValue(Primitive.GetArrayValue(Primitive.GetArrayValue(matrixa, i), j) - Primitive.GetArrayValue(Primitive.GetArrayValue(matrixb, i), j), Primitive.GetArrayValue(subt, i), j), subt, i); // Subtract matrixb from matrixa and store in subt.
        TextWindow.Write("| " + Primitive.GetArrayValue(Primitive.GetArrayValue(subt, i), j) + "  "); // Print this array from the result array.
      }
      TextWindow.WriteLine("");
    }
    TextWindow.ForegroundColor = "yellow";
    TextWindow.WriteLine("");
    TextWindow.WriteLine("Multiplication for matrices"); // Heading for the matrix multiplication.
    TextWindow.ForegroundColor = "cyan";
    // The result has rowsa rows and columns columns; k walks the shared inner dimension, taken as
    // the second matrix's row count.
    for (i = 1; Primitive.ConvertToBoolean(i <= rowsa); i += 1d)
    {
      for (j = 1; Primitive.ConvertToBoolean(j <= columns); j += 1d)
      {
        for (k = 1; Primitive.ConvertToBoolean(k <= rows); k += 1d)
        {
          // Each k adds one product to the cell, e.g. a row (2, 3) and a column (4, 5) give 2×4 +
          // 3×5 = 23.
          mult = Primitive.SetArrayValue(Primitive.SetArrayValue(Primitive.GetArrayValue(Primitive.GetArrayValue(mult, i), j) + Primitive.GetArrayValue(Primitive.GetArrayValue(matrixa, i), k) * Primitive.GetArrayValue(Primitive.GetArrayValue(matrixb, k), j), Primitive.GetArrayValue(mult, i), j), mult, i); // Multiply matrixa by matrixb and accumulate in mult.
        }
        TextWindow.Write(Primitive.GetArrayValue(Primitive.GetArrayValue(mult, i), j) + "  "); // Print this array from the result array.
      }
      TextWindow.WriteLine("");
    }
    // Waits for a key while the text window is shown, so the results stay visible before the
    // program ends.
    TextWindow.PauseIfVisible();
    SmallBasicApplication.EndProgram();
  }
}
