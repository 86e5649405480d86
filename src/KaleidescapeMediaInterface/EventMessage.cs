/*
 * Parses one line from the player into its device id, sequence number, status code, message name
 * and remaining parameters, and checks the two-digit checksum after the final unescaped slash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace KaleidescapeMediaInterface
{
    /// <summary>
    /// One line from the player: device/sequence/status:NAME:field:...:/checksum
    /// </summary>
    public class EventMessage
    {
        public String deviceid;
        public String sequencenumber;
        public String statuscode;
        public String messagename;
        public bool isvalidchecksum;
        public List<String> responseparameters;

        internal EventMessage(String line)
        {
            // Splitting into at most three pieces keeps any '/' in the body inside head[2]; a line
            // needs at least two '/' or head[1] is out of range.
            String[] head = line.Split(new char[] { '/' }, 3);
            deviceid = head[0];
            sequencenumber = head[1];

            //split the rest on unescaped ':' up to the unescaped '/' before the checksum
            List<String> fields = new List<String>();
            StringBuilder field = new StringBuilder();
            // Scanning starts just after "device/sequence/": for "01/1/000:..." that is 2 + 1 + 2
            // = 5, the first '0' of the status.
            int i = head[0].Length + head[1].Length + 2;
            // The loop stops on the first unescaped '/' and leaves i there, so the checksum is the
            // text after it; with no '/', i reaches the end and the checksum counts as invalid.
            for (; i < line.Length && line[i] != '/'; i++)
            {
                // A backslash takes the next character literally, so "\:" and "\/" neither split a
                // field nor end the body; a backslash as the last character is kept as-is.
                if (line[i] == '\\' && i + 1 < line.Length)
                {
                    field.Append(line[++i]);
                }
                else if (line[i] == ':')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(line[i]);
                }
            }

            //the checksum is the sum of the characters before the '/', modulo 100
            isvalidchecksum = i < line.Length && line.Substring(i + 1) == (line.Substring(0, i).Sum(c => c) % 100).ToString("D2");

            // Missing fields give "" rather than throwing; an error reply such as "010:Invalid
            // request:" yields the name "Invalid request" and no parameters.
            statuscode = fields.Count > 0 ? fields[0] : "";
            messagename = fields.Count > 1 ? fields[1] : "";
            responseparameters = fields.Skip(2).ToList();
        }
    }
}
