/*
 * Holds five settings in memory and stores them in an XML file as child elements of one root;
 * LoadConfig reads that file, or, when it is absent, resets every setting to empty or zero and
 * writes a new file through SaveConfig.
 */
using System.IO;
using System.Xml.Linq;

public class ConfigManager
{
    /// <summary>
    /// A relative path, so it resolves against the process's current working directory.
    /// </summary>
    private string filePath = "config.xml";

    // --------- PROPERTIES ---------
    public string TenDataGiamDinh { get; set; }
    public string ThietLap1 { get; set; }

    public string ThietLap2 { get; set; }
    
    public string ThietLap3 { get; set; }

    public int chk_thieu_thoi_gian { get; set; }
    // --------- LOAD CONFIG ---------
    public void LoadConfig()
    {
        if (!File.Exists(filePath))
        {
            CreateDefaultConfig();
            return;
        }

        XElement xml = XElement.Load(filePath);

        // A missing element reads as an empty string rather than null.
        TenDataGiamDinh = xml.Element("TenDataGiamDinh")?.Value ?? "";
        ThietLap1 = xml.Element("ThietLap1")?.Value ?? "";
        ThietLap2 = xml.Element("ThietLap2")?.Value ?? "";
        ThietLap3 = xml.Element("ThietLap3")?.Value ?? "";
        // A missing element yields 0, but non-numeric text makes int.Parse throw.
        chk_thieu_thoi_gian = int.Parse(xml.Element("chk_thieu_thoi_gian")?.Value ?? "0");

    }

    // --------- SAVE CONFIG ---------
    public void SaveConfig()
    {
        // LoadConfig never checks the root name, only the child element names.
        XElement xml = new XElement("Config",
            new XElement("TenDataGiamDinh", TenDataGiamDinh),
            new XElement("ThietLap1", ThietLap1),
            new XElement("ThietLap2", ThietLap2),
            new XElement("ThietLap3", ThietLap3),
            new XElement("chk_thieu_thoi_gian", chk_thieu_thoi_gian)
        );

        xml.Save(filePath);
    }

    // --------- DEFAULT CONFIG ---------
    private void CreateDefaultConfig()
    {
        TenDataGiamDinh = "";
        ThietLap1 = "";
        ThietLap2 = "";
        ThietLap3 = "";

        chk_thieu_thoi_gian = 0;
        SaveConfig();
    }
}
