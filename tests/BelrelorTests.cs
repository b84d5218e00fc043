// Belrelor.dll (002 + 004) and WebServices.Services (003), driven the way their callers use them,
// over the in-memory record engine stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Belrelor;
using Belrelor.PwsViews;
using Belrelor.Wia;
using Pilot.Shared.Models;
using WebServices.Models.Mapping;
using WebServices.Services;
using WebServices.Utilities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests that drive the record, screen, global, preference, lock, WIA and export calls the way
    /// their callers do, and check the values that come back. The class is unsafe because it takes
    /// sizeof(screen_c), writes through a global_struct pointer and passes IWiaPropertyStorage
    /// pointers.
    /// </summary>
    public unsafe class BelrelorTests
    {
        /// <summary>
        /// Allocates an unmanaged block the size of screen_c and fills it with zero bytes, because
        /// AllocHGlobal does not clear memory and every screen field must start at zero. The block
        /// is then wrapped in a ManagedPWS, and dbapl is set on it afterwards. Callers release it
        /// through Destroy or by disposing the screen.
        /// </summary>
        private static ManagedPWS NewScreen(ushort dbapl)
        {
            IntPtr block = Marshal.AllocHGlobal(sizeof(screen_c));
            Marshal.Copy(new byte[sizeof(screen_c)], 0, block, sizeof(screen_c));
            return new ManagedPWS(block, true) { dbapl = dbapl };
        }

        /// <summary>
        /// Builds a record in the given file and writes each field's text into subfield 1. It then
        /// adds the related numbers at positions 1, 2 and so on under one relation. It saves to db
        /// and returns the number SaveMMD gives, which the tests pass to GetMMD as the dma. The
        /// relation number only matters when related is non-empty.
        /// </summary>
        private static ulong Save(ushort db, ushort file, Dictionary<int, string> fields, int relation = 0, params ulong[] related)
        {
            using (RefMMD rec = RefMMD.MakeMMD(db, file))
            {
                IMMD mmd = rec;
                foreach (var kv in fields)
                {
                    mmd.PutMultilineString(kv.Key, 1, kv.Value);
                }
                for (int i = 0; i < related.Length; i++)
                {
                    mmd.PutRelation(relation, i + 1, related[i]);
                }
                return rec.SaveMMD(db);
            }
        }

        /// <summary>
        /// Minimal IFacilityService whose Data holds just the locations passed in, so a test
        /// controls which locations LotPackagingChecker treats as the facility's.
        /// </summary>
        private sealed class Facilities : IFacilityService
        {
            public Facilities(params string[] locations) { Data = new FacilitiesData(locations); }
            public FacilitiesData Data { get; }
        }

        [Fact]
        public void Records_FieldsAndRelations_SaveAndReadBackThroughBothViews()
        {
            const ushort db = 11;
            ulong dma;
            using (RefMMD rec = RefMMD.MakeMMD(db, 50))
            {
                IMMD mmd = rec;
                // Mono decodes stored text as UTF-8 or ASCII, where the default delimiter byte 0xFF does not
                // come back as the character it was, so this uses an ASCII delimiter.
                mmd.PutMultilineString(1, 1, "first line\nsecond line", (sbyte)'~');
                // Field 2 gets subfields 2 and 3 only, so subfield 1 stays empty. It reads back as
                // "" from GetSubfieldArray and as null from GetField32.
                mmd.PutMultilineString(2, 2, "42");
                mmd.PutMultilineString(2, 3, "x");
                // Added as 700 then 500, but read back as 500, 700, so the stored order does not
                // follow the order of the calls.
                mmd.AddRelation(3, 700);
                mmd.AddRelation(3, 500);
                dma = rec.SaveMMD(db);
            }

            using (RefMMD rec = RefMMD.GetMMD(db, dma))
            {
                // A second view over the same native record, to check that ManagedMMD reads what
                // RefMMD wrote.
                IMMD view = new ManagedMMD(rec.Native);
                // GetFieldString returns the stored text with the '~' delimiter in place of the
                // newline. GetMultilineString, given the same delimiter, turns it back into a
                // newline.
                Assert.Equal("first line~second line", view.GetFieldString(1, 1));
                Assert.Equal("first line\nsecond line", view.GetMultilineString(1, 1, (sbyte)'~'));
                Assert.Equal(new[] { "", "42", "x" }, view.GetSubfieldArray(2));
                Assert.Equal(42, view.GetField32(2, 2));
                Assert.Null(view.GetField32(2, 1));
                Assert.Equal(new ulong[] { 500, 700 }, rec.GetRelations(3));

                // Inserting 600 at position 2 gives 500, 600, 700. Deleting position 1 then
                // removes 500, and DeleteRelation reports true.
                view.AddRelation(3, 2, 600);
                Assert.True(rec.DeleteRelation(3, 1));
                Assert.Equal(new ulong[] { 600, 700 }, rec.GetRelations(3));
            }
        }

        [Fact]
        public void Records_AddRelationAtAPosition_GoesInThere()
        {
            using (RefMMD rec = RefMMD.MakeMMD(11, 50))
            {
                IMMD mmd = rec;
                mmd.AddRelation(3, 700);
                mmd.AddRelation(3, 500);
                // A position overrides the ordering: 600 lands at position 2, between the existing
                // 500 and 700.
                mmd.AddRelation(3, 2, 600);
                Assert.Equal(new ulong[] { 500, 600, 700 }, rec.GetRelations(3));
            }
        }

        [Fact]
        public void Records_AllSubfieldsString_JoinsEverySubfield()
        {
            using (RefMMD rec = RefMMD.MakeMMD(11, 50))
            {
                IMMD mmd = rec;
                // Subfield 1 keeps its trailing space, so joining both subfields gives "North
                // Yard" with no separator added.
                mmd.PutMultilineString(4, 1, "North ");
                mmd.PutMultilineString(4, 2, "Yard");
                Assert.Equal("North Yard", mmd.GetAllSubfieldsString(4));
                Assert.Equal("North Yard", new ManagedMMD(rec.Native).GetAllSubfieldsString(4));
            }
        }

        [Fact]
        public void Records_FixedDateAndTime_UseDaysFrom1900AndMinutes()
        {
            const ushort file = 51;
            // Defines fields 5 and 6 of file 51 before the record is made, so the fixed-field puts
            // and gets below have somewhere to go.
            Module1.fddef(file, 5, 2);
            Module1.fddef(file, 6, 2);
            using (RefMMD rec = RefMMD.MakeMMD(11, file))
            {
                var at = new DateTime(2024, 2, 29, 13, 45, 0);
                rec.PutFixedFieldDateTime(5, 6, at);
                // A date is stored as the whole days since 1900-01-01 plus 2, so 1900-01-01 itself
                // stores 2. A time is stored as minutes since midnight, so 13:45 stores 13 × 60 +
                // 45 = 825.
                Assert.Equal((ushort)((at.Date - new DateTime(1900, 1, 1)).TotalDays + 2), rec.GetFixedFieldU16(5));
                Assert.Equal((ushort)(13 * 60 + 45), rec.GetFixedFieldU16(6));

                IMMD view = new ManagedMMD(rec.Native);
                Assert.Equal(at, view.GetFixedDateTime(5, 6));
                view.PutFixedFieldDate(5, new DateTime(1900, 1, 1));
                Assert.Equal((ushort)2, rec.GetFixedFieldU16(5));
                // A null time clears the field, and GetFixedTime then returns null.
                view.PutFixedFieldTime(6, null);
                Assert.Null(rec.GetFixedTime(6));
            }
        }

        [Fact]
        public void Screens_ScreenFieldsAndRecordsKeepTheirValues_DestroyLetsGo()
        {
            ManagedPWS pws = NewScreen(12);
            // A 100-character name is cut to 79 characters when stored.
            pws.ScreenName = new string('S', 100);
            Assert.Equal(new string('S', 79), pws.ScreenName);
            Assert.Equal((ushort)12, pws.dbapl);

            using (RefMMD screenRecord = RefMMD.MakeMMD())
            using (RefMMD currentRecord = RefMMD.MakeMMD())
            {
                // ScreenMMD and ScreenRCD hand back the same native pointers they were given.
                pws.ScreenMMD = new ManagedMMD(screenRecord.Native);
                pws.ScreenRCD = new ManagedMMD(currentRecord.Native);
                Assert.Equal(screenRecord.Native, pws.ScreenMMD.Native);
                Assert.Equal(currentRecord.Native, pws.ScreenRCD.Native);
            }

            var view = new PwsWebServiceView(pws.Native) { WebPopupMsgID = 70001 };
            // 70001 reads back as 70001 − 65536 = 4465, so the stored ID wraps modulo 65536.
            Assert.Equal(70001 - 65536, view.WebPopupMsgID);

            // The screen is made current before Destroy. After Destroy, Native is zero and any
            // property read throws NullReferenceException.
            ManagedPWS.SetCurrent(pws);
            ManagedPWS.Destroy(pws, null);
            Assert.Equal(IntPtr.Zero, pws.Native);
            Assert.Throws<NullReferenceException>(() => pws.dbapl);
        }

        [Fact]
        public void Station_IdIsCutTo39Characters_MainWindowOwnsDialogs()
        {
            // "ST-" plus 50 nines is 53 characters and is cut to 39. An empty ID stays empty.
            ManagedGlobal.StationId = "ST-" + new string('9', 50);
            Assert.Equal(39, ManagedGlobal.StationId.Length);
            ManagedGlobal.StationId = "";
            Assert.Equal("", ManagedGlobal.StationId);

            using (var main = new Form())
            using (var dialog = new Form())
            {
                ((global_struct*)ManagedGlobal.Native)->main_wnd = main.Handle.ToPointer();
                Assert.Equal(main.Handle, ManagedGlobal.MainHWND);
                dialog.Show(ManagedGlobal.MainWindow);
                Assert.Same(main, dialog.Owner);
                dialog.Close();
            }
        }

        [Fact]
        public void PrefsAndMessages_ReachTheEngineWithScopeCodeAndText()
        {
            // The same application and key under two scopes are kept apart. User scope is stored
            // under 'U' and Station scope under 'S'. Each entry holds (2, label, value).
            ManagedDefUser.PutPref(13, 2, "Receipt printer", "PRN", "LPT1", PrefScope.User);
            ManagedDefUser.PutPref(13, 2, "Receipt printer", "PRN", "LPT2", PrefScope.Station);
            Assert.Equal((2, "Receipt printer", "LPT1"), Module1.prefs[(13, (byte)'U', "PRN")]);
            Assert.Equal("LPT2", Module1.prefs[(13, (byte)'S', "PRN")].Value);

            // ShowMessageBox writes its text to Console.Out here, so output is captured in a
            // StringWriter. The old writer is restored in finally, so later tests write to the
            // real console even if the call throws.
            TextWriter old = Console.Out;
            var shown = new StringWriter();
            Console.SetOut(shown);
            try
            {
                ManagedError.ShowMessageBox((MessageFlags)0x30, "Lot L-1 is locked");
            }
            finally
            {
                Console.SetOut(old);
            }
            Assert.Contains("Lot L-1 is locked", shown.ToString());
        }

        [Fact]
        public void Unlock_ReleasesTheFileLockTakenByALockingRead()
        {
            const ushort db = 14, file = 52;
            ulong dma = Save(db, file, new Dictionary<int, string> { [1] = "A" });

            // While this locking read holds the file, a second locking read of the same record
            // comes back with a zero Native.
            using (RefMMD locked = RefMMD.GetMMD_rcredlf(db, dma, file))
            {
                Assert.Equal("A", locked.GetFieldString(1, 1));
                Assert.Equal(IntPtr.Zero, RefMMD.GetMMD_rcredlf(db, dma, file).Native);
                using (new Unlocker(db, file))
                {
                }
            }
            // Once an Unlocker has been made for the db and file, a locking read of the record
            // succeeds again.
            using (new Unlocker(db, file))
            using (RefMMD again = RefMMD.GetMMD_rcredlf(db, dma, file))
            {
                Assert.NotEqual(IntPtr.Zero, again.Native);
            }
        }

        /// <summary>
        /// Each call builds a fresh property storage, because the flatbed configuration and the
        /// WiaItem each consume one. For the range properties, the arrays are read as minimum,
        /// default, maximum and step. Extent {1, 850, 2550, 1} reads back as Min 1, Default 850,
        /// Max 2550, Other 1.
        /// </summary>
        private static IWiaPropertyStorage* ScannerItemProperties()
        {
            IWiaPropertyStorage* storage = IWiaPropertyStorage.Create();
            storage->Define(4103, "Data Type", 3, WiaPropFlags.List, new[] { 3, 3, 0, 2, 3 });
            storage->Define(6147, "Horizontal Resolution", 100, WiaPropFlags.Range, new[] { 100, 100, 400, 100 });
            storage->Define(6148, "Vertical Resolution", 100, WiaPropFlags.Range, new[] { 100, 100, 400, 100 });
            storage->Define(6151, "Horizontal Extent", 850, WiaPropFlags.Range, new[] { 1, 850, 2550, 1 });
            return storage;
        }

        [Fact]
        public void Wia_FlatbedConfigurationReadsAndWritesTheItemProperties()
        {
            using (var flatbed = new ImageScannerFlatbedConfiguration(ScannerItemProperties()))
            {
                // The resolution range 100 to 400 in steps of 100 is listed as 100, 200, 300, 400.
                Assert.Equal(new[] { 100, 200, 300, 400 }, flatbed.AvailableResolutions);
                Assert.True(flatbed.IsColorModeSupported(ImageScannerColorMode.Grayscale));
                Assert.False(flatbed.IsColorModeSupported((ImageScannerColorMode)1));
                PropertyIntRange extent = flatbed.HorizontalExtentRange;
                Assert.Equal((1, 2550, 850, 1), (extent.Min, extent.Max, extent.Default, extent.Other));

                // 300 × 200 is accepted because both values lie on the range's steps. 250 lies
                // between steps, so setting it throws InvalidOperationException.
                flatbed.DesiredResolution = new ImageScannerResolution { DpiX = 300, DpiY = 200 };
                Assert.Equal(300, flatbed.DesiredResolution.DpiX);
                Assert.Throws<InvalidOperationException>(() => flatbed.DesiredResolution = new ImageScannerResolution { DpiX = 250, DpiY = 200 });
            }

            // After Dispose, reading the item's properties throws ObjectDisposedException.
            var item = new WiaItem(IWiaItem2.Create(ScannerItemProperties()));
            Assert.Contains(item.Properties.GetProperties(), p => p.Name == "Data Type" && (int)p.Value == 3);
            item.Dispose();
            Assert.Throws<ObjectDisposedException>(() => item.Properties.GetProperties());
        }

        [Fact]
        public void Wia_FeederComparesEveryListedColorMode()
        {
            using (var feeder = new ImageScannerFeederConfiguration(ScannerItemProperties()))
            {
                Assert.True(feeder.IsColorModeSupported(ImageScannerColorMode.BlackAndWhite));
                Assert.True(feeder.IsColorModeSupported(ImageScannerColorMode.Color));
            }
        }

        [Fact]
        public void DataExport_WritesLotsAndInventoriesInNumberOrder()
        {
            const ushort db = 21;
            // Lots are saved B first, and the inventory relates to lotB at position 1 and lotA at
            // position 2.
            ulong lotB = Save(db, LOTMapping.File, new Dictionary<int, string> { [LOTMapping.Fields.Number] = "L-B" });
            ulong lotA = Save(db, LOTMapping.File, new Dictionary<int, string> { [LOTMapping.Fields.Number] = "L-A" });
            Save(db, INVENTORYMapping.File, new Dictionary<int, string>
            {
                [INVENTORYMapping.Fields.Number] = "I-1", [INVENTORYMapping.Fields.Specie] = "Corn",
                [INVENTORYMapping.Fields.Variety] = "Sweet", [INVENTORYMapping.Fields.Category] = "Seed",
                [INVENTORYMapping.Fields.Location] = "WH1",
            }, INVENTORYMapping.Relations.Lot, lotB, lotA);

            // A unique temporary folder per run, so runs never share output files. It is deleted
            // recursively at the end.
            string folder = Path.Combine(Path.GetTempPath(), "BelrelorTests-" + Guid.NewGuid().ToString("N"));
            // The screen's dbapl is db, the only link from ExportData to the records saved above.
            using (ManagedPWS pws = NewScreen(db))
            {
                DataExport.ExportData(pws, folder);
            }
            // Lots are written sorted by number, so L-A is lots[1] and L-B is lots[2]. The
            // inventory's relations keep their position order and are written as the lots'
            // indexes: lotB → 2, lotA → 1, giving { 2, 1 }.
            Assert.Equal(new[] { "         lots[1] = new TestLot(\"L-A\");", "         lots[2] = new TestLot(\"L-B\");" },
                File.ReadAllLines(Path.Combine(folder, "lots.txt")));
            Assert.Equal(new[] { "inventoryItems[1] = new TestInventory(\"I-1\", \"Corn\", \"Sweet\", \"Seed\", \"WH1\", new List<ulong> { 2, 1 });" },
                File.ReadAllLines(Path.Combine(folder, "inventories.txt")));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void InventoryEx_JoinsTheItemsNonEmptyParts()
        {
            ulong dma = Save(22, INVENTORYMapping.File, new Dictionary<int, string>
            {
                [INVENTORYMapping.Fields.Number] = "I-7", [INVENTORYMapping.Fields.Specie] = "", [INVENTORYMapping.Fields.Variety] = "Red",
            });
            using (RefMMD item = RefMMD.GetMMD(22, dma))
            {
                // The empty Specie is skipped, and the remaining parts are joined with ", ",
                // giving "I-7, Red".
                Assert.Equal("I-7, Red", InventoryEx.ConstructVarietyDesc(item));
            }
        }

        [Fact]
        public void LotPackagingChecker_MatchesPackagingsAtFacilityLocations()
        {
            using (RefMMD lot = RefMMD.MakeMMD())
            {
                IMMD mmd = lot;
                mmd.PutMultilineString(LOTMapping.Fields.Uom, 1, "LB");
                // Location descriptions take the form "packaging@location". Only WH1 is a facility
                // location, so the details list "50 LB BAG" and "loose", drop the WH9 entry, and
                // show LB as "Pound".
                mmd.PutMultilineString(LOTMapping.Fields.LocationDesc, 1, "50 LB BAG@WH1");
                mmd.PutMultilineString(LOTMapping.Fields.LocationDesc, 2, "25 LB BAG@WH9");
                mmd.PutMultilineString(LOTMapping.Fields.LocationDesc, 3, "loose@WH1");

                var checker = new LotPackagingChecker(lot, new Facilities("WH1"));
                Assert.Equal("Pound : 50 LB BAG, loose", checker.ToDetailsString());
                // 50 LB is about 22.68 KG, so the kilogram bag matches. The 25 LB bag is only at
                // WH9, so it does not match.
                Assert.True(checker.Matches(UnitOfMeasure.Kilogram, null, PackagingUtility.TryParsePackaging("22.68 KG BAG")));
                Assert.False(checker.Matches(UnitOfMeasure.Pound, null, PackagingUtility.TryParsePackaging("25 LB BAG")));
                // "LOOSE" matches "loose" regardless of case under Pound, but not under Seed.
                Assert.True(checker.Matches(UnitOfMeasure.Pound, "LOOSE", null));
                Assert.False(checker.Matches(UnitOfMeasure.Seed, "loose", null));

                // With no facility locations, a bag with no unit matches.
                Assert.True(new LotPackagingChecker(lot, new Facilities()).Matches(UnitOfMeasure.Pound, null, PackagingUtility.TryParsePackaging("25 BAG")));
            }
        }
    }
}
