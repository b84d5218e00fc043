/*
 * Holds the configured facility locations, handed out through IFacilityService.Data. It answers
 * whether any are set up and whether a given location is one of them, ignoring case.
 */
using System;
using System.Collections.Generic;

namespace WebServices.Services
{
    public interface IFacilityService
    {
        FacilitiesData Data { get; }
    }

    /// <summary>
    /// The locations of the facilities that are set up.
    /// </summary>
    public class FacilitiesData
    {
        private readonly HashSet<string> locations;

        public FacilitiesData(IEnumerable<string> locations)
        {
            // Case is ignored, so "wh1" matches "WH1" and entries differing only in case count
            // once.
            this.locations = new HashSet<string>(locations, StringComparer.OrdinalIgnoreCase);
        }

        public bool HasFacilities => locations.Count > 0;

        public bool IsValidLocation(string location)
        {
            return location != null && locations.Contains(location);
        }
    }
}
