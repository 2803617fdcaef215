/*
 * Dispatches one command-line job: the first argument picks the command, the remaining arguments
 * go to its handler, and the handler's return value becomes the process exit code. With no
 * arguments or an unknown command, the usage text is printed and 1 is returned. Only a mistyped
 * enum value is turned into a one-line message; any other exception leaves Main unhandled.
 */
using System;
using System.Linq;

namespace MailExaminer
{
    /// <summary>
    /// The start of MailExaminer: one command a job; each creates the parts' own classes and sets them going.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The usage text takes in the scan commands' own usage lines, so the help also lists
        /// login, scan and browse, which are dispatched below. The same text is printed when there
        /// are no arguments and when the command is unknown.
        /// </summary>
        private const string Usage = @"usage: MailExaminer <command> [arguments]
" + ScanCommands.Usage + @"
  migrate <source site> <user> <password> <destination site> <user> <password> [options]   the scanner joined to SPWriter (`migrate` alone lists the options)
  users <site> <user> <password>        the site's groups and users (ISharepointWriter.GetSiteUserList)
  image <file>                          the metadata ImageItem.GetImageItem reads from a picture
  id <unique-id>                        the parts of a mailbox, folder, item or attachment ID
  licence <operation> [args]            licence management through LicUtil (`licence` alone lists the operations)
  alert <caption> <message> [choice icon] [--link <text> <value>] [--company <name>]   SysUtil.ShowAlert; prints the DialogResult
  long-alert|flat-alert <company> <product> <message> <choice> <icon>   ShowLongAlert / ShowLongAlertFlat
  about <product> <version> <website> [<company>|<year>]   SysUtil.ShowAboutUs
  prerequisites <check,...> [once|always] [32bit]   SysUtil.CheckPrerequisite(32BitProcess); prints the rows
  message-alert <brand> <choice> <caption> <text> <type>   SysMessageAlert.ShowDialog
  batch-browse                          the SysBatchBrowse control in a window; prints the chosen paths
  full-version                          SysUtil.IsFullVersion
  kill <process name prefix>            SysUtil.FindAndKillProcess";

        /// <summary>
        /// A single-threaded apartment main thread is what Windows Forms dialogs and COM controls
        /// expect, and the alert, about, message-alert and batch-browse commands show windows.
        /// </summary>
        [STAThread]
        private static int Main(string[] p_args)
        {
            if (p_args.Length == 0)
            {
                Console.WriteLine(Usage);
                return 1;
            }
            // Drops the command name: for "users site u p" the handler receives only site, u and
            // p.
            string[] args = p_args.Skip(1).ToArray();
            // Only ArgumentExceptions whose stack trace passes through System.Enum are caught
            // below; every other exception from a handler propagates out of Main.
            try
            {
                // The command name is matched exactly and case-sensitively, so "Scan" falls to the
                // default branch and prints the usage.
                switch (p_args[0])
                {
                    case "login": return ScanCommands.Login(args);
                    case "scan": return ScanCommands.Scan(args);
                    case "browse": return ScanCommands.Browse(args);
                    case "migrate": return MigrateCommands.Migrate(args);
                    case "users": return MigrateCommands.Users(args);
                    case "image": return ItemCommands.Image(args);
                    case "id": return ItemCommands.Id(args);
                    case "licence": return LicenceCommands.Licence(args);
                    case "alert": return DialogCommands.Alert(args);
                    case "long-alert": return DialogCommands.LongAlert(args);
                    case "flat-alert": return DialogCommands.FlatAlert(args);
                    case "about": return DialogCommands.About(args);
                    case "prerequisites": return DialogCommands.Prerequisites(args);
                    case "message-alert": return DialogCommands.MessageAlert(args);
                    case "batch-browse": return DialogCommands.BatchBrowse(args);
                    case "full-version": return DialogCommands.FullVersion(args);
                    case "kill": return DialogCommands.Kill(args);
                    default:
                        Console.WriteLine(Usage);
                        return 1;
                }
            }
            catch (ArgumentException ex) when (ex.StackTrace.Contains("System.Enum."))
            {
                // a mistyped option value (Enum.Parse) gets one line, not a stack trace
                Console.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
