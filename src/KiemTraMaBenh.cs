/*
 * Reads the diagnosis codes of one makcb into a set of trimmed, uppercase codes. It checks those
 * codes against sex-specific code prefixes and against a code list loaded from MaBenhPL2.xml. That
 * list is cached in static fields shared by all instances and loaded at most once after a
 * successful load. List lookups compare only the part of a code before its first dot.
 * KiemTra_1_16_PL2 combines the set and the list for a single patient-category rule.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Xml.Linq;

namespace KiemTraHoSoV6
{
    public class KiemTraMaBenh
    {
        private string _connectionString;

        public KiemTraMaBenh(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// The set drops duplicate codes. A DBNull value becomes an empty string and is skipped, so
        /// the set may be empty but is never null.
        /// </summary>
        public HashSet<string> LayDanhSachICD(string makcb)
        {
            HashSet<string> dsICD = new HashSet<string>();

            string sql = "SELECT mabenh FROM chandoan WHERE makcb = @makcb";

            using (SqlConnection conn = new SqlConnection(_connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@makcb", makcb);

                conn.Open();
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        string mabenh = rd["mabenh"]?.ToString().Trim().ToUpper();
                        if (!string.IsNullOrEmpty(mabenh))
                            dsICD.Add(mabenh);
                    }
                }
            }

            return dsICD;
        }

        /// <summary>
        /// phai is matched by substring and with case, so "NAM" or "NỮ"/"NU" must appear in
        /// uppercase. A null phai throws NullReferenceException. The prefix groups do not overlap,
        /// so each code yields at most one message. Example: "N40.1" with a female value gives the
        /// male-disease message.
        /// </summary>
        public List<string> KiemTraICDTheoPhai(HashSet<string> dsICD, string phai)
        {
            List<string> loi = new List<string>();
            bool laNam = phai.Contains("NAM");
            bool laNu = phai.Contains("NỮ") || phai.Contains("NU");
            foreach (var icd in dsICD)
            {
                // --- O (thai sản)
                if (icd.StartsWith("O") && laNam)
                    loi.Add($"ICD {icd}: Thai sản chỉ áp dụng cho NỮ");

                // --- N80-N99 (bệnh phụ khoa)
                if ((icd.StartsWith("N80") || icd.StartsWith("N81") || icd.StartsWith("N82") || icd.StartsWith("N83") ||
                     icd.StartsWith("N84") || icd.StartsWith("N85") || icd.StartsWith("N86") || icd.StartsWith("N87") ||
                     icd.StartsWith("N88") || icd.StartsWith("N89") || icd.StartsWith("N90") || icd.StartsWith("N91") ||
                     icd.StartsWith("N92") || icd.StartsWith("N93") || icd.StartsWith("N94") || icd.StartsWith("N95") ||
                     icd.StartsWith("N96") || icd.StartsWith("N97") || icd.StartsWith("N98") || icd.StartsWith("N99")) &&
                    laNam)
                {
                    loi.Add($"ICD {icd}: Bệnh phụ khoa chỉ áp dụng cho NỮ");
                }

                // --- N40-N51 (bệnh nam khoa)
                if ((icd.StartsWith("N40") || icd.StartsWith("N41") || icd.StartsWith("N42") || icd.StartsWith("N43") ||
                     icd.StartsWith("N44") || icd.StartsWith("N45") || icd.StartsWith("N46") || icd.StartsWith("N47") ||
                     icd.StartsWith("N48") || icd.StartsWith("N49") || icd.StartsWith("N50") || icd.StartsWith("N51")) &&
                    laNu)
                {
                    loi.Add($"ICD {icd}: Bệnh nam khoa chỉ áp dụng cho NAM");
                }

                // --- C53-C58 (ung thư sinh dục nữ)
                if ((icd.StartsWith("C53") || icd.StartsWith("C54") || icd.StartsWith("C55") || icd.StartsWith("C56") ||
                     icd.StartsWith("C57") || icd.StartsWith("C58")) &&
                    laNam)
                {
                    loi.Add($"ICD {icd}: Ung thư sinh dục nữ không áp dụng cho NAM");
                }

                // --- C60-C63 (ung thư sinh dục nam)
                if ((icd.StartsWith("C60") || icd.StartsWith("C61") || icd.StartsWith("C62") || icd.StartsWith("C63")) &&
                    laNu)
                {
                    loi.Add($"ICD {icd}: Ung thư sinh dục nam không áp dụng cho NỮ");
                }
            }

            return loi;
        }

        // =====================================================
        // PHỤ LỤC 2 - TT01/2025/TT-BYT
        // =====================================================

        // dữ liệu cache
        private static Dictionary<string, string> _dsPL2 = new Dictionary<string, string>();
        /// <summary>
        /// Set only after the whole file is read. If the file is missing, every later call throws
        /// again instead of caching an empty list.
        /// </summary>
        private static bool _pl2Loaded = false;

        // ========= LOAD XML =========
        private void LoadDanhMucPL2()
        {
            if (_pl2Loaded) return;

            string xmlPath = "MaBenhPL2.xml";

            if (!File.Exists(xmlPath))
                throw new Exception("Không tìm thấy file MaBenhPL2.xml");

            XDocument doc = XDocument.Load(xmlPath);

            // Cleared before filling so the dictionary holds only this file's entries.
            _dsPL2.Clear();

            foreach (var node in doc.Descendants("CHI_TIET"))
            {
                // Codes are uppercased and cut at the first dot, so "A89.9" and "A89" map to the
                // same key "A89". Nodes without a MA value are skipped.
                string ma = node.Element("MA")?.Value?.Trim().ToUpper();
                string ten = node.Element("TenBenh")?.Value;

                if (string.IsNullOrEmpty(ma))
                    continue;

                // bắt cha + con
                // A89, A89.9 => chỉ lấy A89
                if (ma.Contains("."))
                    ma = ma.Split('.')[0];

                // Only the first name seen for a key is kept, in document order.
                if (!_dsPL2.ContainsKey(ma))
                    _dsPL2.Add(ma, ten);
            }

            _pl2Loaded = true;
        }

        // ========= CHECK 1 ICD =========
        public bool LaMaBenhThuocPL2(string icd)
        {
            // The list loads before the empty check, so a missing XML file throws even when icd is
            // empty.
            LoadDanhMucPL2();

            if (string.IsNullOrEmpty(icd))
                return false;

            icd = icd.Trim().ToUpper();

            // A89.9 => A89
            if (icd.Contains("."))
                icd = icd.Split('.')[0];

            // An input like "a89.9 " is trimmed, uppercased and cut to "A89" before the lookup.
            return _dsPL2.ContainsKey(icd);
        }

        // ========= TÊN BỆNH CỦA 1 ICD (null khi không thuộc PL2) =========
        public string TenBenhPL2(string icd)
        {
            // A null, empty or unlisted code returns null. Otherwise the key is rebuilt the same
            // way as in LaMaBenhThuocPL2 to read the stored name.
            return LaMaBenhThuocPL2(icd) ? _dsPL2[icd.Trim().ToUpper().Split('.')[0]] : null;
        }

        // ========= CHECK CẢ LIST ICD =========
        public bool CoMaBenhThuocPL2(HashSet<string> dsICD)
        {
            // A null or empty set returns false without loading the XML list.
            if (dsICD == null || dsICD.Count == 0)
                return false;

            foreach (var icd in dsICD)
            {
                if (LaMaBenhThuocPL2(icd))
                    return true;
            }

            return false;
        }

        // ========= KIỂM TRA LUẬT 1.16 =========
        public string KiemTra_1_16_PL2(string maDoiTuong, HashSet<string> dsICD)
        {
            // chỉ áp dụng đối tượng 1.16
            if (maDoiTuong != "1.16")
                return null;

            // không có ICD
            if (dsICD == null || dsICD.Count == 0)
                return "Đối tượng 1.16 nhưng không có ICD";

            // phải có ít nhất 1 mã thuộc PL2
            if (!CoMaBenhThuocPL2(dsICD))
            {
                // A non-null return is the error text, and null means the rule passes or does not
                // apply.
                return "MA_DOITUONG_KCB 1.16 KHÔNG có mã nào thuộc Phụ lục 2 – TT01/2025/TT-BYT";
            }

            return null;
        }

    }
}
