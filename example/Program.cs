/*
 * Sets up the drive the way the host does and runs the plug-in's three protection services on it
 * from the console. A kernel gets a function manager at a fixed path, and a root device brick gets
 * the drive as a sub-device named "ATV31". Four command names map to action codes for the ask
 * service, and create and delete run their own services. Each line read is trimmed and dispatched,
 * and any other text prints the usage again.
 */
using System;
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using DD.FM.Architecture;
using DD.SysDev.Device;

namespace ATV31Protection.Example
{
    /// <summary>
    /// Does the host's part: places the function manager, creates the drive and the plug-in's
    /// three services on it, then runs them on the commands read from standard input.
    /// </summary>
    internal static class Program
    {
        private const string cFunctionManagerBrickPath = "ATV31#FunctionModule#FunctionModule.DD.UserFunctions";

        private const string cUsage = "Commands: edit, upload, download, connect, create, delete, quit";

        private static void Main()
        {
            Kernel kernel = new Kernel();
            // The tests' TestDrive registers the function manager at this same path.
            kernel.ElementsProvider.AddElement(cFunctionManagerBrickPath, new FunctionsManagerBrick());
            // A new stub brick holds no parameter words, so the password and rights words both
            // read 0 until something writes them.
            DeviceBrick drive = new DeviceBrick(new DeviceBrick(kernel), "ATV31");

            ProtectionAskPassword askPassword = new ProtectionAskPassword(drive);
            ProtectionCreatePassword createPassword = new ProtectionCreatePassword(drive);
            ProtectionDeletePassword deletePassword = new ProtectionDeletePassword(drive);

            Dictionary<string, ushort> actions = new Dictionary<string, ushort>
            {
                { "edit", ProtectionAskPassword.PROTECTION_ACTION_EDIT_CONF },
                { "upload", ProtectionAskPassword.PROTECTION_ACTION_UPLOAD },
                { "download", ProtectionAskPassword.PROTECTION_ACTION_DOWNLOAD },
                { "connect", ProtectionAskPassword.PROTECTION_ACTION_CONNECT_DEVICE },
            };

            Console.WriteLine(cUsage);
            string command;
            // ReadLine gives null at the end of input, which ends the loop just as "quit" does;
            // the line is trimmed before that comparison and before the lookup, so " edit " still
            // matches.
            while (((command = Console.ReadLine()) != null) && ((command = command.Trim()) != "quit"))
            {
                ushort action;
                if (actions.TryGetValue(command, out action))
                    Console.WriteLine(command + ": " + ((bool)askPassword.Execute(action)[0] ? "may go ahead" : "refused"));
                else if (command == "create")
                    Console.WriteLine("create returned " + createPassword.Execute());
                else if (command == "delete")
                    Console.WriteLine("delete returned " + deletePassword.Execute());
                else
                    Console.WriteLine(cUsage);
            }
        }
    }
}
