/*
 * Starts the main form and passes it the first command-line argument, if there is one.
 */
using System;
using System.Windows.Forms;

namespace PocketFreemind
{
  internal static class Program
  {

    [MTAThread]
    static void Main(string[] args)
    {
      PocketFreemindForm f = (args.Length > 0 ? new PocketFreemindForm(args[0]) : new PocketFreemindForm());

      Application.Run(f);
    }
  }
}
