using System;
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

        public static string KiemTraChiDinhDangPhauThuat(string ID_CPU, string connectionGiamDinh, DateTime orderTime, string doctorCode, string makcb)
        {
            throw new NotImplementedException("issue #4");
        }

        public static void LayKhoaDangDieuTri(string connection, string makcb, out string makk, out string tenkk)
        {
            throw new NotImplementedException("issue #4");
        }

        public static string GetKetQuaDieuTri(string code)
        {
            throw new NotImplementedException("issue #4");
        }

        public static string GetMaBenhPL2(string code)
        {
            throw new NotImplementedException("issue #4");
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
