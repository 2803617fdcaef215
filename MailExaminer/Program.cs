using System;
using System.Linq;

namespace MailExaminer
{
    /// <summary>
    /// The start of MailExaminer: one command a job; each creates the parts' own classes and sets them going.
    /// </summary>
    internal static class Program
    {
        private const string Usage = @"usage: MailExaminer <command> [arguments]
  image <file>                          the metadata ImageItem.GetImageItem reads from a picture
  id <unique-id>                        the parts of a mailbox, folder, item or attachment ID";

        [STAThread]
        private static int Main(string[] p_args)
        {
            if (p_args.Length == 0)
            {
                Console.WriteLine(Usage);
                return 1;
            }
            string[] args = p_args.Skip(1).ToArray();
            switch (p_args[0])
            {
                case "image": return ItemCommands.Image(args);
                case "id": return ItemCommands.Id(args);
                default:
                    Console.WriteLine(Usage);
                    return 1;
            }
        }
    }
}
