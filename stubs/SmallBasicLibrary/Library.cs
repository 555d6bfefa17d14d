// Stand-in for Microsoft's Small Basic library (SmallBasicLibrary.dll): only the members that
// src/Matrix_add_subs_multi.cs calls, written from those calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
  public struct Primitive
  {
    string text;

    Dictionary<string, Primitive> items;

    public static implicit operator Primitive(string text)
    {
      return new Primitive { text = text };
    }

    public static implicit operator Primitive(double number)
    {
      return number.ToString(CultureInfo.InvariantCulture);
    }

    static bool IsNumber(Primitive p, out double number)
    {
      number = 0;
      return p.items == null && (string.IsNullOrEmpty(p.text) || double.TryParse(p.text, NumberStyles.Float, CultureInfo.InvariantCulture, out number));
    }

    internal static double Number(Primitive p)
    {
      IsNumber(p, out double number);
      return number;
    }

    public static Primitive operator +(Primitive a, Primitive b)
    {
      if (IsNumber(a, out double x) && IsNumber(b, out double y))
      {
        return x + y;
      }
      return a.ToString() + b.ToString();
    }

    public static Primitive operator -(Primitive a, Primitive b)
    {
      return Number(a) - Number(b);
    }

    public static Primitive operator *(Primitive a, Primitive b)
    {
      return Number(a) * Number(b);
    }

    public static Primitive operator <=(Primitive a, Primitive b)
    {
      return Number(a) <= Number(b) ? "True" : "False";
    }

    public static Primitive operator >=(Primitive a, Primitive b)
    {
      return Number(a) >= Number(b) ? "True" : "False";
    }

    public static bool ConvertToBoolean(Primitive p)
    {
      return p.text == "True";
    }

    public static Primitive GetArrayValue(Primitive array, Primitive index)
    {
      return array.items != null && array.items.TryGetValue(index.ToString(), out Primitive value) ? value : "";
    }

    public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
    {
      Dictionary<string, Primitive> items = array.items == null ? new Dictionary<string, Primitive>() : new Dictionary<string, Primitive>(array.items);
      items[index.ToString()] = value;
      return new Primitive { items = items };
    }

    /// <summary>
    /// An array gives an empty string here, while Small Basic writes an array out as text of its
    /// index and value pairs.
    /// </summary>
    public override string ToString()
    {
      return text ?? "";
    }
  }

  public static class TextWindow
  {
    static bool used;

    public static string ForegroundColor
    {
      set
      {
        Console.ForegroundColor = Enum.Parse<ConsoleColor>(value, true);
      }
    }

    public static void Write(Primitive data)
    {
      used = true;
      Console.Write(data.ToString());
    }

    public static void WriteLine(Primitive data)
    {
      used = true;
      Console.WriteLine(data.ToString());
    }

    public static Primitive Read()
    {
      used = true;
      // Once input runs out, Console.ReadLine gives null and the value reads as empty text, which
      // the program's arithmetic treats as zero.
      return Console.ReadLine();
    }

    public static void PauseIfVisible()
    {
      if (used && !Console.IsInputRedirected && !Console.IsOutputRedirected)
      {
        Console.Write("Press any key to continue...");
        Console.ReadKey(true);
      }
    }
  }

  public static class Math
  {
    public static Primitive GetRandomNumber(Primitive max)
    {
      return Random.Shared.Next(1, (int)Primitive.Number(max) + 1);
    }
  }
}

namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    public static void BeginProgram()
    {
    }

    public static void EndProgram()
    {
      Console.ResetColor();
    }
  }
}
