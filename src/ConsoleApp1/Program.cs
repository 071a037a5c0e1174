/*
 * Takes a MAC address and an admin state from the command line and prints every interface's
 * physical address and name. For each interface whose address matches, it runs netsh elevated to
 * set that interface's admin state.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;

namespace ConsoleApp1
{
    class Program
    {
        static void Main(string[] args)
        {
            // Fewer than two arguments throws IndexOutOfRangeException.
            string macAddress = args[0].Trim();
            string status = args[1].Trim();

            // The state is pasted into netsh's arguments, so only letters pass. For example,
            // "disable" passes, while "enable 1" exits silently.
            if (!status.All(char.IsLetter))
            {
                return;
            }
            
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    Console.WriteLine(networkInterface.GetPhysicalAddress() + ", " + networkInterface.Name);
                    // PhysicalAddress.ToString gives uppercase hex with no separators, such as
                    // "00155D012345". The comparison is exact, so "00-15-5D-01-23-45" never
                    // matches.
                    if (networkInterface.GetPhysicalAddress().ToString().Equals(macAddress))
                    {
                        // Quotes are stripped from the name so it cannot end the quoted argument
                        // early. With shell execute, "runas" requests elevation.
                        var psi = new ProcessStartInfo()
                        {
                            FileName = "netsh.exe",
                            UseShellExecute = true,
                            Arguments = "interface set interface name=\"" + networkInterface.Name.Replace("\"", "") + "\" admin=" + status.ToUpper(),
                            Verb = "runas"
                        };
                        var proc = new Process() { StartInfo = psi };
                        proc.Start();
                        // Waiting lets each matching interface finish before the next one runs.
                        proc.WaitForExit();
                    }

                }
            }
        }    
    }
}
