/*
 * Reads a lot's unit of measure and packaging entries once at construction, then checks whether a
 * requested unit and packaging fit that lot. Each entry is kept only when there are no facilities
 * or its location is valid.
 */
using Pilot.Shared.Models;
using Belrelor;
using System;
using System.Collections.Generic;
using System.Linq;
using WebServices.Models.Mapping;
using WebServices.Utilities;

namespace WebServices.Services
{
    internal class LotPackagingChecker
    {
        public LotPackagingChecker(IMMD lotMMD, IFacilityService facilityService)
        {
            var facilitiesData = facilityService.Data;
            this.lotUnitOfMeasure = LOTMapping.Fields.GetStringUom(lotMMD).GetUnitOfMeasure();
            var lotDesc = LOTMapping.Fields.GetLocationDesc(lotMMD);
            bool hasFacilities = facilitiesData.HasFacilities;

            foreach (var desc in lotDesc)
            {
                PackagingUtility.SplitLocDesc(desc, out var packDesc, out var location);
                if (!hasFacilities || facilitiesData.IsValidLocation(location))
                {
                    // May be null; the raw text is kept so Matches can compare by text instead.
                    var packaging = PackagingUtility.TryParsePackaging(packDesc);
                    lotPackagings.Add((packDesc, packaging));
                }
            }
        }

        public bool Matches(UnitOfMeasure uom, string howPack, Packaging packaging)
        {
            var lotUoM = lotUnitOfMeasure;
            if (!uom.EqualOrCloseEnough(lotUoM))
                return false;
            // A lot with no kept entries never matches, even when units agree.
            if (this.lotPackagings.Count == 0)
                return false;

            bool packagingSpecified = packaging != null;
            // A given Packaging must match some parsed entry under the lot's unit; otherwise
            // howPack must equal an entry's raw text ignoring case, so "Box" matches "box".
            if (packagingSpecified ? !lotPackagings.Any(lp => lp.Packaging != null && Packaging.Matches(packaging, lp.Packaging, lotUoM))
                : !lotPackagings.Any(lp => string.Equals(howPack, lp.Desc, StringComparison.InvariantCultureIgnoreCase)))
                return false;

            return true;
        }

        internal string ToDetailsString()
        {
            // Uses the parsed unit, or the raw text when parsing failed, dropping case-insensitive
            // duplicates.
            return $"{lotUnitOfMeasure} : {string.Join(", ", lotPackagings.Select(t => (t.Packaging?.GetUnit() ?? t.Desc)).Distinct(StringComparer.InvariantCultureIgnoreCase))}";
        }

        private UnitOfMeasure lotUnitOfMeasure;
        private List<(string Desc, Packaging Packaging)> lotPackagings = new List<(string Desc, Packaging Packaging)>();
    }
}
