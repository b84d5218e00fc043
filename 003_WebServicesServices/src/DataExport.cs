/*
 * Writes two text files of C# initializer lines from the database reached through pws.dbapl:
 * lots.txt with one line per lot from the lot index, then inventories.txt with one line per
 * inventory from the inventory index. The lot pass must run first, because it fills the map that
 * inventory lines use to refer to lots by position.
 */
using Belrelor;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WebServices.Models.Mapping;
using WebServices.Native;

namespace WebServices.Services
{
    class DataExport
    {
        public static void ExportData(ManagedPWS pws, string folderPath)
        {
            ushort dbapl = pws.dbapl;

            string lotsTxtPath = Path.Combine(folderPath, "lots.txt");
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            // Maps each lot's record address to its 1-based line position, e.g. the third lot
            // stepped gets 3.
            var lotDMAIndices = new Dictionary<ulong, int>();
            using (var lotsWriter = new StreamWriter(lotsTxtPath))
            {
                ManagedMMD lotIx1 = ManagedGlobalDatabases.LotIx1(dbapl);
                // Starts zeroed, and the same array is passed to every IndexStep call of this
                // walk.
                byte[] lotKey = new byte[40];
                int i = 1;
                short ixsrch = 1;
                while (true)
                {
                    ulong lotDMA = Record.IndexStep(dbapl, lotIx1.Native, lotKey, ixsrch);
                    // A zero address ends the walk, so an empty index yields an empty lots.txt.
                    if (lotDMA == 0)
                    {
                        break;
                    }

                    using (RefMMD lotMMD = RefMMD.GetMMD(dbapl, lotDMA))
                    {
                        string number = LOTMapping.Fields.GetNumber(lotMMD);

                        lotDMAIndices[lotDMA] = i;

                        // i starts at 1 and rises by one per lot, giving lots[1], lots[2] and so
                        // on.
                        lotsWriter.WriteLine($"         lots[{i}] = new TestLot(\"{number}\");");
                        i++;
                    }
                }
                lotsWriter.Flush();
            }

            string invenTxtPath = Path.Combine(folderPath, "inventories.txt");
            var invDMAIndices = new Dictionary<ulong, int>();
            using (var invenWriter = new StreamWriter(invenTxtPath))
            {
                ManagedMMD invIx1 = ManagedGlobalDatabases.InvIx1(dbapl);
                byte[] invKey = new byte[40];
                int i = 1;
                short ixsrch = 1;
                while (true)
                {
                    ulong invDMA = Record.IndexStep(dbapl, invIx1.Native, invKey, ixsrch);
                    if (invDMA == 0)
                    {
                        break;
                    }

                    using (RefMMD invMMD = RefMMD.GetMMD(dbapl, invDMA))
                    {
                        string number = INVENTORYMapping.Fields.GetNumber(invMMD);
                        string specie = INVENTORYMapping.Fields.GetSpecie(invMMD);
                        string variety = INVENTORYMapping.Fields.GetVariety(invMMD);
                        string category = INVENTORYMapping.Fields.GetCategory(invMMD);
                        string location = INVENTORYMapping.Fields.GetLocation(invMMD);
                        // Select is lazy, so the lookup runs when string.Join builds the line
                        // below; a related lot missing from the lot pass throws
                        // KeyNotFoundException there.
                        var lotIndexes = INVENTORYMapping.Relations.GetLot(invMMD).Select(r => lotDMAIndices[r]);

                        invDMAIndices[invDMA] = i;
                        // Doubled braces emit literal braces, so related lots at positions 2 and 5
                        // give new List<ulong> { 2, 5 }.
                        var line = $"inventoryItems[{i}] = new TestInventory(\"{number}\", \"{specie}\", \"{variety}\", \"{category}\", \"{location}\", new List<ulong> {{ {string.Join(", ", lotIndexes)} }});";
                        invenWriter.WriteLine(line);
                        i++;
                    }
                }
                invenWriter.Flush();
            }
        }
    }
}
