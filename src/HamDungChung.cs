using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Linq;

namespace KiemTraHoSoV6
{
    public static class HamDungChung
    {
        public static void ShowE(string text)
        {
            MessageBox.Show(text, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Cùng chuỗi kết nối, chỉ đổi Initial Catalog sang database khác.
        /// </summary>
        public static string ChangeDatabase(string connectionString, string database)
        {
            return new SqlConnectionStringBuilder(connectionString) { InitialCatalog = database }.ConnectionString;
        }

        /// <summary>
        /// Giá trị thiết lập trong bảng CAU_HINH của CSDL giám định; "" khi không có hoặc lỗi.
        /// </summary>
        public static string GetCauHinh(string connectionString, string key)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                using (SqlCommand cmd = new SqlCommand("SELECT GIA_TRI FROM CAU_HINH WHERE MA = @ma", conn))
                {
                    cmd.Parameters.AddWithValue("@ma", key);
                    conn.Open();
                    object kq = cmd.ExecuteScalar();
                    return kq == null || kq == DBNull.Value ? "" : kq.ToString();
                }
            }
            catch (Exception ex)
            {
                ShowE("Lỗi đọc CAU_HINH [" + key + "]: " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Phần lời nhắn sau "Bác sĩ …: chỉ định […]" khi bác sĩ đang thực hiện phẫu thuật / thủ
        /// thuật cho bệnh nhân khác vào giờ chỉ định; "" khi không. Các bảng HIS được đọc qua tên
        /// CSDL của DB1.
        /// </summary>
        public static string KiemTraChiDinhDangPhauThuat(string ID_CPU, string connectionGiamDinh, DateTime orderTime, string doctorCode, string makcb)
        {
            string dbHIS = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["DB1"].ConnectionString).InitialCatalog.Replace("]", "]]");
            string sql = $@"
                SELECT pt.makcb, pt.ngaybatdaumo, pt.ngayketthucmo, d.tenbhyt
                FROM [{dbHIS}].dbo.phauthuatthuchien t
                JOIN [{dbHIS}].dbo.phauthuat pt ON pt.maphauthuat = t.maphauthuat
                JOIN [{dbHIS}].dbo.dmdichvu d ON d.mahh = pt.mahh
                WHERE t.manv = @manv
                  AND pt.makcb <> @makcb
                  AND @ngay BETWEEN pt.ngaybatdaumo AND pt.ngayketthucmo";

            string kq = "";
            using (SqlConnection conn = new SqlConnection(connectionGiamDinh))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@manv", doctorCode);
                cmd.Parameters.AddWithValue("@makcb", makcb);
                cmd.Parameters.AddWithValue("@ngay", orderTime);
                conn.Open();
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        kq += (kq == "" ? "" : "; ") +
                            $"lúc {orderTime:HH:mm dd/MM/yyyy} trong khi đang thực hiện [{rd["tenbhyt"]}] cho BN {rd["makcb"]} " +
                            $"({Convert.ToDateTime(rd["ngaybatdaumo"]):HH:mm} - {Convert.ToDateTime(rd["ngayketthucmo"]):HH:mm dd/MM/yyyy})";
                    }
                }
            }
            return kq;
        }

        /// <summary>
        /// Khoa đang điều trị của bệnh nhân chưa ra viện: khoa của lần xếp giường gần nhất; "" khi không có.
        /// </summary>
        public static void LayKhoaDangDieuTri(string connection, string makcb, out string makk, out string tenkk)
        {
            makk = "";
            tenkk = "";
            string sql = @"SELECT TOP 1 a.makk, k.tenkk FROM xepphonggiuong a JOIN dmkk k ON k.makk = a.makk WHERE a.makcb = @makcb ORDER BY a.tungay DESC";
            using (SqlConnection conn = new SqlConnection(connection))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@makcb", makcb);
                conn.Open();
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    if (rd.Read())
                    {
                        makk = rd["makk"].ToString();
                        tenkk = rd["tenkk"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Tên kết quả điều trị theo mã (1..7); "" khi mã khác.
        /// </summary>
        public static string GetKetQuaDieuTri(string code)
        {
            switch (code)
            {
                case "1": return "Khỏi";
                case "2": return "Đỡ";
                case "3": return "Không thay đổi";
                case "4": return "Nặng hơn";
                case "5": return "Tử vong";
                case "6": return "Tiên lượng nặng xin về";
                case "7": return "Chưa xác định";
                default: return "";
            }
        }

        /// <summary>
        /// Tên bệnh trong MaBenhPL2.xml (Phụ lục 2 - TT01/2025/TT-BYT), so theo mã cha như
        /// KiemTraMaBenh (A89.9 => A89); "Không tồn tại" khi không có.
        /// </summary>
        public static string GetMaBenhPL2(string code)
        {
            string ma = (code ?? "").Trim().ToUpper().Split('.')[0];
            if (ma != "")
            {
                foreach (var node in XDocument.Load("MaBenhPL2.xml").Descendants("CHI_TIET"))
                {
                    if ((node.Element("MA")?.Value ?? "").Trim().ToUpper().Split('.')[0] == ma)
                        return node.Element("TenBenh")?.Value;
                }
            }
            return "Không tồn tại";
        }

        public static string GetLoiTraCuu(string code)
        {
            throw new NotImplementedException("issue #5");
        }

        public static string GetTenBenh(string connection, string code)
        {
            throw new NotImplementedException("issue #7");
        }
    }
}
