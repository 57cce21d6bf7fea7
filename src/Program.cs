/*
 * Rewrites the file named by the single argument in place, decoding it as Windows-1252 and saving
 * the same text as UTF-16, with failures reported on the console.
 */
using System;
using System.IO;
using System.Text;

namespace AnsiToUni
{
  class Program
  {
    static void Main(string[] args)
    {
      // Without this provider, .NET Core cannot supply code page 1252 and GetEncoding throws.
      Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
      if (args.Length == 1)
      {
        Console.WriteLine("Converting " + args[0] + " to Unicode.");
        try
        {
          string text;
          using (StreamReader reader = new StreamReader(args[0], Encoding.GetEncoding(1252)))
          {
            // The whole text is read and the reader closed before the writer reopens the same
            // path, because the writer truncates it.
            text = reader.ReadToEnd();
          }

          using (StreamWriter writer = new StreamWriter(args[0], false, Encoding.Unicode))
          {
            writer.Write(text);
          }
        }
        catch (Exception e)
        {
          Console.WriteLine("Error converting file");
          Console.WriteLine("\tFile:" + args[0]);
          Console.WriteLine("\tError:" + e.Message);
        }
      }
      else
      {
        Console.WriteLine("Error: Must provide file path name to be converted to Unicode.");
        Console.WriteLine("Syntax: AnsiToUni [target name]");
      }
    }
  }
}
