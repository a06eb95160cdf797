using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;

namespace KiemTraHoSoV6
{
    /// <summary>
    /// Holds no state or members.
    /// </summary>
    internal class API_KiemTraThe
    {
        public API_KiemTraThe()
        {
        }
    }

    /// <summary>
    /// Shape of the login response: the tokens sit inside the nested APIKey object.
    /// </summary>
    public class EgwLoginResult
    {
        public APIKey APIKey { get; set; }
    }
    public class APIKey
    {
        public string access_token { get; set; }
        public string id_token { get; set; }
    }
    /// <summary>
    /// dsLichSuKT2018 is null when the JSON lacks that field.
    /// </summary>
    public class RootKT2018
    {
        public List<LichSuKT2018> dsLichSuKT2018 { get; set; }
    }
}
