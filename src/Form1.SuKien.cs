/*
 * Handles the main form's events and the checks run on one treatment record identified by its KCB
 * code. Pressing Enter in txt_makcb expands a short numeric code, clears the previous record,
 * fills the patient fields from the HIS database and then starts the checks. The check methods
 * here write their findings into per-category rich text boxes. ThongKeLoi waits until
 * hoanthanhtracuu becomes 1, merges those boxes into richTextBox_loi and drops the per-machine
 * temp table. connectstringHIS comes from App.config at load, and connectstringgiamdinh points at
 * the assessment database named in the settings; other handlers reload error logs, check and
 * resend card check-ins, and report versions to the update server.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using KiemTraHoSoV6;
using Newtonsoft.Json;

namespace KIemTraHoSoV6
{
public partial class Form1 : Form
{
/// <summary>
/// Reports only when no dieutri row exists for the code in txt_makcb. An empty code returns without
/// querying, and the reader is used only for HasRows, so no row is actually read.
/// </summary>
private void KiemTraDieuTri()
{
    string makcb = txt_makcb.Text.Trim();

    if (string.IsNullOrEmpty(makcb))
        return;

    string sql = @"SELECT * FROM dieutri WHERE makcb = @makcb";

    using (SqlConnection conn = new SqlConnection(connectstringHIS))
    {
        using (SqlCommand cmd = new SqlCommand(sql, conn))
        {
            cmd.Parameters.AddWithValue("@makcb", makcb);

            conn.Open();

            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                if (!reader.HasRows)
                {
                    richTextBox_ra_vien.AppendText(
                        "⚠ Bệnh nhân không có thông tin ĐIỀU TRỊ NỘI TRÚ\r\n\r\n");
                }
            } // <= đóng reader
        } // <= đóng cmd
    } // <= đóng conn
}
/// <summary>
/// Rebuilds txt_chan_doan from the patient's ICD list and runs the ICD checks. An empty code
/// returns before any check, including the two rule blocks after the try. An exception inside the
/// try is written to richTextBox_loi_kham_benh, and those blocks still run.
/// </summary>
private void KiemTra_ICD()
{
    txt_chan_doan.Clear();

    try
    {
        string phai = txt_phai.Text.Trim().ToUpper();
        string maDT = txt_iddoithuongkcb.Text.Trim();
        string makcb = txt_makcb.Text.Trim();
        if (makcb == "") return;


        // Lấy toàn bộ ICD của bệnh nhân → cộng vào textbox
        var dsICD = _ktBenh.LayDanhSachICD(makcb);
        // The 1.16 block further down splits this text on ';' again, so the separator here and the
        // one there must match.
        txt_chan_doan.Text = string.Join(";", dsICD);

        // Kiểm tra giới tính 
        List<string> lstLoiPhai = _ktBenh.KiemTraICDTheoPhai(dsICD, phai);
        // Each gender mismatch returned by KiemTraICDTheoPhai becomes its own ❌ line.
        foreach (string loi in lstLoiPhai)
            richTextBox_loi_kham_benh.AppendText("❌ " + loi + "\r\n");

        // Kiểm tra đối tượng 1.16
        string loi116 = _ktBenh.KiemTra_1_16_PL2(maDT, dsICD);
        // This message goes to richTextBox_loi, which ThongKeLoi clears before it assembles the
        // summary.
        if (!string.IsNullOrEmpty(loi116))
            richTextBox_loi.AppendText("❌ " + loi116 + "\r\n");


    }
    catch (Exception ex)
    {
        richTextBox_loi_kham_benh.AppendText("Lỗi ICD: " + ex.Message + "\r\n");
    }

    // Both comparisons are exact string matches: object "1.15" with visit type "5" (not "05")
    // triggers the registration error.
    if (txt_iddoithuongkcb.Text == "1.15" && txt_ma_loai_hinh_kcb.Text == "5")
    {
        richTextBox_loi_dang_ky.Text += "\r\n===== Lỗi đăng ký =====\r\n";
        richTextBox_loi_dang_ky.Text += "Mã loại KCB = 05 [Điều trị ngoại trú các bệnh mạn tính dài ngày (05)] \r\n" +
            "không phù hợp với đối tượng " + txt_iddoithuongkcb.Text + " [" + txt_doituong.Text + "]";
    }

    // For object 1.16, at least one diagnosis code must be recognised by GetTenBenhPL2. Any return
    // other than the text "Không tồn tại" counts as a match and stops the loop; with "A00;B01", a
    // hit on B01 alone is enough to pass.
    if (txt_iddoithuongkcb.Text == "1.16")
    {
        bool matchPL2 = false;

        foreach (var maBenhInput in txt_chan_doan.Text.Split(';'))
        {
            if (HamDungChung.GetTenBenhPL2(maBenhInput.Trim()) != "Không tồn tại")
            {
                matchPL2 = true;
                break;
            }
        }

        if (!matchPL2)
        {
            richTextBox_loi_kham_benh.Text += "\r\n===== Lỗi đăng ký =====\r\n";
            richTextBox_loi_kham_benh.Text += "MA_DOITUONG_KCB " + txt_iddoithuongkcb.Text +
            " sử dụng các mã bệnh (" + txt_chan_doan.Text +
            ") nhưng KHÔNG có mã nào thuộc Phụ lục 2 – TT01/2025/TT-BYT";
        }
    }
}



/// <summary>
/// Computes the stay length from txt_ngay_dk to txt_ngay_rv, shows it in txt_so_ngay_dt and checks
/// the bed days in dataGridView_Giuong against it. If either date fails to parse, the length box is
/// emptied and nothing is checked. Any later exception also just empties that box.
/// </summary>
private void KiemTraGiuongTT22()
    {
        try
        {

            if (!DateTime.TryParse(txt_ngay_dk.Text, out DateTime t1) ||
                !DateTime.TryParse(txt_ngay_rv.Text, out DateTime t2))
            {
                txt_so_ngay_dt.Text = "";
                return;
            }

            TimeSpan span = t2 - t1;

            // tổng số ngày giường kê trong HIS
            decimal tongSoNgayHIS = 0;
            var loi = new System.Text.StringBuilder();

            foreach (DataGridViewRow row in dataGridView_Giuong.Rows)
            {
                if (row.IsNewRow) continue;

                // A quantity that is missing or not a number parses as 0 and adds nothing to the
                // total.
                decimal.TryParse(row.Cells["soluong"].Value?.ToString(), out decimal sl);
                tongSoNgayHIS += sl;

                // DAKY rỗng → CẢNH BÁO
                if (string.IsNullOrWhiteSpace(row.Cells["daky"].Value?.ToString()))
                {
                    // Each row with an empty daky cell calls ShowE with that row's date and also
                    // adds a line to the collected warning.
                    HamDungChung.ShowE(row.Cells["ngay"].Value?.ToString());

                    string ngay = row.Cells["ngay"].Value?.ToString() ?? "";
                    loi.AppendLine(
                        $"Giường ngày {ngay} chưa ký số");
                }
            }
            // All unsigned rows are reported together in one block after the loop.
            if (loi.Length > 0)
            {
                richTextBox_loi_giuong.AppendText(
                    "CHÚ Ý: Có ngày giường chưa ký số\r\n" + loi.ToString()
                    + Environment.NewLine);
            }
            // tính thời gian điều trị (phút)
            int tongPhut = (int)span.TotalMinutes;
            // Days, Hours and Minutes are components of the span, so seconds are dropped. For
            // example, day 1 08:00 to day 3 10:30 shows 2 days 2 hours 30 minutes, with tongPhut
            // 3030.
            int ngayDieuTri = span.Days;
            int gioDieuTri = span.Hours;
            int phutDieuTri = span.Minutes;

            // Hiển thị
            if (ngayDieuTri > 0)
                txt_so_ngay_dt.Text = $"{ngayDieuTri} ngày {gioDieuTri} giờ {phutDieuTri} phút";

            else if (gioDieuTri > 0)
                txt_so_ngay_dt.Text = $"{gioDieuTri} giờ {phutDieuTri} phút";

            else
                txt_so_ngay_dt.Text = $"{phutDieuTri} phút";

            // Kiểm tra thời gian < 24h nhưng giường kê > 1 ngày
            if (tongPhut < 1440 && tongSoNgayHIS > 1)
            {
                // Under 24 hours (1440 minutes) at most one bed day may be billed. For example,
                // 08:00 to 20:00 on the same day is 720 minutes, so a HIS total of 2 triggers this
                // message.
                richTextBox_loi_giuong.AppendText(
                    "CHÚ Ý: Thanh toán ngày giường sai quy định, " +
                    "thời gian điều trị < 24 giờ chỉ được kê 01 ngày giường, " +
                    $"bạn đang kê {tongSoNgayHIS:0.##} ngày giường" +
                    " (Khoản 1c Điều 6 Thông tư 22/2023/TT-BYT)"
                    + System.Environment.NewLine);
            }

            // kiểm tra ngày giường kê > ngày thanh toán
            if (tongPhut >= 1440)
            {
                // From 24 hours on, the allowed days count calendar dates rather than elapsed
                // time. Day 1 23:00 to day 3 01:00 is only 26 hours but still gives 2 days.
                DateTime ngayVaoChuan = t1.Date;
                DateTime ngayRaChuan = t2.Date;

                double ngayThanhToan = (ngayRaChuan - ngayVaoChuan).Days;

                // When the treatment result is 3, 4 or 5 and the discharge type is 2, 4 or 5, the
                // discharge day is billed too, so one day is added.
                bool cungNgayTT = (txt_makqdt.Text == "3" || txt_makqdt.Text == "4" || txt_makqdt.Text == "5")
                                  && (txt_mahtr.Text == "2" || txt_mahtr.Text == "4" || txt_mahtr.Text == "5" );

                if (cungNgayTT) ngayThanhToan += 1;

                // The HIS total must match exactly, so both too many and too few days are
                // reported; for example, 3 allowed against 2.5 listed is reported.
                if (tongSoNgayHIS != (decimal)ngayThanhToan)
                {
                    string strCungNgay = cungNgayTT ? "CÓ" : "KHÔNG";
                    richTextBox_loi_giuong.AppendText(
                        "=== CHÚ Ý: Sai quy định thanh toán ngày giường (TT22/2023/TT-BYT)\r\n" +
                        "KQ điều trị: " + txt_makqdt.Text + " - " + txt_tenkqdt.Text + ", " +
                        "Hình thức ra viện: " + txt_mahtr.Text + " - " + txt_tenhtr.Text + " - " + strCungNgay + " tính giường ngày ra viện\r\n" +
                        $"Thời gian điều trị [{t1:dd/MM/yyyy HH:mm} - {t2:dd/MM/yyyy HH:mm}]\r\n" +
                        $"Số ngày giường được phép kê: {ngayThanhToan}, đang kê: {tongSoNgayHIS:0.##}\r\n"
                    );
                }
            }

        }
        catch
        {
            txt_so_ngay_dt.Text = "";
        }
    }

/// <summary>
/// Reports at most one discharge problem, and the empty-case-summary check takes precedence over
/// the appointment count. The counts assume one blank entry row per grid, because RowCount - 1 is
/// shown as the number of appointments: a RowCount of 3 is reported as 2 appointments.
/// </summary>
public void KiemTraCuoi()
    {
        if (dataGridView_trich_sao.RowCount == 1 && dataGridView_cong_om.RowCount >= 2)
            richTextBox_ra_vien.AppendText("=>>> Lỗi ra viện <<<=\r\n⚠ Phương pháp điều trị trong CÔNG ỐM trống vì chưa nhập thông tin dữ liệu TRÍCH SAO BỆNH ÁN!\r\n\r\n");
        else
        if (dataGridView_hen_kham.RowCount > 2)
            richTextBox_ra_vien.AppendText("=>>> Lỗi ra viện <<<=\r\n⚠ Bệnh nhân có " + (dataGridView_hen_kham.RowCount - 1).ToString() + " lần hẹn khám, CỔNG BH KHÔNG NHẬN HỒ SƠ!\r\n\r\n");
    }

    /// <summary>
    /// It is async void so it can wait without blocking the form. It polls every second until
    /// hoanthanhtracuu equals 1, a flag that ClearThongTinBenhNhan resets to 0 for each new record.
    /// It then merges the non-empty category boxes into richTextBox_loi in a fixed order, shows a
    /// congratulation when nothing was merged, and drops the per-machine temp table.
    /// </summary>
    private async void ThongKeLoi()
    {
        while (hoanthanhtracuu != 1)
        {
            await Task.Delay(1000);
        }

        // Clearing first means the summary is built only from the category boxes listed below.
        richTextBox_loi.Clear();
        AppendLoi("LỖI ĐĂNG KÝ", richTextBox_loi_dang_ky, richTextBox_loi);
        AppendLoi("LỖI THUỐC", richTextBox_loi_thuoc, richTextBox_loi);
        AppendLoi("LỖI VẬT TƯ", richTextBox_loi_vattu, richTextBox_loi);
        AppendLoi("LỖI CHẨN ĐOÁN HÌNH ẢNH", richTextBox_loi_cdha, richTextBox_loi);
        AppendLoi("LỖI THĂM DÒ CHỨC NĂNG", richTextBox_loi_tdcn, richTextBox_loi);
        AppendLoi("LỖI PHẪU THUẬT - THỦ THUẬT", richTextBox_loi_pttt, richTextBox_loi);
        AppendLoi("LỖI XÉT NGHIỆM", richTextBox_loi_xn, richTextBox_loi);
        AppendLoi("LỖI THỰC HIỆN ĐỒNG THỜI", richTextBox_dong_thoi, richTextBox_loi);
        AppendLoi("LỖI NGÀY GIƯỜNG", richTextBox_loi_giuong, richTextBox_loi);
        AppendLoi("LỖI THANH TOÁN", richTextBox_ra_vien, richTextBox_loi);
        AppendLoi("LỖI MÃ BỆNH", richTextBox_loi_kham_benh, richTextBox_loi);
        AppendLoi("LỖI THÔNG TIN THẺ BHYT", richTextBox_LOI_THE_BHYT, richTextBox_loi);

        label12.Text = "DANH SÁCH LỖI";
        label12.Refresh();

        // Kiểm tra nếu không còn lỗi
        if (string.IsNullOrWhiteSpace(richTextBox_loi.Text) == true)
        {
            MessageBox.Show(
                        "🎉 Xin chúc mừng!\nHồ sơ hợp lệ, có thể thanh toán ra viện cho bệnh nhân.",
                        "KIỂM TRA HỒ SƠ",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
        }

        try
        {
            // SQL xóa bảng nếu có (TEMP_ + ID CPU)
            string tableName = "TEMP_" + lbl_ID_CPU.Text.Trim();
            // The table name is passed as a parameter and wrapped by QUOTENAME inside dynamic SQL,
            // because DROP TABLE cannot take a parameter for its name. OBJECT_ID with type 'U'
            // makes the drop a no-op when the table does not exist.
            string drop = @"
        DECLARE @sql nvarchar(300) = N'DROP TABLE ' + QUOTENAME(@tableName);
        IF OBJECT_ID(@tableName, 'U') IS NOT NULL
            EXEC sp_executesql @sql";

            // The temp table lives in the assessment database, so the HIS connection string is
            // switched to the database named in txt_data_giamdinh.
            string new_conn = HamDungChung.ChangeDatabase(connectstringHIS, txt_data_giamdinh.Text);

            using (SqlConnection conn = new SqlConnection(new_conn))
            using (SqlCommand cmd = new SqlCommand(drop, conn))
            {
                cmd.Parameters.AddWithValue("@tableName", tableName);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
        catch (Exception ex)
        {
            // A failed drop only shows a message; the summary above is already complete by this
            // point.
            MessageBox.Show("Lỗi khi xóa bảng tạm: " + ex.Message);
        }
    }

    /// <summary>
    /// Reads the portal login settings through connectstringgiamdinh, so that connection string
    /// must be set first. The facility code is the login name with "_BV" removed; for example,
    /// "12345_BV" gives "12345".
    /// </summary>
    public void LayThongTinCSKCB()
    {
        txt_user_dv.Text = HamDungChung.GetCauHinh(connectstringgiamdinh, "ten_dang_nhap_cong");
        txt_ma_cskcb.Text = HamDungChung.GetCauHinh(connectstringgiamdinh, "ten_dang_nhap_cong").Replace("_BV", "");
        txt_password_dv.Text = HamDungChung.GetCauHinh(connectstringgiamdinh, "mat_khau_dang_nhap_cong").Replace("_BV", "");
    }
    /// <summary>
    /// Clears and then redefines the columns of four grids by name. Clearing first stops repeated
    /// calls from duplicating columns, and the names let other code address cells directly.
    /// </summary>
    private void ThemCotDGV()
    {
        dgv_lskcb.Columns.Clear();
        dgv_lskcb.Columns.Add("maHoSo", "Mã HS");
        dgv_lskcb.Columns.Add("maCSKCB", "Mã CSKCB");
        dgv_lskcb.Columns.Add("tenCSKCB", "Tên CSKCB");
        dgv_lskcb.Columns.Add("ngayVao", "Ngày vào");
        dgv_lskcb.Columns.Add("ngayRa", "Ngày ra");
        dgv_lskcb.Columns.Add("tinhTrang", "Tình trạng");
        dgv_lskcb.Columns.Add("kqDieuTri", "Kết quả Đ.Trị");
        dgv_lskcb.Columns.Add("lyDoVV", "Lý do VV");

        // Tùy chỉnh hiển thị (nếu cần)
        dgv_lskcb.Columns["maHoSo"].Width = 70;
        dgv_lskcb.Columns["maCSKCB"].Width = 90;
        dgv_lskcb.Columns["tenCSKCB"].Width = 280;
        dgv_lskcb.Columns["ngayVao"].Width = 110;
        dgv_lskcb.Columns["ngayRa"].Width = 110;
        dgv_lskcb.Columns["tinhTrang"].Width = 80;
        dgv_lskcb.Columns["kqDieuTri"].Width = 80;
        dgv_lskcb.Columns["lyDoVV"].Width = 80;


        dgv_trung_dot.Columns.Clear();
        dgv_trung_dot.Columns.Add("maCSKCB", "Mã CSKCB");
        dgv_trung_dot.Columns.Add("tenCSKCB", "Tên CSKCB");
        dgv_trung_dot.Columns.Add("vao", "Ngày vào");
        dgv_trung_dot.Columns.Add("ra", "Ngày ra");

        dgv_dang_kcb.Columns.Clear();
        dgv_dang_kcb.Columns.Add("maCSKCB", "Mã CSKCB");
        dgv_dang_kcb.Columns.Add("tenCSKCB", "Tên CSKCB");
        dgv_dang_kcb.Columns.Add("ngayVao", "Ngày vào");
        dgv_dang_kcb.Columns.Add("tinhTrang", "Tình trạng");

        dgv_lskiemtra.Columns.Clear();
        dgv_lskiemtra.Columns.Add("userKT", "Mã đơn vị");
        dgv_lskiemtra.Columns.Add("TenDonViKT", "Tên đơn vị");
        dgv_lskiemtra.Columns.Add("thoiGianKT", "Ngày kiểm tra");
        dgv_lskiemtra.Columns.Add("thongBao", "Kết quả");
        dgv_lskiemtra.Columns.Add("maLoi", "Mã lỗi");
    }
    /// <summary>
    /// Downloads each listed data file into the program folder only when it is missing locally;
    /// existing files are not replaced. A ping with a 200 ms timeout decides whether anything is
    /// tried at all. A failed download is reported, and the loop moves on to the next file.
    /// </summary>
    public void Download()
    {
        string exeDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        // Kiểm tra kết nối internet bằng Ping
        Ping pingSender = new Ping();
        PingReply reply = pingSender.Send("updates.example", 200); //200ms    
        if (reply.Status == IPStatus.Success)
        {
            // Danh sách file cần kiểm tra
            var files = new[]
            {
                ("MaBenhPL2.xml.xml", "UPDATE/MaBenhPL2.xml.xml"),
                ("DM_CSKCB.xml", "UPDATE/DM_CSKCB.xml"),
            };

            foreach (var (fileName, downloadPath) in files)
            {
                string localPath = Path.Combine(exeDir, fileName);
                // Nếu file không tồn tại thì tiến hành tải
                if (!File.Exists(localPath) || fileName == "Restart.exe")
                {
                    try
                    {
                        using (WebClient webClient = new WebClient())
                        {
                            string url = "https://updates.example/" + downloadPath;
                            webClient.DownloadFile(url, localPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        HamDungChung.ShowE($"Lỗi tải {fileName}: {ex.Message}");
                    }
                }
            }
        }
    }
    /// <summary>
    /// Holding Alt while the form first appears skips this setup. The order matters: Config_Load in
    /// Form1_Load has already filled txt_data_giamdinh, connectstringgiamdinh is built from it
    /// here, and LayThongTinCSKCB then reads its settings through that connection.
    /// </summary>
    private async void Form1_Shown(object sender, EventArgs e)
    {
        if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) return;
        await check_verAsync();
        connectstringgiamdinh = HamDungChung.ChangeDatabase(connectstringHIS, txt_data_giamdinh.Text);
        DB_GiamDinh = txt_data_giamdinh.Text;
        LayThongTinCSKCB();
        ThemCotDGV();

    }

    /// <summary>
    /// LoadDB1ToTextbox must run first, because KiemTraMaBenh and the later lookups use
    /// connectstringHIS. The listed tabs start hidden and are shown again from the menu through
    /// HienTab.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
        LoadDB1ToTextbox();
        CenterControls();
        Config_Load();
        ShowImagePopupFromUrl(UpdateServer + "qrcode.png", UpdateServer + "icon_smile.png");
        _ktBenh = new KiemTraMaBenh(connectstringHIS);
        AnTab(tabPage_SauThanhToan);
        AnTab(tabPage_dang_ky_the);
        AnTab(tabPage_CanBo);
        AnTab(tabPage_may);
        AnTab(tabPage_ngay);
        AnTab(tabPage_DienBien);
        AnTab(tabPage_ICD);
        chu_thich();

    }

    /// <summary>
    /// One client serves every request made by the form, with a 10-second timeout per request.
    /// </summary>
    private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
    // Địa chỉ máy chủ cập nhật (App.config: UpdateServer), ví dụ http://may-chu/
    private static string UpdateServer => ConfigurationManager.AppSettings["UpdateServer"] ?? "";
    /// <summary>
    /// check_verAsync sets this before its first await, so the version query runs once per form
    /// instance however often it is called.
    /// </summary>
    private bool daKiemTraVersion = false;

    /// <summary>
    /// Đọc chuỗi kết nối DB1 trong App.config: server, user, mật khẩu và tên CSDL HIS.
    /// </summary>
    private void LoadDB1ToTextbox()
    {
        // Server, user and password are kept separately because btn_nap_loi_Click uses them to
        // build a connection string for the assessment database.
        connectstringHIS = ConfigurationManager.ConnectionStrings["DB1"].ConnectionString;
        SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(connectstringHIS);
        serverHIS = b.DataSource;
        userHIS = b.UserID;
        matkhauHIS = b.Password;
        textBox_data_HIS.Text = b.InitialCatalog;
    }

    /// <summary>
    /// Settings are copied into the controls here, and btnLuu_Click writes them back.
    /// </summary>
    private void Config_Load()
    {
        config.LoadConfig();
        txt_data_giamdinh.Text = config.TenDataGiamDinh;
        chkThieuThoiGian.Checked = config.chk_thieu_thoi_gian == 1;
    }

    /// <summary>
    /// Centres label11 and label12 horizontally in their parent, using integer division. For
    /// example, a 500-pixel-wide parent and a 120-pixel label give Left 190. A label without a
    /// parent is skipped.
    /// </summary>
    private void CenterControls()
    {
        foreach (Label lb in new[] { label11, label12 })
        {
            if (lb.Parent != null)
                lb.Left = (lb.Parent.ClientSize.Width - lb.Width) / 2;
        }
    }

    /// <summary>
    /// If the removed tab is the selected one, selection moves to tabPageThongtin first, so the
    /// info tab is what shows afterwards.
    /// </summary>
    private void AnTab(TabPage tab)
    {
        if (tabControlXemLoi.SelectedTab == tab)
            tabControlXemLoi.SelectedTab = tabPageThongtin;
        tabControlXemLoi.TabPages.Remove(tab);
    }

    /// <summary>
    /// Re-adding a tab places it at the end of the strip, and the tab is selected whether or not it
    /// was already present.
    /// </summary>
    private void HienTab(TabPage tab)
    {
        if (!tabControlXemLoi.TabPages.Contains(tab))
            tabControlXemLoi.TabPages.Add(tab);
        tabControlXemLoi.SelectedTab = tab;
    }

    private void tabControlXemLoi_MouseDown(object sender, MouseEventArgs e)
    {
        // Click chuột phải lên tiêu đề tab để ẩn tab đó, trừ tab "Thông tin"
        if (e.Button != MouseButtons.Right) return;
        // Hit-tests the right-click against each tab header's rectangle and hides the first match;
        // tabPageThongtin is excluded, so it can never be hidden this way.
        for (int i = 0; i < tabControlXemLoi.TabCount; i++)
        {
            TabPage tab = tabControlXemLoi.TabPages[i];
            if (tab != tabPageThongtin && tabControlXemLoi.GetTabRect(i).Contains(e.Location))
            {
                AnTab(tab);
                return;
            }
        }
    }

    private void LoiSauThanhToanToolStripMenuItem_Click(object sender, EventArgs e)
    {
        HienTab(tabPage_SauThanhToan);
        // Lọc theo khoa: DS_HS_LOI.Khoa lưu tên khoa, nên giá trị chọn là tenkk
        NapDanhMuc(cbo_khoa_rv, "SELECT makk, tenkk FROM dmkk ORDER BY tenkk", "tenkk", "tenkk");
        // Binding selects the first row by default; setting -1 clears that, so no department
        // filter applies until the user picks one.
        cbo_khoa_rv.SelectedIndex = -1;
    }
    private void kiemTraCheckinToolStripMenuItem_Click(object sender, EventArgs e) { HienTab(tabPage_dang_ky_the); }
    private void locLoiTheoNgayToolStripMenuItem_Click(object sender, EventArgs e)
    {
        HienTab(tabPage_ngay);
        // No department is chosen at first, so "Lọc lỗi" lists every department until one is picked.
        NapDanhMuc(cbo_khoa_all, "SELECT makk, tenkk FROM dmkk ORDER BY tenkk", "tenkk", "makk");
        cbo_khoa_all.SelectedIndex = -1;
    }
    private void locLoiTheoCanBoToolStripMenuItem_Click(object sender, EventArgs e) { HienTab(tabPage_CanBo); }
    private void locLoiTheoMayCLSToolStripMenuItem_Click(object sender, EventArgs e)
    {
        HienTab(tabPage_may);
        // Shows the instrument name and uses its ID as the selected value.
        NapDanhMuc(Cbo_MayLam, "SELECT InstrumentID, InsName FROM dmmaycls ORDER BY InsName", "InsName", "InstrumentID");
    }

    /// <summary>
    /// Nạp danh mục HIS vào combo: hiện cột hien, SelectedValue là cột gia_tri.
    /// </summary>
    private void NapDanhMuc(ComboBox cbo, string sql, string hien, string gia_tri)
    {
        // Fill opens and closes the connection itself. A failed query only shows a message and
        // leaves the combo box's previous items in place.
        try
        {
            DataTable dt = new DataTable();
            new SqlDataAdapter(sql, connectstringHIS).Fill(dt);
            // DisplayMember and ValueMember are set before DataSource, so the new binding uses
            // them as soon as it is attached.
            cbo.DisplayMember = hien;
            cbo.ValueMember = gia_tri;
            cbo.DataSource = dt;
        }
        catch (Exception ex)
        {
            MessageBox.Show("Lỗi nạp danh mục: " + ex.Message);
        }
    }
    private void suaDienBienToolStripMenuItem_Click(object sender, EventArgs e) { HienTab(tabPage_DienBien); }
    private void suaMaBenhICDToolStripMenuItem_Click(object sender, EventArgs e) { HienTab(tabPage_ICD); }
    private void ThietLapToolStripMenuItem_Click(object sender, EventArgs e) { HienTab(tabPageThietLap); }

    private void NapTienToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ShowImagePopupFromUrl(UpdateServer + "qrcode.png", UpdateServer + "icon_smile.png");
    }

    private void chu_thich()
    {
        // Passing components ties the tooltip's lifetime to the form's component container.
        ToolTip tip = new ToolTip(components);
        tip.SetToolTip(txt_makcb, "Nhập mã KCB (hoặc chỉ số cuối, ví dụ 2650) rồi nhấn Enter để kiểm tra hồ sơ");
        tip.SetToolTip(checkBox_KiemTraThe, "Tự động tra cứu thông tin thẻ BHYT trên cổng giám định khi kiểm tra hồ sơ");
        tip.SetToolTip(txt_makcb_DienBien, "Nhập mã KCB rồi nhấn Enter để xem diễn biến");
        tip.SetToolTip(txt_makcb_ICD, "Nhập mã KCB rồi nhấn Enter để xem chẩn đoán ICD");
    }

    /// <summary>
    /// Tải hai ảnh và hiện trong một cửa sổ nhỏ; tải lỗi thì không hiện gì.
    /// </summary>
    private async void ShowImagePopupFromUrl(string imageUrl, string iconUrl)
    {
        // Both downloads must succeed before any window is created. With an empty UpdateServer the
        // URLs are relative, so the request fails and the empty catch swallows the error.
        try
        {
            byte[] anh = await http.GetByteArrayAsync(imageUrl);
            byte[] bieuTuong = await http.GetByteArrayAsync(iconUrl);

            Form popup = new Form
            {
                Text = "Nạp tiền",
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(260, 300)
            };
            // The memory streams stay open because Image.FromStream needs its stream for as long
            // as the image is used.
            popup.Controls.Add(new PictureBox { Image = Image.FromStream(new MemoryStream(bieuTuong)), SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(10, 5, 32, 32) });
            popup.Controls.Add(new PictureBox { Image = Image.FromStream(new MemoryStream(anh)), SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(10, 40, 240, 250) });
            // Show(this) makes the modeless popup owned by the form, so it stays in front of the
            // form and closes with it.
            popup.Show(this);
        }
        catch (Exception)
        {
            // Không tải được ảnh thì bỏ qua, chương trình chạy tiếp
        }
    }

    /// <summary>
    /// Hỏi máy chủ cập nhật phiên bản mới nhất (một lần mỗi lần chạy); báo khi có bản mới hơn.
    /// </summary>
    private async Task check_verAsync()
    {
        // The flag is set before the request, so a second call made while this one is awaiting
        // returns at once.
        if (daKiemTraVersion) return;
        daKiemTraVersion = true;
        try
        {
            string moiNhat = (await http.GetStringAsync(UpdateServer + "version?app=KiemTraHoSoV6")).Trim();
            Version dangDung = Assembly.GetExecutingAssembly().GetName().Version;
            if (Version.TryParse(moiNhat, out Version v) && v > dangDung)
            {
                MessageBox.Show("Đã có phiên bản mới " + moiNhat + " (đang dùng " + dangDung + ").\nVui lòng cập nhật chương trình.", "Cập nhật", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        catch (Exception)
        {
            // Không kết nối được máy chủ cập nhật: bỏ qua
        }
    }

    private async Task<bool> UpdateVersionOnServer(string app, string version)
    {
        try
        {
            // Sends app and version as a form-encoded POST to the version endpoint. A non-success
            // status or any exception returns false.
            var noiDung = new FormUrlEncodedContent(new Dictionary<string, string> { { "app", app }, { "version", version } });
            HttpResponseMessage kq = await http.PostAsync(UpdateServer + "version", noiDung);
            return kq.IsSuccessStatusCode;
        }
        catch (Exception)
        {
            return false;
        }
    }

    private void label24_Click(object sender, EventArgs e)
    {
        MessageBox.Show(txt_ten_loai_hinh_kcb.Text, "Nội dung");
    }

    private void txt_ten_loai_hinh_kcb_MouseClick(object sender, MouseEventArgs e)
    {
        MessageBox.Show(txt_ten_loai_hinh_kcb.Text, "Nội dung");
    }

    private void txt_tenhtr_MouseClick(object sender, MouseEventArgs e)
    {
        // Unlike its neighbours, this handler shows the text of whichever text box raised the
        // event, so several boxes can share it.
        MessageBox.Show(((TextBox)sender).Text, "Nội dung");
    }


    private void Form1_Resize(object sender, EventArgs e)
    {
        CenterControls();
    }
    private async void txt_makcb_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Setting Handled before the await stops the Enter key from reaching the text box.
        e.Handled = e.KeyChar == (char)Keys.Enter;

        // Runs on every key press, but after the first call check_verAsync returns immediately.
        await check_verAsync();

        // Only Enter starts a lookup.
        if (e.KeyChar != (char)Keys.Enter) return;

        string makcb = txt_makcb.Text.Trim();

        if (makcb == "")
        {
            MessageBox.Show("Bạn chưa nhập mã KCB");
            return;
        }

        // A purely numeric entry of up to 8 digits is expanded to the two-digit current year followed
        // by the number zero-padded to 8 digits: typing 2650 in year 26 gives 2600002650. Longer
        // text, such as a full code, or text that is not an int is kept as typed.
        if (makcb.Length <= 8 && int.TryParse(makcb, out _))
        {
            string year = DateTime.Now.ToString("yy");
            string padded = makcb.PadLeft(8, '0');            // dùng chuỗi hiện tại
            txt_makcb.Text = year + padded;                   // 260000xxxx
        }

        // Re-read so that every later step uses the expanded code.
        makcb = txt_makcb.Text.Trim(); // lấy lại sau khi đổi

        // Clearing first also resets hoanthanhtracuu to 0, so ThongKeLoi waits for the new lookup
        // instead of reusing the previous record's state.
        ClearThongTinBenhNhan();

        // LoadThongTinBenhNhan also loads the discharge data, so an unknown code stops before any
        // check runs.
        if (!LoadThongTinBenhNhan(makcb))
        {
            MessageBox.Show("Không tìm thấy mã KCB: " + makcb);
            return;
        }

        LoadNoiGioiThieu(makcb);

        // The ICD checks compare diagnoses against the gender, so a blank phai stops the run here.
        if (string.IsNullOrWhiteSpace(txt_phai.Text))
        {
            MessageBox.Show("Không xác định được giới tính bệnh nhân!");
            return;
        }

        BatDauKiemTraHoSo();
    }
    /// <summary>
    /// Saving does not rebuild connectstringgiamdinh or DB_GiamDinh. In this code, only Form1_Shown
    /// sets DB_GiamDinh, and only Form1_Shown and btn_nap_loi_Click build connectstringgiamdinh
    /// from txt_data_giamdinh.
    /// </summary>
    private void btnLuu_Click(object sender, EventArgs e)
    {
        config.TenDataGiamDinh = txt_data_giamdinh.Text.Trim();
        config.chk_thieu_thoi_gian = chkThieuThoiGian.Checked ? 1 : 0;
        config.SaveConfig();
        MessageBox.Show("Đã lưu thiết lập!", "Thông báo");
    }
    private async void label14_Click(object sender, EventArgs e)
    {
        // Chỉ hoạt động khi nhấn giữ nút Alt khi click chuột
        if ((Control.ModifierKeys & Keys.Alt) != Keys.Alt)
        {
            MessageBox.Show("Nhấn giữ ALT và click để cập nhật version.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // Nhập mật khẩu xác thực
        string password = Microsoft.VisualBasic.Interaction.InputBox("Nhập mật khẩu để cập nhật:", "Xác thực", "");
        // The expected password is the MatKhauCapNhat setting in App.config; left empty, nobody can update.
        string correctPassword = ConfigurationManager.AppSettings["MatKhauCapNhat"];

        // A missing or empty setting rejects every input, including an empty one.
        if (string.IsNullOrEmpty(correctPassword) || password != correctPassword)
        {
            MessageBox.Show("Mật khẩu không đúng.", "Từ chối", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // Lấy version hiện tại (dễ đọc)
        string currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        // Hiển thị trạng thái đang gửi
        label14.Enabled = false;
        // The label is disabled just above and re-enabled after the await, so it cannot start a
        // second request while one is pending.
        this.Cursor = Cursors.WaitCursor;

        // Gửi version lên server
        bool result = await UpdateVersionOnServer("KiemTraHoSoV6", currentVersion);

        // Trả lại trạng thái giao diện
        this.Cursor = Cursors.Default;
        label14.Enabled = true;

        // Phản hồi kết quả
        if (result)
        {
            MessageBox.Show("✔ Cập nhật version thành công:\n" + currentVersion, "Thành công", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
            MessageBox.Show("❌ Cập nhật version thất bại.\nKiểm tra kết nối hoặc server.", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    private void label23_Click(object sender, EventArgs e)
    {
        MessageBox.Show(txt_tenhtr.Text, "Nội dung");
    }
    /// <summary>
    /// Loads DS_HS_LOI records whose error text is not empty, filtered by month or day, department,
    /// unresolved state and error text. Filter values are passed as parameters, and only fixed SQL
    /// fragments are appended.
    /// </summary>
    private void btn_nap_loi_Click(object sender, EventArgs e)
    {

        // Built from the HIS server, user and password parsed in LoadDB1ToTextbox, plus the
        // database named in txt_data_giamdinh. This replaces connectstringgiamdinh for the rest of
        // the form's life.
        connectstringgiamdinh = "Data Source=" + serverHIS + ";"
        + "Initial Catalog=" + txt_data_giamdinh.Text + ";"
        + "User ID=" + userHIS + ";"
        + "Password=" + matkhauHIS + ";";

        SqlConnection connect = new SqlConnection(connectstringgiamdinh);

        var parameters = new List<SqlParameter>();

        string sql = "SELECT * FROM DS_HS_LOI WHERE loi <>'' ";
        if (cbo_dang_xem.Text == "Xem theo tháng")
        {
            sql += " AND NGAY_RV like @thang";
            // NGAY_RV is matched as text: year Y in comboBox1 and month M in comboBox2 give the
            // pattern %Y-M%.
            parameters.Add(new SqlParameter("@thang", "%" + comboBox1.Text + "-" + comboBox2.Text + "%"));
        }

        if (cbo_dang_xem.Text == "Xem theo ngày")
        {
            // The picker text must be in dd/MM/yyyy form, or ParseExact throws.
            string ngay = DateTime.ParseExact(dateTimePicker_ngay_log_4750.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");

            // Both bounds are exclusive and compared with text of the form yyyy-MM-dd HH:mm, so a
            // record stamped exactly 00:00 or 23:59 falls outside the range.
            sql += " AND NGAY_RV > @tungay AND NGAY_RV < @denngay";
            parameters.Add(new SqlParameter("@tungay", ngay + " 00:00"));
            parameters.Add(new SqlParameter("@denngay", ngay + " 23:59"));
        }

        if (cbo_khoa_rv.Text != "")
        {
            sql += " AND Khoa = @khoa";
            parameters.Add(new SqlParameter("@khoa", label_ten_khoa.Text));
        }

        if (cbo_loai_loi.Text != "")
        {
            // Any non-empty choice of error type keeps only the rows not yet cleared, meaning
            // ngay_bo_loi is NULL.
            sql += " AND ngay_bo_loi IS NULL";
        }



        sql += " AND LOI like @noidung";
        // An empty detail text gives the pattern %%, which matches every non-null LOI.
        parameters.Add(new SqlParameter("@noidung", "%" + cbo_noi_dung_chi_tiet.Text + "%"));

        connect.Open();

        try
        {
            // With Alt alone held, the SQL is shown with its parameter names, and OK copies it to
            // the clipboard. The ORDER BY is added afterwards, so it is not part of that text.
            if ((Control.ModifierKeys == Keys.Alt))
            {
                if (MessageBox.Show(sql, "Kẹt phím Ctrl E19", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    Clipboard.SetText(sql);
                }
            }
            SqlCommand cmd = new SqlCommand(sql + " ORDER BY ngay", connect);
            cmd.Parameters.AddRange(parameters.ToArray());
            var da = new SqlDataAdapter(cmd);
            DataTable dataTable = new DataTable();
            da.Fill(dataTable);
            dataGridView_LOG.DataSource = dataTable;

        }
        catch (Exception x)
        {

            MessageBox.Show(
    "Lỗi: " + x.Message,
    "Lỗi thực thi E0076",
    MessageBoxButtons.OK,
    MessageBoxIcon.Error
);

            // On failure the SQL text is shown as well.
            MessageBox.Show(sql);
        }


        connect.Close();
    }

    private void btn_nap_dk_the_Click(object sender, EventArgs e)
    {
        try
        {
            DateTime ngayDangKy = dateTimePicker_ngay_dk.Value.Date;
            string dieuKienThem = "";
            // "Chưa gửi" narrows the list to paid records (present in thanhtoan) that have no
            // CHECKIN row in the assessment database's XML_LIST. The database name is wrapped in
            // brackets with any ']' doubled, so it stays a single identifier. If DB_GiamDinh was
            // never set, Replace throws and the catch reports it.
            if (cbo_trang_thai.Text == "Chưa gửi")
            {
                dieuKienThem = @" AND a.makcb in (select makcb from thanhtoan) AND a.makcb NOT IN (
                        SELECT MA_LK 
                        FROM [" + DB_GiamDinh.Replace("]", "]]") + @"].dbo.XML_LIST 
                        WHERE LOAI_HS = 'CHECKIN'
                    )";
            }
            // Returns at most 300 rows. maKetqua and Trạng thái are empty placeholder columns that
            // btn_kiem_tra_trang_thai_Click fills in row by row.
            string sql = $@"
                SELECT TOP 300 
                    ROW_NUMBER() OVER (ORDER BY a.makcb) AS STT,
                    a.makcb,
                    a.hoten,
                    YEAR(a.ngaysinh) AS namsinh,
                    CONCAT(b.mathe, b.maql, b.matinh, b.maquan, b.thutu) AS sothebhyt,
                    '' AS maKetqua,
                    '' AS [Trạng thái]
                FROM dangky a
                JOIN dangkythebhyt b ON a.makcb = b.makcb
                WHERE CONVERT(date, a.ngaydk) = @ngay
                {dieuKienThem}
                ORDER BY a.ngaydk DESC;
                ";

            using (SqlConnection conn = new SqlConnection(connectstringHIS))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                // Typed as Date to match CONVERT(date, a.ngaydk), so the time of registration
                // plays no part in the filter.
                cmd.Parameters.Add("@ngay", SqlDbType.Date).Value = ngayDangKy;

                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                adapter.Fill(dt);

                dataGridView_dang_ky_the.DataSource = dt;
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Lỗi nạp đăng ký thẻ: " + ex.Message);
        }
    }

    /// <summary>
    /// For each listed record, looks up a CHECKIN transaction code. Rows that have one turn green
    /// and show the code. Rows without one get a resend attempt through Chay_laiCheckin and turn
    /// pink.
    /// </summary>
    private void btn_kiem_tra_trang_thai_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(DB_GiamDinh))
        {
            MessageBox.Show("Chưa nhập tên CSDL giám định!");
            return;
        }

        string sql = $@"
            SELECT TOP 1 maGiaoDich
            FROM [{DB_GiamDinh.Replace("]", "]]")}].dbo.XML_LIST
            WHERE LOAI_HS = 'CHECKIN'
            AND MA_LK = @makcb
            ";


        // One open connection and one command serve every row; only the parameter value changes
        // between rows.
        using (var conn = new SqlConnection(connectstringHIS))
        {
            conn.Open();

            using (var cmd = new SqlCommand(sql, conn))
            {

                // chuẩn bị tham số
                cmd.Parameters.Add("@makcb", SqlDbType.VarChar, 50);

                foreach (DataGridViewRow row in dataGridView_dang_ky_the.Rows)
                {
                    // DoEvents keeps the window repainting during the loop, since each row may
                    // wait on a database query or a portal call.
                    Application.DoEvents();

                    if (row.IsNewRow)
                        continue;

                    string makcb = row.Cells["makcb"].Value?.ToString();

                    if (string.IsNullOrWhiteSpace(makcb))
                    {
                        continue;
                    }

                    // chỉ gán giá trị, không chuẩn bị lại
                    cmd.Parameters["@makcb"].Value = makcb;

                    object result = cmd.ExecuteScalar();

                    // A successful resend inserts the XML_LIST row, so running this check again
                    // finds it and shows the row green.
                    if (result != null && result != DBNull.Value)
                    {
                        row.Cells["Trạng thái"].Value = result.ToString();
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                    }
                    else
                    {
                        string mota;
                        // Both outcomes show the same status and colour; the return value only
                        // affects what mota contains.
                        Chay_laiCheckin(makcb, out mota);
                        row.Cells["Trạng thái"].Value = "❌ Chưa gửi CHECKIN - " + mota;
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                    }
                }
            }
        }

        MessageBox.Show("Đã kiểm tra xong trạng thái CHECKIN!");
    }

    private void label1_Click(object sender, EventArgs e)
    {
        txt_makcb.Text = "2600002650";
    }

    private void dataGridView_LOG_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        richTextBox_loi_4750.Text = "";

        // A header click gives row index -1, and a null cell throws on ToString. Both fall into
        // the empty catch, so the box stays empty.
        try
        {
            DataGridViewRow row = dataGridView_LOG.Rows[e.RowIndex];
            richTextBox_loi_4750.Text = row.Cells["LOI_4750"].Value.ToString();
        }
        catch (Exception)
        {

        }
    }

    private void label28_Click(object sender, EventArgs e)
    {
        MessageBox.Show(txt_tenkk_rv.Text, "Tên khoa ra viện");
    }

    private void label_tao_index_Click(object sender, EventArgs e)
    {
        // Each index is created only when no index with that name exists in the database, so the
        // click can be repeated safely.
        string sql = @"
IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_KQCLS_MANV_NGAY')
BEGIN
    CREATE NONCLUSTERED INDEX IX_KQCLS_MANV_NGAY
    ON ketquacls (manvlam, maktvlam, ngayth, ngaytraKQ)
    INCLUDE (mahh, makcb)
END;

IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_PTTT_MANV')
BEGIN
    CREATE NONCLUSTERED INDEX IX_PTTT_MANV
    ON phauthuatthuchien (manv)
    INCLUDE (maphauthuat)
END;

IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_PHAUTHUAT_TIME')
BEGIN
    CREATE NONCLUSTERED INDEX IX_PHAUTHUAT_TIME
    ON phauthuat (maphauthuat, ngaybatdaumo, ngayketthucmo)
    INCLUDE (mahh)
END;
";

        using (SqlConnection conn = new SqlConnection(connectstringHIS))
        using (SqlCommand cmd = new SqlCommand(sql, conn))
        {
            conn.Open();
            cmd.ExecuteNonQuery();
        }

        MessageBox.Show("Đã tạo index tối ưu thành công!");
    }

    

    private void label_diachi_Click(object sender, EventArgs e)
    {
        MessageBox.Show(txt_diachi.Text, "Nội dung");
    }

    private void txt_diachi_MouseClick(object sender, MouseEventArgs e)
    {
        MessageBox.Show(txt_diachi.Text, "Nội dung");
    }

    private void txt_doituong_MouseClick(object sender, MouseEventArgs e)
    {
        MessageBox.Show(txt_doituong.Text, "Nội dung");
    }

    private void label10_Click(object sender, EventArgs e)
    {
        MessageBox.Show(txt_doituong.Text, "Nội dung");
    }

    private void txt_tenngt_MouseClick(object sender, MouseEventArgs e)
    {
        MessageBox.Show(txt_tenngt.Text, "Nội dung");
    }

    private void label13_Click(object sender, EventArgs e)
    {
        MessageBox.Show(txt_tenngt.Text, "Nội dung");
    }

    private void txt_tenNDK_MouseClick(object sender, MouseEventArgs e)
    {
        MessageBox.Show(txt_tenNDK.Text, "Nội dung");
    }

    private void label9_Click(object sender, EventArgs e)
    {
        MessageBox.Show(txt_tenNDK.Text, "Nội dung");
    }

    /// <summary>
    /// Phần tổng hợp của ThongKeLoi: khi ô nguồn có nội dung, thêm tiêu đề và nội dung đó vào ô đích.
    /// </summary>
    private void AppendLoi(string title, RichTextBox source, RichTextBox target)
    {
        // A box that is empty or whitespace-only adds nothing, not even its title.
        if (string.IsNullOrWhiteSpace(source.Text)) return;

        // The source text is trimmed, and each section ends with a blank line, for example a
        // "===== LỖI THUỐC =====" line followed by the text.
        target.AppendText("===== " + title + " =====\r\n" + source.Text.Trim() + "\r\n\r\n");
    }

    /// <summary>
    /// Xoá thông tin bệnh nhân, các ô lỗi và các lưới của hồ sơ trước; ThongKeLoi chờ tra cứu thẻ lại từ đầu.
    /// </summary>
    private void ClearThongTinBenhNhan()
    {
        foreach (TextBox txt in new[] { txt_hoten, txt_namsinh, txt_phai, txt_mathe, txt_hanthetu, txt_hantheden, txt_iddoithuongkcb, txt_doituong,
            txt_noi_dk, txt_tenNDK, txt_maQuocTich, txt_tenQuocTich, txt_diachi, txt_ngay_dk, txt_mangt, txt_tenngt, txt_mahtr, txt_tenhtr,
            txt_makqdt, txt_tenkqdt, txt_makk_rv, txt_tenkk_rv, txt_ma_loai_hinh_kcb, txt_ten_loai_hinh_kcb, txt_ngay_rv, txt_so_ngay_dt,
            txt_chan_doan, txt_ten_bs_kham, txt_ma_bs_kham, txt_ngay_bd_kham, txt_ngayKeDon })
            txt.Clear();

        foreach (RichTextBox rtb in new[] { richTextBox_loi, richTextBox_loi_dang_ky, richTextBox_loi_thuoc, richTextBox_loi_vattu, richTextBox_loi_cdha,
            richTextBox_loi_tdcn, richTextBox_loi_pttt, richTextBox_loi_xn, richTextBox_dong_thoi, richTextBox_loi_giuong, richTextBox_ra_vien,
            richTextBox_loi_kham_benh, richTextBox_LOI_THE_BHYT, txt_thongtin })
            rtb.Clear();

        // Bound grids drop their source; the card lookup's grids keep their columns and lose their rows.
        foreach (DataGridView dgv in new[] { dataGridView_Thuoc, dataGridView_Vattu, dataGridViewXetNghiem, dataGridView_CDHA, dataGridView_TDCN,
            dataGridView_PTTT, dataGridView_Giuong, dataGridView_kham, dataGridView_All, dataGridView_GiuongKe, dataGridView_ravien,
            dataGridView_chuyen_vien, dataGridView_cong_om, dataGridView_hen_kham, dataGridView_trich_sao, dgv_lskcb, dgv_trung_dot, dgv_dang_kcb, dgv_lskiemtra })
        {
            // DataSource is dropped before Rows.Clear, because a data-bound grid does not allow
            // its rows to be cleared directly.
            dgv.DataSource = null;
            dgv.Rows.Clear();
        }

        // ThongKeLoi keeps waiting until this flag becomes 1 again.
        hoanthanhtracuu = 0;
    }

    /// <summary>
    /// Điền thông tin bệnh nhân (đăng ký, thẻ BHYT và các danh mục) rồi nạp dữ liệu ra viện; false khi không tìm thấy mã KCB.
    /// Ngày dạng dd/MM/yyyy và phái "Nam"/"Nữ", như tra cứu thẻ BHYT so sánh.
    /// </summary>
    private bool LoadThongTinBenhNhan(string makcb)
    {
        // The LEFT JOINs keep the registration row when card, object, nationality or facility data
        // is missing; those fields then come out empty. If a record has several card rows, only
        // the first one returned is used.
        string sql = @"
            SELECT a.hoten, a.ngaysinh, a.phai, a.diachi, a.maquoctich, q.tenquoctich, a.madoituong, d.tendoituong, a.ngaydk,
                   CONCAT(b.mathe, b.maql, b.matinh, b.maquan, b.thutu) AS sothebhyt, b.hanthetu, b.hantheden, b.manoidk, c.tencskcb
            FROM dangky a
            LEFT JOIN dangkythebhyt b ON b.makcb = a.makcb
            LEFT JOIN dmdoituong d ON d.madoituong = a.madoituong
            LEFT JOIN dmquoctich q ON q.maquoctich = a.maquoctich
            LEFT JOIN dmcskcb c ON c.macskcb = b.manoidk
            WHERE a.makcb = @makcb";

        DataTable dt = new DataTable();
        using (SqlConnection conn = new SqlConnection(connectstringHIS))
        using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
        {
            da.SelectCommand.Parameters.AddWithValue("@makcb", makcb);
            // Fill opens and closes the connection itself.
            da.Fill(dt);
        }

        if (dt.Rows.Count == 0) return false;

        DataRow r = dt.Rows[0];
        txt_hoten.Text = r["hoten"].ToString();
        txt_namsinh.Text = NgayDMY(r["ngaysinh"]);
        txt_phai.Text = r["phai"].ToString().Trim();
        txt_mathe.Text = r["sothebhyt"].ToString();
        txt_hanthetu.Text = NgayDMY(r["hanthetu"]);
        txt_hantheden.Text = NgayDMY(r["hantheden"]);
        txt_iddoithuongkcb.Text = r["madoituong"].ToString();
        txt_doituong.Text = r["tendoituong"].ToString();
        txt_noi_dk.Text = r["manoidk"].ToString();
        txt_tenNDK.Text = r["tencskcb"].ToString();
        txt_maQuocTich.Text = r["maquoctich"].ToString();
        txt_tenQuocTich.Text = r["tenquoctich"].ToString();
        txt_diachi.Text = r["diachi"].ToString();
        txt_ngay_dk.Text = Convert.ToDateTime(r["ngaydk"]).ToString("dd/MM/yyyy HH:mm");

        // The discharge, transfer, sick-leave and follow-up data must be loaded before the checks.
        Load_RaVien();
        return true;
    }

    private static string NgayDMY(object ngay)
    {
        // DBNull becomes an empty string; any other value must convert to a date and is shown as
        // dd/MM/yyyy.
        return ngay == DBNull.Value ? "" : Convert.ToDateTime(ngay).ToString("dd/MM/yyyy");
    }

    /// <summary>
    /// Nơi giới thiệu của lần đăng ký (mã và tên cơ sở KCB).
    /// </summary>
    private void LoadNoiGioiThieu(string makcb)
    {
        string sql = @"SELECT a.manoigioithieu, c.tencskcb FROM dangky a LEFT JOIN dmcskcb c ON c.macskcb = a.manoigioithieu WHERE a.makcb = @makcb";

        using (SqlConnection conn = new SqlConnection(connectstringHIS))
        using (SqlCommand cmd = new SqlCommand(sql, conn))
        {
            cmd.Parameters.AddWithValue("@makcb", makcb);
            conn.Open();
            using (SqlDataReader rd = cmd.ExecuteReader())
            {
                // When no row is found, the two fields keep what ClearThongTinBenhNhan left in
                // them, which is empty.
                if (rd.Read())
                {
                    txt_mangt.Text = rd["manoigioithieu"].ToString();
                    txt_tenngt.Text = rd["tencskcb"].ToString();
                }
            }
        }
    }

    /// <summary>
    /// Gửi lại check-in của hồ sơ lên cổng giám định từ thông tin đăng ký và thẻ trên HIS; cổng nhận
    /// thì lưu mã giao dịch vào XML_LIST (LOAI_HS = 'CHECKIN'). mota: thông báo của cổng hoặc lý do lỗi.
    /// </summary>
    private bool Chay_laiCheckin(string makcb, out string mota)
    {
        try
        {
            // This is an inner join, so a record without a card row returns the "no card" message
            // instead of being sent.
            string sql = @"SELECT a.hoten, a.ngaysinh, a.phai, a.ngaydk, b.manoidk,
                    CONCAT(b.mathe, b.maql, b.matinh, b.maquan, b.thutu) AS sothebhyt
                FROM dangky a
                JOIN dangkythebhyt b ON a.makcb = b.makcb
                WHERE a.makcb = @makcb";
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(connectstringHIS))
            using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
            {
                da.SelectCommand.Parameters.AddWithValue("@makcb", makcb);
                da.Fill(dt);
            }
            if (dt.Rows.Count == 0)
            {
                mota = "Không có thông tin đăng ký thẻ BHYT của hồ sơ " + makcb;
                return false;
            }

            DataRow r = dt.Rows[0];
            // Two date formats are used: the birth date is dd/MM/yyyy and the admission time is
            // yyyyMMddHHmm, so an admission at 08:05 ends in "0805".
            var noiDung = new
            {
                maLK = makcb,
                maThe = r["sothebhyt"].ToString(),
                hoTen = r["hoten"].ToString(),
                ngaySinh = r["ngaysinh"] == DBNull.Value ? "" : ((DateTime)r["ngaysinh"]).ToString("dd/MM/yyyy"),
                gioiTinh = r["phai"].ToString(),
                maCSKCB = txt_ma_cskcb.Text,
                maDKBD = r["manoidk"].ToString(),
                ngayVao = ((DateTime)r["ngaydk"]).ToString("yyyyMMddHHmm")
            };
            string user = txt_user_dv.Text.Trim(), matKhau = txt_password_dv.Text.Trim();
            // The caller loops over the grid and needs the answer now, so the portal calls run on a
            // worker thread and this one waits for them.
            KQCheckin kq = JsonConvert.DeserializeObject<KQCheckin>(Task.Run(async () =>
                await GuiCongGiamDinh("api/egw/checkin" + await DangNhapCong(user, matKhau), noiDung)).GetAwaiter().GetResult());

            // Only maKetQua "000" counts as accepted. A null reply also fails here, with an empty
            // code and message.
            if (kq?.maKetQua != "000")
            {
                mota = "Cổng không nhận check-in: " + kq?.maKetQua + " - " + kq?.thongBao;
                return false;
            }

            // The row is written through connectstringgiamdinh to XML_LIST, the table the status
            // check reads.
            using (SqlConnection conn = new SqlConnection(connectstringgiamdinh))
            using (SqlCommand cmd = new SqlCommand("INSERT INTO XML_LIST (MA_LK, LOAI_HS, maGiaoDich) VALUES (@makcb, 'CHECKIN', @maGiaoDich)", conn))
            {
                cmd.Parameters.AddWithValue("@makcb", makcb);
                cmd.Parameters.AddWithValue("@maGiaoDich", kq.maGiaoDich);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            mota = kq.thongBao + " - Mã giao dịch " + kq.maGiaoDich;
            return true;
        }
        catch (Exception ex)
        {
            // GetBaseException gives the innermost exception's message, so errors from the
            // worker-thread calls show their underlying cause.
            mota = "Lỗi gửi lại check-in: " + ex.GetBaseException().Message;
            return false;
        }
    }

    private void txt_makk_rv_TextChanged(object sender, EventArgs e)
    {
        // Copying the department code triggers txt_makkHis_TextChanged, which looks up that
        // department's card-lookup officer.
        txt_makkHis.Text = txt_makk_rv.Text;
    }

    /// <summary>
    /// Cán bộ tra cứu thẻ của khoa (DM_Nhan_Vien.CB_TRA_CUU_THE = 1); khoa không có thì để trống.
    /// </summary>
    private void txt_makkHis_TextChanged(object sender, EventArgs e)
    {
        // The fields are emptied first, so a failed or empty lookup leaves no previous officer on
        // screen.
        txt_hoTen_CB.Text = "";
        txt_so_CCCD_CB.Text = "";
        try
        {
            // TOP 1 with ORDER BY ID picks the officer with the lowest ID when several match.
            using (SqlConnection conn = new SqlConnection(connectstringgiamdinh))
            using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 HO_TEN, SO_CCCD FROM DM_Nhan_Vien WHERE MA_KHOA = @makk AND CB_TRA_CUU_THE = 1 ORDER BY ID", conn))
            {
                cmd.Parameters.AddWithValue("@makk", txt_makkHis.Text.Trim());
                conn.Open();
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    if (rd.Read())
                    {
                        txt_hoTen_CB.Text = rd["HO_TEN"].ToString();
                        txt_so_CCCD_CB.Text = rd["SO_CCCD"].ToString();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            HamDungChung.ShowE("Lỗi lấy cán bộ tra cứu thẻ của khoa " + txt_makkHis.Text + ": " + ex.Message);
        }
    }

    private void cbo_dang_xem_SelectedIndexChanged(object sender, EventArgs e)
    {
        // "Xem theo tháng": tháng (comboBox2) và năm (comboBox1) nằm đè lên ô chọn ngày
        bool theoThang = cbo_dang_xem.Text == "Xem theo tháng";
        // Only one date input is visible at a time, so the choice here also decides which filter
        // btn_nap_loi_Click applies.
        comboBox2.Visible = theoThang;
        comboBox1.Visible = theoThang;
        dateTimePicker_ngay_log_4750.Visible = !theoThang;
    }
}
}
