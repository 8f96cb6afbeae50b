/*
 * Runs the system arp -a command, captures its standard output and turns rows into ArpEntity
 * objects. Only rows whose IP contains the first three octets of a given address are kept.
 */
using System.Text.RegularExpressions;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System;

namespace MPlayer.Net
{
    public class ArpHelper
    {
        public static List<ArpEntity> GetArpResult(IPAddress ipaddr)
        {
            ProcessStartInfo start = new ProcessStartInfo();

            start.FileName = "arp";
            start.Arguments = "-a";
            start.CreateNoWindow = true;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;

            // ReadToEnd waits for the end of the output, so the process has finished writing
            // before Close and parsing.
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.Close();
                return ParseArpResult(output, ipaddr);
            }
        }

        private static List<ArpEntity> ParseArpResult(string output, IPAddress ipaddr)
        {
            // The output is split into lines, and each line is broken on whitespace. Only rows of
            // exactly three fields are kept, which drops lines with any other field count.
            var lines = output.Split(new char[] { '\n' }).Where(l => !string.IsNullOrWhiteSpace(l));
            // The filter uses the first three address bytes, so an address a.b.c.d keeps rows
            // whose first field contains "a.b.c.".
            byte[] addr = ipaddr.GetAddressBytes();
            return lines.Select(line =>
            {
                return Regex.Split(line, @"\s+").Where(i => !string.IsNullOrWhiteSpace(i)).ToList();
            })
                .Where(items => items.Count == 3)
                .Where(items => items[0].IndexOf(string.Format("{0}.{1}.{2}.", addr[0], addr[1], addr[2])) >= 0)
                .Select(items => new ArpEntity
                {
                    Ip = items[0],
                    MacAddress = items[1],
                    Type = items[2]
                }).ToList();
        }
    }
}
