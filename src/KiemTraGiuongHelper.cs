/*
 * Checks every grid row that has a bed and both dates against xepphonggiuong for bookings of the
 * same department, room and bed whose time span overlaps. Each clash adds a numbered message, and
 * the method returns the joined text or a fixed success line. Both the SQL template and a copy
 * with the values pasted in are appended to log_sql.txt. An error on one row is caught and added
 * as a message, so the remaining rows are still checked.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace KiemTraHoSoV6
{
    class KiemTraGiuongHelper
    {
        private readonly string _connectionString;
        ConfigManager config = new ConfigManager();
        public KiemTraGiuongHelper(string connectionString)
        {
            _connectionString = connectionString;
            Config_Load();
        }
        private void Config_Load()
        {
            config.LoadConfig();
       
        }

        /// <summary>
        /// The grid must have columns MAKK, MAPHONG, MAGIUONG, MAKCB, sophieu, tungay and denngay.
        /// A missing column makes the Cells indexer throw, and the catch turns that into a per-row
        /// message. One open connection serves every row's query.
        /// </summary>
        public string KiemTraGiuong(DataGridView dgv)
        {
            StringBuilder loi = new StringBuilder();
            // Declared outside the loop so numbering runs across rows. Two clashes on the first
            // row and one on the second are numbered (1), (2), (3).
            int demLoi = 0;   // ✅ biến đếm ngoài

            using (SqlConnection conn = new SqlConnection(_connectionString))
            {
                conn.Open();

                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.IsNewRow) continue;

                    try
                    {
                        string makk = row.Cells["MAKK"]?.Value?.ToString();
                        string maPhong = row.Cells["MAPHONG"]?.Value?.ToString();
                        string maGiuong = row.Cells["MAGIUONG"]?.Value?.ToString();
                        string makcb = row.Cells["MAKCB"]?.Value?.ToString();
                        string sophieuCuaToi = row.Cells["sophieu"]?.Value?.ToString();

                        // Rows without a bed code, or with either date empty, are skipped silently
                        // rather than reported.
                        if (string.IsNullOrEmpty(maGiuong)) continue;

                        if (row.Cells["tungay"].Value == null ||
                            row.Cells["denngay"].Value == null) continue;

                        DateTime tuMoi = Convert.ToDateTime(row.Cells["tungay"].Value);
                        DateTime denMoi = Convert.ToDateTime(row.Cells["denngay"].Value);

                        // The overlap test uses strict comparisons, so a booking that ends exactly
                        // when the new one starts does not count. Example: an existing stay
                        // 08:00–10:00 and a new one 10:00–12:00 give 10:00 < 10:00, which is
                        // false. Bookings of the same makcb, or whose ailam equals this row's
                        // sophieu, are excluded.
                        string sql = @"
                        SELECT makcb, tungay, denngay,maphong,magiuong
                        FROM xepphonggiuong
                        WHERE makk = @makk
                          AND maphong = @maphong
                          AND magiuong = @magiuong
                          AND makcb <> @makcb
                          AND ailam <> @sophieu
                          AND @TuMoi < denngay
                          AND @DenMoi > tungay";

                        LogSQL(sql); // ✅ log template

                        using (SqlCommand cmd = new SqlCommand(sql, conn))
                        {
                            cmd.Parameters.AddWithValue("@makk", makk);
                            cmd.Parameters.AddWithValue("@maphong", maPhong);
                            cmd.Parameters.AddWithValue("@magiuong", maGiuong);
                            cmd.Parameters.AddWithValue("@makcb", makcb);
                            cmd.Parameters.AddWithValue("@TuMoi", tuMoi);
                            cmd.Parameters.AddWithValue("@DenMoi", denMoi);
                            cmd.Parameters.AddWithValue("@sophieu", sophieuCuaToi);

                            // Built only for the log and never executed. Values are wrapped in
                            // quotes as given, and dates are written to the second.
                            string sqlThucTe = sql
                                .Replace("@makk", "'" + makk + "'")
                                .Replace("@maphong", "'" + maPhong + "'")
                                .Replace("@magiuong", "'" + maGiuong + "'")
                                .Replace("@makcb", "'" + makcb + "'")
                                .Replace("@TuMoi", string.Format("'{0:yyyy-MM-dd HH:mm:ss}'", tuMoi))
                                .Replace("@sophieu", "'" + sophieuCuaToi + "'")
                                .Replace("@DenMoi", string.Format("'{0:yyyy-MM-dd HH:mm:ss}'", denMoi));

                            LogSQL(sqlThucTe); // ✅ log SQL chạy thực tế

                            using (SqlDataReader dr = cmd.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    // Counted once per clashing booking, not once per row, so a
                                    // single row can add several numbered entries.
                                    demLoi++;

                                    string makcbCu = dr["MAKCB"].ToString();
                                    DateTime tuCu = Convert.ToDateTime(dr["tungay"]);
                                    DateTime denCu = Convert.ToDateTime(dr["denngay"]);

                                    loi.AppendLine($"({demLoi}) Giường {maGiuong} kê ngày [{tuMoi:HH:mm dd/MM/yyyy}] " +
                                                   $"[Từ {tuMoi:HH:mm dd/MM/yyyy} đến {denMoi:HH:mm dd/MM/yyyy}]");

                                    loi.AppendLine($"      đã được kê cho bệnh nhân có mã [{makcbCu}] " +
                                                   $"(từ {tuCu:HH:mm dd/MM/yyyy} đến {denCu:HH:mm dd/MM/yyyy})");

                                    loi.AppendLine();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message goes to the log and to the returned text, and the
                        // loop then continues with the next row.
                        LogSQL("ERROR: " + ex.Message);
                        loi.AppendLine("Lỗi dữ liệu giường: " + ex.Message);
                    }
                }
            }

            // An empty builder means no clash and no caught error was recorded.
            return loi.Length == 0
                ? "✔ Không phát hiện trùng giường"
                : loi.ToString();
        }

        // 📝 ===== GHI FILE SQL LOG =====
        private static void LogSQL(string text)
        {
            try
            {
                // The relative file name resolves against the process's current working directory.
                // Each entry is a timestamp, the text and a separator line.
                File.AppendAllText("log_sql.txt",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                    "\r\n" + text +
                    "\r\n----------------------------------\r\n");
            }
            catch
            {
                // không để lỗi log làm crash app
            }
        }
    }
}
