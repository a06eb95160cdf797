using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KIemTraHoSoV6;
using Newtonsoft.Json;
using Xunit;

namespace KiemTraHoSoV6.Tests
{
    /// <summary>Card lookup on the portal stand-in (stubs/portal), the card tab's rules and the check-in tab.</summary>
    public class CardLookupTests
    {
        static readonly string His = ConfigurationManager.ConnectionStrings["DB1"].ConnectionString;

        /// <summary>
        /// Types the record code and Enter with "Kiểm tra thông tin thẻ" ticked, as the user does, and waits
        /// for the lookup and ThongKeLoi's summary.
        /// </summary>
        static FormHarness TraCuu(string makcb, Action<FormHarness> truoc = null)
        {
            var h = new FormHarness();
            truoc?.Invoke(h);
            h.Get<CheckBox>("checkBox_KiemTraThe").Checked = true;
            h.TypeAndEnter("txt_makcb", makcb);
            Assert.True(h.PumpUntil(() => h.Get<int>("hoanthanhtracuu") == 1 && h.Get<Label>("label12").Text == "DANH SÁCH LỖI", 30000));
            return h;
        }

        static string Loi(FormHarness h) => h.Get<RichTextBox>("richTextBox_LOI_THE_BHYT").Text;

        static List<string[]> Rows(FormHarness h, string grid) => h.Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>()
            .Where(r => !r.IsNewRow).Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray()).ToList();

        [Fact]
        public void Lookup_FillsCardTab_MismatchesHistoriesOverlapAndOpenStay()
        {
            using (var h = TraCuu("2600000102"))
            {
                // the portal knows a renewed card registered at 79003; HIS still has the old one
                Assert.Equal(new[]
                {
                    "Sai nơi KCB ban đầu. HIS=[79002], BH=[79003]",
                    "Sai hạn thẻ từ. HIS=[01/07/2025], BH=[01/01/2026]",
                    "Sai hạn thẻ đến. HIS=[30/06/2026], BH=[31/12/2026]",
                }, Loi(h).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                Assert.Contains("===== LỖI THÔNG TIN THẺ BHYT =====\nSai nơi KCB ban đầu", h.Get<RichTextBox>("richTextBox_loi").Text.Replace("\r\n", "\n"));
                Assert.StartsWith("Thẻ còn giá trị sử dụng", h.Get<RichTextBox>("txt_thongtin").Text);
                // the discharge department NGOAI gave the looking-up officer sent with the lookup
                Assert.Equal("Vũ Thị Hoa", h.Get<TextBox>("txt_hoTen_CB").Text);

                Assert.Equal(new[] { "79002", "79004", "79002" }, Rows(h, "dgv_lskcb").Select(r => r[1]));
                var trung = Assert.Single(Rows(h, "dgv_trung_dot"));
                Assert.Equal(new[] { "79004", "Bệnh viện tuyến cuối Mẫu", "04/03/2026 10:00", "05/03/2026 16:00" }, trung);
                var dang = Assert.Single(Rows(h, "dgv_dang_kcb"));
                Assert.Equal(new[] { "79002", "Trung tâm Y tế khu vực Mẫu", "10/03/2026 08:00", "Đang điều trị" }, dang);
                // two earlier checks, then this lookup, logged by the portal
                var kiemTra = Rows(h, "dgv_lskiemtra");
                Assert.Equal(3, kiemTra.Count);
                Assert.Equal(new[] { "79001_BV", "Bệnh viện Đa khoa Mẫu" }, kiemTra[2].Take(2));
                Assert.Equal("000", kiemTra[2][4]);
            }
        }

        [Fact]
        public void Lookup_ErrorCode_WritesCodeAndMeaningOnly()
        {
            // the portal has 2600000103's holder born in 1959
            using (var h = TraCuu("2600000103"))
            {
                Assert.Equal("Lỗi E1: 070 - Thẻ sai ngày sinh\nThẻ sai ngày sinh\nHãy chủ động tra cứu thông tin thẻ BHYT trước khi thực hiện thanh toán",
                    Loi(h).Replace("\r\n", "\n"));
                Assert.Empty(Rows(h, "dgv_lskcb"));
                Assert.Empty(Rows(h, "dgv_trung_dot"));
            }
        }

        [Theory]
        [InlineData("matkhau-sai", null, "Lỗi tra cứu thẻ BHYT trên cổng giám định: Đăng nhập cổng không thành công (79001_BV): 401 Lỗi xác thực tài khoản")]
        [InlineData(null, "http://127.0.0.1:9/", "Lỗi tra cứu thẻ BHYT trên cổng giám định: ")]   // nothing answers
        [InlineData(null, "http://127.0.0.1:18090/", "Lỗi tra cứu thẻ BHYT trên cổng giám định: Cổng giám định trả lỗi 404: not found")]
        public void Lookup_Failure_IsWrittenToCardBox_AndEndsTheLookup(string matKhau, string cong, string loi)
        {
            using (var h = TraCuu("2600000101", f =>
            {
                if (matKhau != null) f.Get<TextBox>("txt_password_dv").Text = matKhau;
                if (cong != null) typeof(Form1).GetField("CongGiamDinh", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f.Form, cong);
            }))
            {
                Assert.StartsWith(loi, Loi(h));
                Assert.Contains(loi, h.Get<RichTextBox>("richTextBox_loi").Text);
                Assert.Empty(Rows(h, "dgv_lskcb"));
            }
        }

        [Theory]
        [InlineData("hoTen", "TRẦN THỊ LAN", null)]
        [InlineData("hoTen", "Trần Thị Lam", "Sai họ tên. HIS=[Trần Thị Lan], BH=[Trần Thị Lam]")]
        [InlineData("maThe", "HC4790020023457", "Sai mã thẻ. HIS=[HC4790020023456], BH=[HC4790020023457]")]
        [InlineData("ngaySinh", "1975", "Sai ngày sinh. HIS=[20/09/1975], BH=[1975]")]
        [InlineData("gioiTinh", "Nam", "Sai giới tính. HIS=[Nữ], BH=[Nam]")]
        [InlineData("maDKBD", "79003", "Sai nơi KCB ban đầu. HIS=[79002], BH=[79003]")]
        [InlineData("gtTheTu", "01/01/2026", "Sai hạn thẻ từ. HIS=[01/07/2025], BH=[01/01/2026]")]
        [InlineData("gtTheDen", "31/12/2026", "Sai hạn thẻ đến. HIS=[30/06/2026], BH=[31/12/2026]")]
        public void CardCheck_ComparesEachField(string field, string portal, string loi)
        {
            var the = new Dictionary<string, string>
            {
                ["maKetQua"] = "000", ["hoTen"] = "Trần Thị Lan", ["maThe"] = "HC4790020023456", ["ngaySinh"] = "20/09/1975",
                ["gioiTinh"] = "Nữ", ["maDKBD"] = "79002", ["gtTheTu"] = "01/07/2025", ["gtTheDen"] = "30/06/2026",
            };
            using (var h = new FormHarness())
            {
                foreach (var (box, key) in new[] { ("txt_hoten", "hoTen"), ("txt_mathe", "maThe"), ("txt_namsinh", "ngaySinh"), ("txt_phai", "gioiTinh"),
                    ("txt_noi_dk", "maDKBD"), ("txt_hanthetu", "gtTheTu"), ("txt_hantheden", "gtTheDen") })
                    h.Get<TextBox>(box).Text = the[key];
                the[field] = portal;
                h.Call("KiemTraThongTinThe", JsonConvert.SerializeObject(the));
                Assert.Equal(loi ?? "", Loi(h).Trim());
                Assert.Equal(1, h.Get<int>("hoanthanhtracuu"));
            }
        }

        // This record: 02/03/2026 08:00 - 06/03/2026 09:00 at 79001; one stay in the portal's history.
        [Theory]
        [InlineData("79002", "202603010800", "", true, true)]        // open stay elsewhere: lasts up to now
        [InlineData("79002", "202603100800", "", false, true)]       // open stay elsewhere begun after discharge
        [InlineData("79001", "202603010800", "", true, false)]       // open stay here is not "elsewhere"
        [InlineData("79004", "202603060900", "202603061200", true, false)]   // touching at one minute
        [InlineData("79004", "202602010800", "202603020759", false, false)]
        public void Overlap_WithClosedAndOpenStays(string cskcb, string vao, string ra, bool trung, bool dangDieuTri)
        {
            using (var h = new FormHarness())
            {
                var ds = new List<KQTheBHYT2025.LichSuKCB2025> { new KQTheBHYT2025.LichSuKCB2025 { maCSKCB = cskcb, tenCSKCB = "CS " + cskcb, ngayVao = vao, ngayRa = ra } };
                h.Call("KiemTraTrungDotDieuTri", "202603020800", "202603060900", "79001", ds);
                Assert.Equal(trung, Rows(h, "dgv_trung_dot").Count == 1);
                Assert.Equal(dangDieuTri, Rows(h, "dgv_dang_kcb").Count == 1);
            }
        }

        [Theory]
        [InlineData("202603021530", "02/03/2026 15:30")]
        [InlineData(" 20260302 ", "02/03/2026 00:00")]
        [InlineData("", null)]                        // empty: now
        [InlineData("2026-03-02", "Sai định dạng ngày EGW: 2026-03-02")]
        public void ParseNgayEGW_Formats(string s, string expected)
        {
            using (var h = new FormHarness())
            {
                if (expected != null && expected.StartsWith("Sai"))
                {
                    var ex = Assert.Throws<TargetInvocationException>(() => h.Call("ParseNgayEGW", s));
                    Assert.Equal(expected, ex.InnerException.Message);
                    return;
                }
                var d = (DateTime)h.Call("ParseNgayEGW", s);
                if (expected == null) Assert.InRange((DateTime.Now - d).TotalSeconds, 0, 5);
                else Assert.Equal(expected, d.ToString("dd/MM/yyyy HH:mm"));
            }
        }

        [Theory]
        [InlineData("NGOAI", "Vũ Thị Hoa", "079190000108")]
        [InlineData("XN", "", "")]                      // no looking-up officer in that department
        public void DischargeDepartment_GivesItsCardLookupOfficer(string makk, string hoTen, string cccd)
        {
            using (var h = new FormHarness())
            {
                h.Get<TextBox>("txt_makk_rv").Text = "KB";
                Assert.Equal("Ngô Thị Mai", h.Get<TextBox>("txt_hoTen_CB").Text);
                h.Get<TextBox>("txt_makk_rv").Text = makk;
                Assert.Equal(makk, h.Get<TextBox>("txt_makkHis").Text);
                Assert.Equal(hoTen, h.Get<TextBox>("txt_hoTen_CB").Text);
                Assert.Equal(cccd, h.Get<TextBox>("txt_so_CCCD_CB").Text);
            }
        }

        [Fact]
        public void CheckinTab_MarksSentGreen_AndResendsUnsent()
        {
            using (var h = new FormHarness())
            {
                h.Get<ToolStripMenuItem>("kiemTraCheckinToolStripMenuItem").PerformClick();
                var grid = h.Get<DataGridView>("dataGridView_dang_ky_the");
                Dictionary<string, DataGridViewRow> KiemTra(DateTime ngay)
                {
                    h.Get<DateTimePicker>("dateTimePicker_ngay_dk").Value = ngay;
                    h.Get<Button>("btn_nap_dk_the").PerformClick();
                    h.Get<Button>("btn_kiem_tra_trang_thai").PerformClick();
                    return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToDictionary(r => r.Cells["makcb"].Value.ToString());
                }

                var sent = KiemTra(new DateTime(2026, 3, 2));
                Assert.Equal(new[] { "2600000101", "2600000102" }, sent.Keys.OrderBy(k => k));
                Assert.Equal("CI79001260302000001", sent["2600000101"].Cells["Trạng thái"].Value);
                Assert.Equal(System.Drawing.Color.LightGreen, sent["2600000101"].DefaultCellStyle.BackColor);

                // 2600000103 goes to the portal and gets its code; 2600000104's card had expired by then
                var unsent = KiemTra(new DateTime(2026, 3, 3));
                Assert.Equal("❌ Chưa gửi CHECKIN - Đã tiếp nhận check-in hồ sơ 2600000103 (79001_BV) - Mã giao dịch CI79001260303000001",
                    unsent["2600000103"].Cells["Trạng thái"].Value);
                Assert.Equal("❌ Chưa gửi CHECKIN - Cổng không nhận check-in: 010 - Thẻ hết giá trị sử dụng", unsent["2600000104"].Cells["Trạng thái"].Value);
                Assert.Equal(System.Drawing.Color.MistyRose, unsent["2600000104"].DefaultCellStyle.BackColor);
                Assert.Equal(2, h.Messages.Count(m => m.EndsWith("Đã kiểm tra xong trạng thái CHECKIN!")));

                using (var conn = new SqlConnection(His))
                using (var cmd = new SqlCommand("SELECT MA_LK + '=' + maGiaoDich FROM GIAMDINH.dbo.XML_LIST WHERE LOAI_HS = 'CHECKIN' AND MA_LK IN ('2600000103', '2600000104')", conn))
                {
                    conn.Open();
                    var rows = new List<string>();
                    using (var rd = cmd.ExecuteReader())
                        while (rd.Read()) rows.Add(rd.GetString(0));
                    Assert.Equal(new[] { "2600000103=CI79001260303000001" }, rows);
                }
            }
        }

        [Fact]
        public void IndexLabel_CreatesTheIndexes_OnceAndAgain()
        {
            using (var h = new FormHarness())
            {
                h.Call("label_tao_index_Click", null, EventArgs.Empty);
                h.Call("label_tao_index_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { ": Đã tạo index tối ưu thành công!", ": Đã tạo index tối ưu thành công!" }, h.Messages);
                using (var conn = new SqlConnection(His))
                using (var cmd = new SqlCommand("SELECT COUNT(*) FROM sys.indexes WHERE name IN ('IX_KQCLS_MANV_NGAY', 'IX_PTTT_MANV', 'IX_PHAUTHUAT_TIME')", conn))
                {
                    conn.Open();
                    Assert.Equal(3, Convert.ToInt32(cmd.ExecuteScalar()));
                }
            }
        }
    }
}
