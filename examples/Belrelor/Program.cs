// Example host: puts two lots and their inventory items into the record engine through Belrelor,
// exports them with DataExport, describes an item and checks packagings of a lot.
// Usage: BelrelorExample.exe [export folder]
using System;
using System.IO;
using System.Runtime.InteropServices;
using Belrelor;
using Pilot.Shared.Models;
using WebServices.Models.Mapping;
using WebServices.Services;
using WebServices.Utilities;

namespace BelrelorExample
{
    internal static class Program
    {
        /// <summary>
        /// Database number shared by every record save and read below and by the screen handed to
        /// the export.
        /// </summary>
        private const ushort Db = 1;

        /// <summary>
        /// Facility service with a single facility code, WH1, which the packaging checker receives
        /// below.
        /// </summary>
        private sealed class Facilities : IFacilityService
        {
            public FacilitiesData Data { get; } = new FacilitiesData(new[] { "WH1" });
        }

        private static unsafe int Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "BelrelorExample");

            // Lot L-1001 gets two location descriptions, one at WH1 and one at WH2, so the checker
            // has a packaging at another site to tell apart.
            ulong lot1 = SaveLot("L-1001", "LB", "50 LB BAG@WH1", "25 LB BAG@WH2");
            ulong lot2 = SaveLot("L-1002", "KG", "20 KG SACK@WH1");
            // Item I-2001 relates to both lots, and lot L-1002 also belongs to I-2002, so the
            // export carries a lot shared by two items.
            ulong inv1 = SaveInventory("I-2001", "Corn", "Sweet Gold", "Seed", "WH1", lot1, lot2);
            SaveInventory("I-2002", "Bean", "", "Seed", "WH2", lot2);

            // The screen the host hands over: a zeroed screen block on application database Db.
            IntPtr block = Marshal.AllocHGlobal(sizeof(screen_c));
            // AllocHGlobal leaves the memory uninitialised, so the block is overwritten with zeros
            // before any screen field is read; only the database number is set afterwards.
            Marshal.Copy(new byte[sizeof(screen_c)], 0, block, sizeof(screen_c));
            using (var pws = new ManagedPWS(block, true))
            {
                pws.dbapl = Db;
                DataExport.ExportData(pws, folder);
            }
            Console.WriteLine("lots.txt:");
            Console.Write(File.ReadAllText(Path.Combine(folder, "lots.txt")));
            Console.WriteLine("inventories.txt:");
            Console.Write(File.ReadAllText(Path.Combine(folder, "inventories.txt")));

            // The record is read back by the address SaveInventory returned, and the using block
            // disposes it after the description is built.
            using (RefMMD inv = RefMMD.GetMMD(Db, inv1))
            {
                Console.WriteLine("item: " + InventoryEx.ConstructVarietyDesc(inv));
            }

            using (RefMMD lot = RefMMD.GetMMD(Db, lot1))
            {
                var checker = new LotPackagingChecker(lot, new Facilities());
                Console.WriteLine("lot L-1001 packagings at facility locations: " + checker.ToDetailsString());
                // The first form matches the stored text, the second is the same 50 pounds given
                // in kilograms, and the third is the packaging stored for WH2.
                foreach (string pack in new[] { "50 LB BAG", "22.68 KG BAG", "25 LB BAG" })
                {
                    Console.WriteLine("LB " + pack + ": " + checker.Matches(UnitOfMeasure.Pound, null, PackagingUtility.TryParsePackaging(pack)));
                }
                // Passes a free-text how-packed value and no parsed packaging, to show the
                // checker's other input path.
                Console.WriteLine("LB how packed \"50 lb bag\": " + checker.Matches(UnitOfMeasure.Pound, "50 lb bag", null));
                // Same packaging as the first case but with the seed unit in place of pounds.
                Console.WriteLine("SD 50 LB BAG: " + checker.Matches(UnitOfMeasure.Seed, null, PackagingUtility.TryParsePackaging("50 LB BAG")));
            }
            return 0;
        }

        /// <summary>
        /// Subfields are 1-based, so location description i goes to subfield i + 1. For L-1001 that
        /// puts "50 LB BAG@WH1" at 1 and "25 LB BAG@WH2" at 2. The saved address is returned and
        /// the buffer is disposed after the save.
        /// </summary>
        private static ulong SaveLot(string number, string uom, params string[] locationDescs)
        {
            using (RefMMD lot = RefMMD.MakeMMD(Db, LOTMapping.File))
            {
                IMMD mmd = lot;
                mmd.PutMultilineString(LOTMapping.Fields.Number, 1, number);
                mmd.PutMultilineString(LOTMapping.Fields.Uom, 1, uom);
                for (int i = 0; i < locationDescs.Length; i++)
                {
                    mmd.PutMultilineString(LOTMapping.Fields.LocationDesc, i + 1, locationDescs[i]);
                }
                return lot.SaveMMD(Db);
            }
        }

        /// <summary>
        /// Lot addresses fill relation positions 1, 2 and on in the order given, so I-2001 holds
        /// lot1 at 1 and lot2 at 2.
        /// </summary>
        private static ulong SaveInventory(string number, string specie, string variety, string category, string location, params ulong[] lots)
        {
            using (RefMMD inv = RefMMD.MakeMMD(Db, INVENTORYMapping.File))
            {
                IMMD mmd = inv;
                mmd.PutMultilineString(INVENTORYMapping.Fields.Number, 1, number);
                mmd.PutMultilineString(INVENTORYMapping.Fields.Specie, 1, specie);
                mmd.PutMultilineString(INVENTORYMapping.Fields.Variety, 1, variety);
                mmd.PutMultilineString(INVENTORYMapping.Fields.Category, 1, category);
                mmd.PutMultilineString(INVENTORYMapping.Fields.Location, 1, location);
                for (int i = 0; i < lots.Length; i++)
                {
                    mmd.PutRelation(INVENTORYMapping.Relations.Lot, i + 1, lots[i]);
                }
                return inv.SaveMMD(Db);
            }
        }
    }
}
