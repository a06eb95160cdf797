using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using KiemTraHoSoV6;
using static KiemTraHoSoV6.HamDungChung;

namespace KIemTraHoSoV6
{
    internal class KiemTraDichVuHelper
    {
        private readonly string connectionString;
        private readonly string DB_GiamDinh;
        private int ThieuThoiGian = 0;
        private string Nhom = "";
        private string ID_CPU = "";
        private ConfigManager config = new ConfigManager();
        public KiemTraDichVuHelper(string _connectionString, string dbGiamDinh, string _nhom, string CPU)
        {
            connectionString = _connectionString;
            DB_GiamDinh = dbGiamDinh;
            Nhom = _nhom;
            ID_CPU = CPU;
            Config_Load();
        }
        private void Config_Load()
        {
            config.LoadConfig();
            ThieuThoiGian = config.chk_thieu_thoi_gian;
        }

        // === Hàm chính ===
        public string KiemTraDichVu1(DataGridView dgv)
        {
            var sb = new StringBuilder(); // Để return kết quả
            int rowCount = dgv.RowCount;

            // Stops one short of RowCount, so the grid's last row is never checked.
            for (int i = 0; i < rowCount - 1; i++)
            {
                string stt = dgv.Rows[i].Cells["stt"].Value?.ToString() ?? "";
                string sophieu = dgv.Rows[i].Cells["sophieu"].Value?.ToString() ?? "";
                string tendv = dgv.Rows[i].Cells["tenbhyt"].Value?.ToString() ?? "";
                string mabhyt = dgv.Rows[i].Cells["mabhyt"].Value?.ToString() ?? "";
                string mayCLS = dgv.Rows[i].Cells["InstrumentID"].Value?.ToString() ?? "";
                string mathanhtoanct = dgv.Rows[i].Cells["mathanhtoanct"].Value?.ToString() ?? "";
                string ngayXinNghi = dgv.Rows[i].Cells["NGAY_XIN_NGHI"].Value?.ToString().Trim() ?? "";
                string maMayLam = dgv.Rows[i].Cells["MA_MAY_LAM"].Value?.ToString().Trim() ?? "";
                string batBuocMay = dgv.Rows[i].Cells["BAT_BUOC_CO_MAY"].Value?.ToString().Trim() ?? "";

                // A failed parse leaves default(DateTime), which the checks below treat as a
                // missing date.
                DateTime.TryParse(dgv.Rows[i].Cells["ngayth"].Value?.ToString(), out DateTime batDau);
                DateTime.TryParse(dgv.Rows[i].Cells["ngaytraKQ"].Value?.ToString(), out DateTime ketThuc);

                int.TryParse(dgv.Rows[i].Cells["so_phut_lam"].Value?.ToString(), out int so_phut_lam);

                // Hiển thị khung giờ
                string khungGio = $"{batDau:HH:mm dd/MM/yyyy} - {ketThuc:HH:mm dd/MM/yyyy}";

                // === Kiểm tra thiếu thời gian so với mẫu ===
                if (batDau != default && ketThuc != default && so_phut_lam > 0)
                {
                    // Example: 08:00 to 08:20 gives 20 minutes; with so_phut_lam 30, thieu is 10.
                    double thucTe = (ketThuc - batDau).TotalMinutes;
                    // A shortfall is only reported when the config flag chk_thieu_thoi_gian equals
                    // 1.
                    if (thucTe < so_phut_lam && ThieuThoiGian == 1)
                    {
                        double thieu = so_phut_lam - thucTe;
                        sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} ({mabhyt}) → Thiếu thời gian, đang làm {thucTe:0} phút, thiếu {thieu:0} phút (yêu cầu {so_phut_lam} phút)");
                    }
                }

                // === Kiểm tra ngày chỉ định vào ngày nghỉ ===
                string ngayChiDinh = dgv.Rows[i].Cells["ngay"].Value == null ? ""
                                  : DateTime.Parse(dgv.Rows[i].Cells["ngay"].Value.ToString()).ToString("yyyyMMdd");
                // NGAY_XIN_NGHI is matched as text, so the order day in yyyyMMdd form only needs
                // to appear anywhere inside it.
                if (!string.IsNullOrEmpty(ngayXinNghi) && ngayXinNghi.Contains(ngayChiDinh))
                {
                    sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} ({mabhyt}) → Chỉ định vào ngày nghỉ");
                }

                // === Kiểm tra trùng máy ===
                if (!string.IsNullOrEmpty(mayCLS) && batDau != default && ketThuc != default && Nhom != "XN")
                {
                    var dsTrung = KiemTraTrungMayChiTiet(mayCLS, batDau, ketThuc, mathanhtoanct);
                    foreach (DataRow row in dsTrung.Rows)
                    {
                        DateTime.TryParse(row["ngayth"]?.ToString(), out DateTime trungBatDau);
                        DateTime.TryParse(row["ngaytraKQ"]?.ToString(), out DateTime trungKetThuc);

                        string khungGio1 = $"{trungBatDau:HH:mm dd/MM/yyyy} - {trungKetThuc:HH:mm dd/MM/yyyy}";
                        string makcbTrung = row["makcb"].ToString();
                        string tenTrung = row["tenbhyt"].ToString();
                        sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} → Máy [{mayCLS}] trùng giờ với BN {makcbTrung} [{tenTrung} - {khungGio1}]");
                    }
                }
                // Minute-precision yyyyMMddHHmm strings are the format Kiem_Tra_Ngay parses, so
                // seconds are dropped before comparing.
                string s0 = dgv.Rows[i].Cells["ngay"].Value == null ? ""
                                  : DateTime.Parse(dgv.Rows[i].Cells["ngay"].Value.ToString()).ToString("yyyyMMddHHmm");
                string s1 = dgv.Rows[i].Cells["ngayth"].Value == null ? ""
                                  : DateTime.Parse(dgv.Rows[i].Cells["ngayth"].Value.ToString()).ToString("yyyyMMddHHmm");
                string s2 = dgv.Rows[i].Cells["ngaylam"].Value == null ? ""
                                  : DateTime.Parse(dgv.Rows[i].Cells["ngaylam"].Value.ToString()).ToString("yyyyMMddHHmm");
                string s3 = dgv.Rows[i].Cells["ngaytrakq"].Value == null ? ""
                                  : DateTime.Parse(dgv.Rows[i].Cells["ngaytrakq"].Value.ToString()).ToString("yyyyMMddHHmm");
                ShowE(s1 + " - " + s2);

                // === Kiểm tra thứ tự ngày ===
                if (Kiem_Tra_Ngay(s0, s1 ) != "hople") sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} ({mabhyt}) → Ngày chỉ định lớn hơn ngày thực hiện");
                // Any result other than "hople" is reported, including "rong" when one of the two
                // dates is empty.
                if (Kiem_Tra_Ngay(s1, s2 ) != "hople") sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} ({mabhyt}) → Ngày thực hiện lớn hơn ngày làm");
                if (Kiem_Tra_Ngay(s0, s3 ) != "hople") sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} ({mabhyt}) → Ngày chỉ định lớn hơn ngày kết quả");
                if (Kiem_Tra_Ngay(s1, s3 ) != "hople") sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} ({mabhyt}) → Ngày thực hiện lớn hơn ngày kết quả");
            }
            return sb.ToString();
        }

        // === Hàm chính ===
        public string KiemTraDichVu(DataGridView dgv, string makcb)
        {
            var sb = new StringBuilder();
            int rowCount = dgv.RowCount;

            for (int i = 0; i < rowCount - 1; i++)
            {
                var row = dgv.Rows[i];

                string servicestart = row.Cells["ngayth"].Value?.ToString().Trim() ?? "";
                string serviceend = row.Cells["ngaytraKQ"].Value?.ToString().Trim() ?? "";
                string stt = row.Cells["stt"]?.Value?.ToString() ?? "";
                string sophieu = row.Cells["sophieu"]?.Value?.ToString() ?? "";
                string tendv = row.Cells["tenbhyt"]?.Value?.ToString() ?? "";
                string mabhyt = row.Cells["mabhyt"]?.Value?.ToString() ?? "";
                string InstrumentID = row.Cells["InstrumentID"]?.Value?.ToString() ?? "";
                string mamay130 = row.Cells["mamay130"]?.Value?.ToString() ?? "";
                // When mamay130 is empty, mamay3176 is used as the machine code.
                if (mamay130 == "") { mamay130 = row.Cells["mamay3176"]?.Value?.ToString() ?? ""; }
                string mathanhtoanct = row.Cells["mathanhtoanct"]?.Value?.ToString() ?? "";
                string ngayXinNghi = row.Cells["NGAY_XIN_NGHI"]?.Value?.ToString() ?? "";
                string MA_MAY_LAM = row.Cells["MA_MAY_LAM"].Value?.ToString().Trim() ?? "";
                string BAT_BUOC_CO_MAY = row.Cells["BAT_BUOC_CO_MAY"].Value?.ToString().Trim() ?? "";
                string manhom5937 = row.Cells["manhom5937"].Value?.ToString().Trim() ?? "";
                // Each flag records whether its date parsed; the later checks compare two dates
                // only when both flags are true.
                bool coNgayKhopBC = DateTime.TryParse(row.Cells["ngaykhopBC"]?.Value?.ToString(), out DateTime ngayKhopBC);
                bool coNgayYLenh = DateTime.TryParse(row.Cells["ngay"]?.Value?.ToString(), out DateTime ngayYLenh);
                bool coNgayTH = DateTime.TryParse(row.Cells["ngayth"]?.Value?.ToString(), out DateTime ngayTH);
                bool coNgayTraKQ = DateTime.TryParse(row.Cells["ngaytrakq"]?.Value?.ToString(), out DateTime ngayTraKQ);
                bool coNgayLam = DateTime.TryParse(row.Cells["ngaylam"]?.Value?.ToString(), out DateTime ngayLam);
                
                string khungGio = "";
                // khungGio stays empty unless both the performance date and the result date
                // parsed.
                if (coNgayTH & coNgayTraKQ)
                {
                    khungGio = $"{ngayTH:HH:mm dd/MM/yyyy} - {ngayTraKQ:HH:mm dd/MM/yyyy}";
                }
//============================================================================
                string mabschidinh = row.Cells["mabschidinh"].Value?.ToString() ?? "";
                string tenbschidinh = row.Cells["bschidinh"].Value?.ToString() ?? "";
                if (!string.IsNullOrEmpty(mabschidinh))
                {
                    if (coNgayYLenh)
                    {
                        //-----------
                        string dbGD = ChangeDatabase(connectionString, DB_GiamDinh);
                        // This runs one database lookup per row that has an ordering doctor and a
                        // parsable order date.
                        string ketQuaBacSiDungPT = KiemTraChiDinhDangPhauThuat(
                                    ID_CPU,
                                    dbGD,
                                    ngayYLenh,
                                    mabschidinh,
                                    makcb
                                    );
                        if (!string.IsNullOrEmpty(ketQuaBacSiDungPT))
                        {
                            sb.AppendLine($"\r\nSTT {stt} | Ngày {ngayYLenh:dd/MM/yyyy HH:mm} | Phiếu {sophieu} | {tendv} → Bác sĩ {tenbschidinh}: chỉ định [{tendv}] {ketQuaBacSiDungPT}");
                        }
                        //-----------
                    }
                }
                //============================================================================
                if (!coNgayYLenh) sb.AppendLine($"STT {stt} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Thiếu NGÀY Y LỆNH");
                if (!coNgayTH) sb.AppendLine($"STT {stt} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Thiếu NGÀY THỰC HIỆN");
                if (!coNgayTraKQ) sb.AppendLine($"STT {stt} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Thiếu NGÀY TRẢ KẾT QUẢ");
                // The work date is only required when manhom5937 is "2".
                if (!coNgayLam & manhom5937 == "2") sb.AppendLine($"STT {stt} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Thiếu NGÀY LÀM");

                // The parse flags are already computed, so the non-short-circuit & only combines
                // them and calls nothing.
                if (coNgayKhopBC & coNgayTH && ngayKhopBC > ngayTH) sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Ngày khớp Barcode ({ngayKhopBC:dd/MM HH:mm}) > ngày thực hiện ({ngayTH:dd/MM HH:mm})");
                if (coNgayYLenh & coNgayTH && ngayYLenh > ngayTH) sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Ngày y lệnh ({ngayYLenh:dd/MM HH:mm}) > ngày thực hiện ({ngayTH:dd/MM HH:mm})");
                if (coNgayYLenh & coNgayTraKQ && ngayYLenh > ngayTraKQ) sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Ngày y lệnh ({ngayYLenh:dd/MM HH:mm}) > ngày trả KQ ({ngayTraKQ:dd/MM HH:mm})");
                if (coNgayTH & coNgayTraKQ && ngayTH > ngayTraKQ) sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Ngày thực hiện ({ngayTH:dd/MM HH:mm}) > ngày trả KQ ({ngayTraKQ:dd/MM HH:mm})");
                if (coNgayTH & coNgayLam && ngayTH > ngayLam & manhom5937 == "2") sb.AppendLine($"STT {stt} | Ngày {khungGio} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Ngày thực hiện ({ngayTH:dd/MM HH:mm}) > ngày làm ({ngayLam:dd/MM HH:mm})");


                // === Kiểm tra ngày chỉ định vào ngày nghỉ ===
                if (coNgayYLenh && !string.IsNullOrEmpty(ngayXinNghi) && ngayXinNghi.Contains(ngayYLenh.ToString("yyyyMMdd")))
                    sb.AppendLine($"STT {stt} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Chỉ định vào ngày nghỉ ({ngayYLenh:dd/MM/yyyy})");

                /// === Kiểm tra MÃ MÁY THỰC HIỆN
                if (string.IsNullOrEmpty(mamay130) && BAT_BUOC_CO_MAY != "0")
                {
                    // An empty machine code is reported unless BAT_BUOC_CO_MAY is "0".
                    sb.AppendLine($"STT {stt} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Mã máy thực hiện dịch vụ trống");
                }

                // MA_MAY_LAM of "0" or empty turns off the machine-prefix check.
                if (!string.IsNullOrEmpty(mamay130) && !string.IsNullOrEmpty(MA_MAY_LAM) && MA_MAY_LAM != "0")
                {
                    string dauMay = LayDauMay(mamay130);
                    if (!string.IsNullOrEmpty(dauMay))
                    {
                        // Substring match: prefix "XQ" passes when MA_MAY_LAM is any text
                        // containing "XQ".
                        if (!MA_MAY_LAM.Contains(dauMay))
                        {
                            sb.AppendLine($"STT {stt} | Phiếu {sophieu} | {tendv} ({mabhyt}) → ❌ Mã máy thực hiện dịch vụ ({mamay130} - {LayTenMay(mamay130)}) KHÔNG ĐÚNG");
                        }
                    }
                }

                // === Kiểm tra máy trùng ===
                if (!string.IsNullOrEmpty(InstrumentID) & coNgayTH & coNgayTraKQ && Nhom != "XN")
                {
                    // Overlaps use the parsed performance and result dates, but the message shows
                    // the raw cell text and mamay130.
                    var dsTrung = KiemTraTrungMayChiTiet(InstrumentID, ngayTH, ngayTraKQ, mathanhtoanct);
                    foreach (DataRow r in dsTrung.Rows)
                    {
                        DateTime.TryParse(r["ngayth"]?.ToString(), out DateTime dBatDau);
                        DateTime.TryParse(r["ngaytrakq"]?.ToString(), out DateTime dKetThuc);

                        string makcbTrung = r["makcb"]?.ToString() ?? "";
                        string khungGioTrung =
                            $"{dBatDau:HH:mm dd/MM} - {dKetThuc:HH:mm dd/MM}";
                        string tenTrung = r["tenbhyt"].ToString();

                        sb.AppendLine($"STT {stt} | Ngày {servicestart} - {serviceend}| Phiếu {sophieu} | {tendv} " +
                                     $"\r\n → ❌ Máy [{mamay130}] trùng giờ với BN {makcbTrung} [{tenTrung} - {khungGioTrung}]\r\n");
                    }
                }
            }

            return sb.ToString();
        }



        public string LayTenMay(string maMay)
        {
            if (string.IsNullOrWhiteSpace(maMay))
                return "";

            // TOP 1 returns one name even if the code matches both mamay and mamay130 on different
            // rows.
            string query = @"
        SELECT TOP 1 InsName
        FROM dmmaycls
        WHERE mamay = @ma OR mamay130 = @ma";

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                // Khai báo parameter rõ ràng
                cmd.Parameters.Add("@ma", SqlDbType.VarChar).Value = maMay.Trim();

                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // A NULL InsName becomes an empty string, the same as no match.
                        return reader["InsName"] == DBNull.Value ? "" : reader["InsName"].ToString();
                    }
                }
            }
            return "";
        }


        /// <summary>
        /// Lấy phần đầu của mã máy: chuỗi chữ cái đầu tiên
        /// Ví dụ: "AD20500151" -> "AD", "XQ9000331" -> "XQ", "AWP0500" -> "AWP"
        /// </summary>
        public static string LayDauMay(string maMay)
        {
            // Null or blank input gives "", which makes the caller skip the prefix check.
            if (string.IsNullOrWhiteSpace(maMay))
                return "";

            maMay = maMay.Trim();

            // Lấy chuỗi chữ cái cho đến khi gặp ký tự khác
            StringBuilder result = new StringBuilder();
            foreach (char c in maMay)
            {
                // Collection stops at the first non-letter, so a code starting with a digit, such
                // as "9AB", yields "".
                if (char.IsUpper(c) || char.IsLower(c)) // Chữ cái hoa hoặc thường
                {
                    result.Append(c);
                }
                else
                {
                    break; // Gặp số hoặc ký tự khác -> dừng
                }
            }

            // Upper-casing makes "xq900" and "XQ900" give the same prefix "XQ".
            return result.ToString().ToUpper(); // Chuẩn hóa thành chữ IN
        }

        // === Hàm chính ===
        public string KiemTraDichVu2(DataGridView dgv)
        {
            var sb = new StringBuilder(); // Để return kết quả
            int rowCount = dgv.RowCount;

            for (int i = 0; i < rowCount - 1; i++)
            {
                string servicestart = dgv.Rows[i].Cells["ngayth"].Value?.ToString().Trim() ?? "";
                string serviceend = dgv.Rows[i].Cells["ngaytraKQ"].Value?.ToString().Trim() ?? "";
                string so_phut_lam = dgv.Rows[i].Cells["so_phut_lam"].Value?.ToString().Trim() ?? "";
                string sophieu = dgv.Rows[i].Cells["sophieu"].Value?.ToString() ?? "";
                string tendv = dgv.Rows[i].Cells["tenbhyt"].Value?.ToString() ?? "";
                string mabhyt = dgv.Rows[i].Cells["mabhyt"].Value?.ToString() ?? "";
                string stt = dgv.Rows[i].Cells["stt"].Value?.ToString() ?? "";

                // Convert về DateTime
                DateTime? startDateTime = null;
                DateTime? endDateTime = null;
                int so_phut_lam1 = 0;

                if (DateTime.TryParse(servicestart, out DateTime s)) startDateTime = s;
                if (DateTime.TryParse(serviceend, out DateTime e)) endDateTime = e;
                int.TryParse(so_phut_lam, out so_phut_lam1);

                // === Kiểm tra thiếu thời gian ===
                if (startDateTime.HasValue && endDateTime.HasValue)
                {
                    double thucTe = (endDateTime.Value - startDateTime.Value).TotalMinutes;
                    // Unlike KiemTraDichVu1, this ignores the config flag; with so_phut_lam empty
                    // or 0, only an end before the start is reported.
                    if (thucTe < so_phut_lam1)
                    {
                        string ngay = "";
                        if (DateTime.TryParse(dgv.Rows[i].Cells["ngayth"].Value?.ToString(), out DateTime ngayTH))
                            ngay = ngayTH.ToString("dd/MM/yyyy");

                        double thieu = so_phut_lam1 - thucTe;
                        // thucTe is printed unrounded here, e.g. 12.5 rather than 13.
                        sb.AppendLine($"STT {stt} | Ngày {ngay} | Phiếu {sophieu} | {tendv} ({mabhyt}) → Thiếu thời gian, đang làm {thucTe} phút, thiếu {thieu:0} phút (yêu cầu {so_phut_lam1} phút)\r\n");
                    }
                }

                // === Kiểm tra ngày chỉ định vào ngày nghỉ ===
                string ngayCheck = "";
                if (DateTime.TryParse(dgv.Rows[i].Cells["ngay"].Value?.ToString(), out DateTime parsedDate))
                    ngayCheck = parsedDate.ToString("yyyyMMdd");
                string ngayXinNghi = dgv.Rows[i].Cells["NGAY_XIN_NGHI"].Value?.ToString().Trim() ?? "";

                if (!string.IsNullOrEmpty(ngayXinNghi) && ngayXinNghi.Contains(ngayCheck))
                {
                    sb.AppendLine($"STT {stt} | Ngày {parsedDate} | Phiếu {sophieu} | {tendv} ({mabhyt}) → Chỉ định vào ngày nghỉ\r\n");
                }

                // === Kiểm tra máy trùng ===
                string mayCLS = dgv.Rows[i].Cells["InstrumentID"].Value?.ToString() ?? "";
                if (startDateTime.HasValue && endDateTime.HasValue && !string.IsNullOrEmpty(mayCLS))
                {
                    var dsTrung = KiemTraTrungMayChiTiet(mayCLS, startDateTime.Value, endDateTime.Value, dgv.Rows[i].Cells["mathanhtoanct"].Value?.ToString());
                    foreach (DataRow row in dsTrung.Rows)
                    {
                        string makcbTrung = row["makcb"].ToString();
                        string servicestart1 = row["ngayth"].ToString();
                        string serviceend1 = row["ngaytrakq"].ToString();
                        string tenTrung = row["tenbhyt"].ToString();
                        sb.AppendLine($"STT {stt} | Ngày {servicestart} - {serviceend}| Phiếu {sophieu} | {tendv} " +
                                     $"\r\n→ Máy [{mayCLS}] trùng giờ với BN {makcbTrung} [{tenTrung} - {servicestart1} - {serviceend1}]\r\n");
                    }
                }
            }

            return sb.ToString();
        }

        // === Hàm kiểm tra trùng máy chi tiết ===
        public DataTable KiemTraTrungMayChiTiet(string maMay, DateTime gioBD, DateTime gioKT, string mathanhtoanct)
        {
            // Two spans overlap only when each starts before the other ends; 08:00–08:30 and
            // 08:30–09:00 touch but do not overlap. The row's own mathanhtoanct is excluded, and
            // only patients present in dangkythebhyt are matched.
            string query = @"
            SELECT *
            FROM ketquacls a  JOIN dmdichvu b on b.mahh = a.mahh
            WHERE makcb in (SELECT makcb from dangkythebhyt)
            AND a.InstrumentID = @InstrumentID
              AND a.mathanhtoanct <> @MaTTCT
              AND NOT (@GioKT <= ngayth OR @GioBD >= ngaytraKQ)
        ";
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                // AddWithValue infers the SQL types from the .NET values passed in.
                cmd.Parameters.AddWithValue("@InstrumentID", maMay);
                cmd.Parameters.AddWithValue("@GioBD", gioBD);
                cmd.Parameters.AddWithValue("@GioKT", gioKT);
                cmd.Parameters.AddWithValue("@MaTTCT", mathanhtoanct);

                DataTable dt = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter(cmd)) da.Fill(dt);

                return dt;
            }
        }

        /// <summary>
        /// Trả về:
        /// - "rong" nếu 1 trong 2 ngày rỗng
        /// - "sai_dinh_dang_ngay_truoc" / "sai_dinh_dang_ngay_sau" nếu ngày truyền vào sai format
        /// - "khong_hop_le" nếu ngày trước > ngày sau
        /// - "hople" nếu ngày trước <= ngày sau
        /// </summary>
        public static string Kiem_Tra_Ngay(string ngay_truoc, string ngay_sau)
        {
            if (string.IsNullOrWhiteSpace(ngay_truoc) || string.IsNullOrWhiteSpace(ngay_sau))
                return "rong";

            // Only the exact yyyyMMddHHmm form is accepted, e.g. "202401051430"; any other layout
            // is reported as a format error.
            if (!DateTime.TryParseExact(ngay_truoc, "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dtTruoc))
                return "sai_dinh_dang_ngay_truoc";

            if (!DateTime.TryParseExact(ngay_sau, "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dtSau))
                return "sai_dinh_dang_ngay_sau";

            // Equal dates count as valid; only a strictly later first date fails.
            if (dtTruoc > dtSau)
                return "khong_hop_le";

            return "hople";
        }
        private bool TryParseNgay(object value, out DateTime dt)
        {
            dt = DateTime.MinValue;
            // Null and DBNull both return false, with dt left at DateTime.MinValue.
            if (value == null || value == DBNull.Value) return false;
            return DateTime.TryParse(value.ToString(), out dt);
        }
    }
}
