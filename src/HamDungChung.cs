using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;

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
        public static string GetTenBenhPL2(string code)
        {
            return new KiemTraMaBenh(null).TenBenhPL2(code) ?? "Không tồn tại";
        }

        /// <summary>
        /// Ý nghĩa mã kết quả tra cứu thẻ của cổng giám định BHYT; "" khi mã không có trong danh sách.
        /// </summary>
        public static string GetLoiTraCuu(string code)
        {
            switch (code)
            {
                case "000": return "Thông tin thẻ chính xác";
                case "001": return "Thẻ do BHXH Bộ Quốc phòng quản lý, đề nghị kiểm tra thẻ và thông tin giấy tờ tùy thân";
                case "002": return "Thẻ do BHXH Bộ Công an quản lý, đề nghị kiểm tra thẻ và thông tin giấy tờ tùy thân";
                case "003": return "Thẻ cũ hết giá trị sử dụng, được cấp thẻ mới";
                case "004": return "Thẻ cũ còn giá trị sử dụng, được cấp thẻ mới";
                case "010": return "Thẻ hết giá trị sử dụng";
                case "050": return "Không thấy thông tin thẻ BHYT";
                case "051": return "Mã thẻ không đúng";
                case "052": return "Mã tỉnh cấp thẻ (ký tự thứ 4, 5 của mã thẻ) không đúng";
                case "053": return "Mã quyền lợi thẻ (ký tự thứ 3 của mã thẻ) không đúng";
                case "060": return "Thẻ sai họ tên";
                case "061": return "Thẻ sai họ tên (đúng ký tự đầu)";
                case "070": return "Thẻ sai ngày sinh";
                case "080": return "Thẻ sai giới tính";
                case "090": return "Thẻ sai nơi đăng ký KCB ban đầu";
                case "100": return "Lỗi khi lấy dữ liệu sổ thẻ";
                case "101": return "Lỗi server";
                case "110": return "Thẻ đã thu hồi";
                case "120": return "Thẻ đã báo giảm";
                case "121": return "Thẻ đã báo giảm. Giảm chuyển ngoại tỉnh";
                case "122": return "Thẻ đã báo giảm. Giảm chuyển nội tỉnh";
                case "123": return "Thẻ đã báo giảm. Thu hồi do tăng lại cùng đơn vị";
                case "124": return "Thẻ đã báo giảm. Ngừng tham gia";
                case "130": return "Trẻ em không xuất trình thẻ";
                case "205": return "Lỗi sai định dạng tham số";
                case "401": return "Lỗi xác thực tài khoản";
                default: return "";
            }
        }

        /// <summary>
        /// Tên bệnh của mã ICD-10 trong danh mục dmicd10 của HIS; "" khi không có mã đó.
        /// </summary>
        public static string GetTenBenh(string connection, string code)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connection))
                using (SqlCommand cmd = new SqlCommand("SELECT tenbenh FROM dmicd10 WHERE mabenh = @mabenh", conn))
                {
                    cmd.Parameters.AddWithValue("@mabenh", code.Trim());
                    conn.Open();
                    object kq = cmd.ExecuteScalar();
                    return kq == null || kq == DBNull.Value ? "" : kq.ToString();
                }
            }
            catch (Exception ex)
            {
                ShowE("Lỗi đọc danh mục ICD-10: " + ex.Message);
                return "";
            }
        }
    }
}
