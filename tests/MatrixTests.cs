/*
 * Drives the whole program through redirected standard input and output and checks the printed
 * matrices by pulling every integer out of the text. Run supplies the input, calls _Main and
 * returns all that was written. The first test splits the output at the three section headings.
 * The second checks that empty input still reaches the last heading.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class MatrixTests
{
  static string Run(string input)
  {
    StringWriter output = new StringWriter();
    Console.SetIn(new StringReader(input));
    Console.SetOut(output);
    _SmallBasicProgram._Main();
    return output.ToString();
  }

  static int[] Numbers(string text)
  {
    // The optional minus keeps negative differences, so "-3" is read as -3 rather than 3.
    return Regex.Matches(text, @"-?\d+").Select(m => int.Parse(m.Value)).ToArray();
  }

  [Fact]
  public void PrintsBothMatricesThenTheirSumDifferenceAndProduct()
  {
    string[] parts = Run("10\n10\n10\n10\n").Split(new[] { "Addition", "Subtraction", "Multiplication" }, StringSplitOptions.None);
    string[] rows = parts[0].Split('\n').Where(l => l.StartsWith("| ")).ToArray();
    Assert.Equal(20, rows.Length);
    Assert.All(rows, r => Assert.Equal(10, Numbers(r).Length));
    int[] ab = Numbers(parts[0]), sum = Numbers(parts[1]), diff = Numbers(parts[2]), product = Numbers(parts[3]);
    Assert.Equal(Enumerable.Range(1, 10), ab.Distinct().OrderBy(n => n));
    Assert.Equal(new[] { 100, 100, 100 }, new[] { sum.Length, diff.Length, product.Length });
    for (int e = 0; e < 100; e++)
    {
      Assert.Equal(ab[e] + ab[100 + e], sum[e]);
      Assert.Equal(ab[e] - ab[100 + e], diff[e]);
      // Entry e is at row e / 10 and column e % 10. For e = 23, row 2 of A (indices 20 to 29)
      // pairs with column 3 of B (indices 103, 113 and on to 193).
      Assert.Equal(Enumerable.Range(0, 10).Sum(k => ab[e / 10 * 10 + k] * ab[100 + k * 10 + e % 10]), product[e]);
    }
    // A 2x3 times B 3x4 is 2x4; the arrays keep the run above, so only the shape is checked.
    string[] lines = Run("2\n3\n3\n4\n").Split("Multiplication")[1].Split('\n');
    Assert.Equal(new[] { 4, 4 }, lines.Skip(1).Where(l => l != "").Select(l => Numbers(l).Length));
  }

  [Fact]
  public void EndsWhenInputRunsOut()
  {
    Assert.EndsWith("Multiplication for matrices\n", Run(""));
  }
}
