/*
 * Loads vehicle makes and per-make vehicle models from a web API and fetches disclosure text,
 * passing every request address through Address so a setting can send it to another host. Makes
 * and models are each cached as raw JSON in the temp folder. A load first purges a cache file
 * older than five days, then parses the cache if it is usable, and otherwise downloads, writes the
 * cache and parses. Parsing stores the array in a field that a read-only property exposes, and
 * returns its element count. The two disclosure methods are static and use neither cache.
 */
using System.IO;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;

namespace IxtaNia.QUASADEX
{
    class QuasadexApi
    {
        const string QuasadexApiVersion = "application/vnd.quasadex-api.v2";
        const string QuasadexMakesUrl = "https://api.dignifi.com/api/makes";
        const string QuasadexModelsUrl = "https://api.dignifi.com/api/makes/{0}/models";
        const string QuasadexDisclosureTextUrl = "https://api.dignifi.com/disclosure?state={0}&format=txt";
        const string QuasadexDisclosureHtmlUrl = "https://api.dignifi.com/disclosure?html=true&state={0}";
        const string QuasadexEsignDisclosureUrl = "https://api.dignifi.com/esign_disclosure?format={0}";

        /// <summary>
        /// Makes use one fixed file; models use one file per make, and this field holds the file of
        /// the latest LoadVehicleModels call.
        /// </summary>
        string _vehicleMakesCacheFilename;
        string _vehicleModelsCacheFilename;

        /// <summary>
        /// Null until a load parses data; the properties return these arrays themselves, not
        /// copies.
        /// </summary>
        VehicleMake[] _vehicleMakes;
        VehicleModel[] _vehicleModels;
        public VehicleMake[] VehicleMakes { get { return _vehicleMakes; } }
        public VehicleModel[] VehicleModels { get { return _vehicleModels; } }

        /// <summary>
        /// The address on the service the IxtaNia_QUASADEX_Api setting names (its scheme, host and
        /// port, e.g. "http://127.0.0.1:8700/"); the built-in address when the setting is empty.
        /// </summary>
        static string Address(string url)
        {
            string service = Properties.Settings.Default.IxtaNia_QUASADEX_Api;
            if (string.IsNullOrEmpty(service))
                return url;
            // Only the path and query of the built-in URL are kept, and its scheme and host are
            // replaced; the setting's trailing slashes are trimmed because PathAndQuery already
            // starts with '/'.
            System.Uri builtIn = new System.Uri(url);
            return service.TrimEnd('/') + builtIn.PathAndQuery;
        }

        public QuasadexApi()
        {
            // The models file stays null until LoadVehicleModels names it for a make.
            _vehicleMakesCacheFilename = Path.Combine(Path.GetTempPath(), "quasadex.makes.json");
            _vehicleModelsCacheFilename = null;
            _vehicleMakes = null;
            _vehicleModels = null;
        }

        void PurgeStaleCache(string filename)
        {
            try
            {
                // For a missing file GetLastWriteTime returns a date in 1601, so Delete is tried,
                // and it does not throw for a missing file; any IO error is ignored and the stale
                // file is then read as usual.
                if (File.GetLastWriteTime(filename).AddDays(5) < System.DateTime.Now)
                    File.Delete(filename);
            }
            catch { }
        }

        public async Task<int> LoadVehicleMakes()
        {
            PurgeStaleCache(_vehicleMakesCacheFilename);

            // A cache that is missing, empty or unreadable falls through to the network fetch.
            if (File.Exists(_vehicleMakesCacheFilename))
            {
                string data = null;

                try
                {
                    data = File.ReadAllText(_vehicleMakesCacheFilename);
                }
                catch (System.Exception)
                {
                }

                if (!string.IsNullOrEmpty(data))
                    return ParseVehicleMakesJson(data);
            }

            return await FetchVehicleMakes();
        }

        async Task<int> FetchVehicleMakes()
        {
            string data = null;

            using (var httpClient = new HttpClient())
            {
                // GetStringAsync throws on a non-success status, so a failed request reaches the
                // caller and nothing is cached.
                data = await httpClient.GetStringAsync(Address(QuasadexMakesUrl));
            }

            if (!string.IsNullOrEmpty(data))
            {
                try
                {
                    // Only non-empty responses are cached; a failed write is ignored and the data
                    // is still parsed.
                    File.WriteAllText(_vehicleMakesCacheFilename, data);
                }
                catch (System.Exception)
                {
                }
            }

            return ParseVehicleMakesJson(data);
        }

        int ParseVehicleMakesJson(string data)
        {
            if (!string.IsNullOrEmpty(data))
            {
                // The text becomes ASCII bytes, so any non-ASCII character reaches the serializer
                // as '?'.
                MemoryStream memoryStream = new MemoryStream(Encoding.ASCII.GetBytes(data));

                object json = new DataContractJsonSerializer(typeof(VehicleMake[])).ReadObject(memoryStream);
                // The field is replaced even when the JSON is null, which leaves it null and
                // returns 0; a three-element array returns 3.
                _vehicleMakes = (VehicleMake[])(json);

                if (_vehicleMakes != null)
                    return _vehicleMakes.Length;
            }

            return 0;
        }

        public async Task<int> LoadVehicleModels(int vehicleMakeId)
        {
            // This is cleared first so a failed load cannot leave the models of an earlier make.
            // The filename must be set before the fetch, which writes to it. For example, make 12
            // maps to quasadex.models.12.json.
            _vehicleModels = null;
            _vehicleModelsCacheFilename = Path.Combine(Path.GetTempPath(), "quasadex.models." + vehicleMakeId.ToString() + ".json");

            // Purging and reading work as for makes, but on this make's own file.
            PurgeStaleCache(_vehicleModelsCacheFilename);

            if (File.Exists(_vehicleModelsCacheFilename))
            {
                string data = null;

                try
                {
                    data = File.ReadAllText(_vehicleModelsCacheFilename);
                }
                catch (System.Exception)
                {
                }

                if (!string.IsNullOrEmpty(data))
                    return ParseVehicleModelsJson(data);
            }

            return await FetchVehicleModels(vehicleMakeId);
        }

        async Task<int> FetchVehicleModels(int vehicleMakeId)
        {
            string data = null;
            string url = Address(string.Format(QuasadexModelsUrl, vehicleMakeId));
            // Taken before the fetch: a load for another make started meanwhile changes the field.
            string cacheFilename = _vehicleModelsCacheFilename;

            using (var httpClient = new HttpClient())
            {
                // As with makes, a failed request throws here and leaves the models field null,
                // since the load cleared it first.
                data = await httpClient.GetStringAsync(url);
            }

            if (!string.IsNullOrEmpty(data))
            {
                try
                {
                    File.WriteAllText(cacheFilename, data);
                }
                catch (System.Exception)
                {
                }
            }

            // A later load for another make owns the shared models now.
            if (cacheFilename != _vehicleModelsCacheFilename)
                return 0;

            return ParseVehicleModelsJson(data);
        }

        int ParseVehicleModelsJson(string data)
        {
            if (!string.IsNullOrEmpty(data))
            {
                MemoryStream memoryStream = new MemoryStream(Encoding.ASCII.GetBytes(data));

                object json = new DataContractJsonSerializer(typeof(VehicleModel[])).ReadObject(memoryStream);
                // The same ASCII conversion and null handling as for makes apply here.
                _vehicleModels = (VehicleModel[])(json);

                if (_vehicleModels != null)
                    return _vehicleModels.Length;
            }

            return 0;
        }

        /// <summary>
        /// Returns null instead of throwing when the status is not a success; html picks which of
        /// the two templates is used, and state is placed into the query unescaped.
        /// </summary>
        public static async Task<string> GetDisclosureContent(string state, bool html)
        {
            string result = null;

            using (var httpClient = new HttpClient())
            {
                string url = Address(string.Format(html ? QuasadexDisclosureHtmlUrl : QuasadexDisclosureTextUrl, state));

                using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, new System.Uri(url)))
                {
                    var httpResponse = await httpClient.SendAsync(request);

                    if (httpResponse.IsSuccessStatusCode)
                        result = await httpResponse.Content.ReadAsStringAsync();
                }
            }

            return result;
        }

        public static async Task<string> GetEsignDisclosure(bool html = false)
        {
            string result = null;

            using (var httpClient = new HttpClient())
            {
                // The format parameter is "html" when html is true and "txt" otherwise.
                string url = Address(string.Format(QuasadexEsignDisclosureUrl, html ? "html" : "txt"));

                using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, new System.Uri(url)))
                {
                    var httpResponse = await httpClient.SendAsync(request);

                    if (httpResponse.IsSuccessStatusCode)
                    {
                        result = await httpResponse.Content.ReadAsStringAsync();

                        //
                        // The result is a quoted string of content...
                        //
                        if (!string.IsNullOrEmpty(result))
                            result = result.Replace("\"", "");
                    }
                }
            }

            return result;
        }
    }

    /// <summary>
    /// JSON keys map to properties through the DataMember names; ToString returns Name, the text
    /// shown when the object is displayed as it is.
    /// </summary>
    [DataContract]
    class VehicleMake
    {
        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "nice_name")]
        public string NiceName { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    [DataContract]
    class VehicleModel
    {
        [DataMember(Name = "id")]
        public int Id { get; set; }

        /// <summary>
        /// Carries the JSON make_id, the kind of id LoadVehicleModels takes for its request.
        /// </summary>
        [DataMember(Name = "make_id")]
        public int MakeId { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "nice_name")]
        public string NiceName { get; set; }

        /// <summary>
        /// As with VehicleMake, displaying the object shows its Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
