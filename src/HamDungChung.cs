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

        public static string GetLoiTraCuu(string code)
        {
            throw new NotImplementedException("issue #5");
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
