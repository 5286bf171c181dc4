/*
 * Fetches Z closures, a single closure's details, and the documents under a closure from a remote
 * HTTP API, turning the JSON replies into ShipLibraries model objects. The three methods follow
 * one pattern: a fresh HttpClient pointed at the configured base address, an ApiKey header, a
 * single GET, then case-insensitive System.Text.Json deserialisation. Every failure surfaces as a
 * plain Exception with a fixed message prefix, so callers cannot tell the causes apart by
 * exception type.
 */
using static System.Net.WebRequestMethods;
using System.Threading.Tasks;
using ShipLibraries.Models;
using System.Text.Json;

namespace ShipCashCounts.Services
{
    public class ShipApiClient
    {
        /// <summary>
        /// Read once in the constructor and shared by all three requests.
        /// </summary>
        private readonly string _baseAddress;
        private readonly string _apiKey = "YOUR_API_KEY";

        public ShipApiClient(IConfiguration configuration)
        {
            // Read from the ShipApi:BaseAddress configuration key. When the key is absent, the
            // indexer returns null and the fixed default address is used.
            _baseAddress = configuration["ShipApi:BaseAddress"] ?? "https://www.zreports.example";
        }

        /// <summary>
        /// Both dates are sent as yyyy-MM-dd, so any time of day is dropped. Whether the range
        /// includes its end dates is decided by the server.
        /// </summary>
        public async Task<List<ZClosure>?> GetClosuresAsync(DateTime FromDate, DateTime ToDate)
        {
            // The client is disposed when the using block ends, which is after the response body
            // has been read.
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(_baseAddress);
                client.DefaultRequestHeaders.Add("ApiKey", _apiKey);
                var response = await client.GetAsync($"/api/mobile/getzclosures?from={FromDate.ToString("yyyy-MM-dd")}&to={ToDate.ToString("yyyy-MM-dd")}");
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    try
                    {
                        // Deserialize returns null when the body is the JSON literal null.
                        // Property names match regardless of case.
                        return JsonSerializer.Deserialize<List<ZClosure>>(json, new JsonSerializerOptions
                        {
                            PropertyNameCaseInsensitive = true
                        });
                    }
                    catch (JsonException jsonEx)
                    {
                        // Only the original message is kept in the new exception; the caught
                        // exception is not attached as its inner exception.
                        throw new Exception("Error deserializing closures data: " + jsonEx.Message);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("An unexpected error occurred: " + ex.Message);
                    }
                }
                else
                {
                    // ReasonPhrase can be null, in which case the message is just the prefix.
                    throw new Exception("Error fetching closures: " + response.ReasonPhrase);
                }
            }
        }
        public async Task<ZClosure?> GetZClosureDetailsAsync(Guid id)
        {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(_baseAddress);
                client.DefaultRequestHeaders.Add("ApiKey", _apiKey);
                // The Guid is written in its default hyphenated form, which needs no URL escaping.
                var response = await client.GetAsync($"/api/mobile/getzclosuredetails?zClosureId={id}");
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    try
                    {
                        return JsonSerializer.Deserialize<ZClosure>(json, new JsonSerializerOptions
                        {
                            PropertyNameCaseInsensitive = true
                        });
                    }
                    catch (JsonException jsonEx)
                    {
                        throw new Exception("Error deserializing closure details: " + jsonEx.Message);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("An unexpected error occurred: " + ex.Message);
                    }
                }
                else
                {
                    throw new Exception("Error fetching closure details: " + response.ReasonPhrase);
                }
            }
        }

        public async Task<List<Document>?> GetDocumentsByZ(Guid zClosureId)
        {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(_baseAddress);
                client.DefaultRequestHeaders.Add("ApiKey", _apiKey);
                // The request follows the same steps as the other two methods; only the path, the
                // query name and the target type differ.
                var response = await client.GetAsync($"/api/mobile/getdocumentsbyz?zClosureId={zClosureId}");
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    try
                    {
                        return JsonSerializer.Deserialize<List<Document>>(json, new JsonSerializerOptions
                        {
                            PropertyNameCaseInsensitive = true
                        });
                    }
                    catch (JsonException jsonEx)
                    {
                        throw new Exception("Error deserializing documents data: " + jsonEx.Message);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("An unexpected error occurred: " + ex.Message);
                    }
                }
                else
                {
                    // A non-success status throws before any body is read, so server error text in
                    // the body is not included in the message.
                    throw new Exception("Error fetching documents: " + response.ReasonPhrase);
                }
            }
        }
    }
}
