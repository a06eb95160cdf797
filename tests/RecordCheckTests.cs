using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KiemTraHoSoV6.Tests
{
    /// <summary>
    /// The record check (type a Mã KCB, press Enter) on the sample records, and the rules it rests on.
    /// </summary>
    public class RecordCheckTests
    {
        static readonly string HIS = ConfigurationManager.ConnectionStrings["DB1"].ConnectionString;
        static readonly string GD = HamDungChung.ChangeDatabase(HIS, "GIAMDINH");
        static readonly string[] ErrorBoxes = { "richTextBox_loi_dang_ky", "richTextBox_loi_thuoc", "richTextBox_loi_vattu", "richTextBox_loi_cdha",
            "richTextBox_loi_tdcn", "richTextBox_loi_pttt", "richTextBox_loi_xn", "richTextBox_dong_thoi", "richTextBox_loi_giuong",
            "richTextBox_ra_vien", "richTextBox_loi_kham_benh", "richTextBox_LOI_THE_BHYT" };

        /// <summary>Types the code and Enter as the user does, then waits for ThongKeLoi's summary.</summary>
        static void Check(FormHarness h, string code)
        {
            h.TypeAndEnter("txt_makcb", code);
            Assert.True(h.PumpUntil(() => h.Get<Label>("label12").Text == "DANH SÁCH LỖI", 20000));
        }

        // Pairs of control name and expected text: a text box or label reads exactly that text; an error box
        // contains it and so does the summary; "MessageBox" names a message shown. Error boxes not named stay empty.
        [Theory]
        [InlineData("2600000101", "txt_hoten", "Nguyễn Văn Hùng", "txt_namsinh", "12/05/1980", "txt_phai", "Nam",
            "txt_mathe", "DN4790010012345", "txt_hanthetu", "01/01/2026", "txt_hantheden", "31/12/2026", "txt_iddoithuongkcb", "1.1",
            "txt_doituong", "Đúng tuyến - KCB ban đầu", "txt_noi_dk", "79001", "txt_tenNDK", "Bệnh viện Đa khoa Mẫu", "txt_maQuocTich", "1",
            "txt_tenQuocTich", "Việt Nam", "txt_diachi", "12 Lê Lợi, Phường Bến Thành, TP. Hồ Chí Minh", "txt_ngay_dk", "02/03/2026 07:30",
            "txt_mangt", "", "txt_makqdt", "2", "txt_tenkqdt", "Đỡ", "txt_so_ngay_dt", "2 giờ 0 phút",
            "MessageBox", "KIỂM TRA HỒ SƠ: 🎉 Xin chúc mừng!")]
        [InlineData("2600000102", "txt_phai", "Nữ", "txt_chan_doan", "K35.8;N40",
            "richTextBox_loi_kham_benh", "❌ ICD N40: Bệnh nam khoa chỉ áp dụng cho NAM",
            "richTextBox_loi_xn", "Tổng phân tích tế bào máu ngoại vi (bằng máy đếm laser) (22.0120.1370) → ❌ Ngày khớp Barcode (02/03 08:50) > ngày thực hiện (02/03 08:30)",
            "richTextBox_loi_cdha", "(18.0001.0001) → ❌ Mã máy thực hiện dịch vụ (XQ7900101 - Máy X-quang kỹ thuật số) KHÔNG ĐÚNG",
            "richTextBox_dong_thoi", "STT 3 | Siêu âm ổ bụng (gan mật, tụy, lách, thận, bàng quang) [09:30 02/03/2026 - 09:45 02/03/2026] → ❌ Thực hiện đồng thời với STT 4 | Điện tim thường [09:40 02/03/2026 - 09:55 02/03/2026]",
            "richTextBox_loi_thuoc", "STT 1 | Phiếu T2600002 | Cefuroxim (40.158) → ❌ Chỉ định vào ngày nghỉ (03/03/2026)",
            "richTextBox_loi_thuoc", "STT 2 | Phiếu T2600003 | Paracetamol (40.17) → ❌ Phiếu chưa ký số",
            "richTextBox_loi_giuong", "Giường ngày 05/03/2026 9:00:00 SA chưa ký số", "MessageBox", "Lỗi: 05/03/2026 9:00:00 SA",
            "richTextBox_loi_giuong", "Số ngày giường được phép kê: 4, đang kê: 5", "richTextBox_loi_giuong", "Bị trùng với bệnh nhân [2600000104]",
            "richTextBox_ra_vien", "❌ Thiếu KẾT QUẢ CLS", "richTextBox_ra_vien", "- Chưa ký TRÍCH SAO BỆNH ÁN\r\n- PHƯƠNG PHÁP ĐIỀU TRỊ= [Mổ] Nội dung thiếu chi tiết",
            "richTextBox_ra_vien", "⚠ Bệnh nhân có 2 lần hẹn khám, CỔNG BH KHÔNG NHẬN HỒ SƠ!", "txt_so_ngay_dt", "4 ngày 1 giờ 0 phút")]
        [InlineData("2600000103", "txt_mangt", "79003", "txt_tenngt", "Trạm Y tế phường Mẫu", "txt_mahtr", "2",
            "richTextBox_loi_dang_ky", "Mã loại KCB = 05 [Điều trị ngoại trú các bệnh mạn tính dài ngày (05)] \r\nkhông phù hợp với đối tượng 1.15",
            "richTextBox_ra_vien", "⚠ Bệnh nhân không có thông tin CHUYỂN VIỆN",
            "richTextBox_loi_xn", "→ Bác sĩ Trần Thị Bình: chỉ định [Định lượng Glucose [Máu]] lúc 14:30 03/03/2026 trong khi đang thực hiện [Phẫu thuật nội soi cắt ruột thừa] cho BN 2600000102 (14:00 - 15:30 03/03/2026)",
            "richTextBox_loi_xn", "Định lượng Glucose [Máu] (23.0075.1494) → ❌ Thiếu NGÀY TRẢ KẾT QUẢ",
            "richTextBox_loi_cdha", "→ Bác sĩ Trần Thị Bình: chỉ định [Chụp X-quang ngực thẳng] lúc 14:30", "richTextBox_loi_cdha", "Máy [XQ7900101] trùng giờ với BN 2600000104")]
        [InlineData("2600000104", "txt_tenQuocTich", "Lào",
            "richTextBox_loi_dang_ky", "Mã đối tượng [9 - Viện phí (không BHYT)] Là đối tượng viện phí", "richTextBox_loi_dang_ky", "Quốc tịch bệnh nhân [ 2 - Lào ] không phải là Việt Nam",
            "richTextBox_loi_vattu", "STT 1 | Phiếu VT2600002 | Bơm tiêm nhựa 5ml (N03.02.070) → ❌ Thiếu NGÀY Y LỆNH",
            "richTextBox_loi_cdha", "Máy [XQ7900101] trùng giờ với BN 2600000103", "richTextBox_loi_giuong", "Bị trùng với bệnh nhân [2600000102]",
            "richTextBox_loi_giuong", "thời gian điều trị < 24 giờ chỉ được kê 01 ngày giường, bạn đang kê 2 ngày giường",
            "richTextBox_ra_vien", "⚠ Bệnh nhân không có thông tin ĐIỀU TRỊ NỘI TRÚ", "richTextBox_ra_vien", "⚠ Chưa nhập thông tin dữ liệu TRÍCH SAO BỆNH ÁN!",
            "richTextBox_ra_vien", "⚠ Phương pháp điều trị trong CÔNG ỐM trống")]
        [InlineData("2600000105", "txt_iddoithuongkcb", "1.16",
            "richTextBox_loi_kham_benh", "MA_DOITUONG_KCB 1.16 sử dụng các mã bệnh (K29.7;J06.9) nhưng KHÔNG có mã nào thuộc Phụ lục 2")]
        [InlineData("2600000106",
            "richTextBox_loi_dang_ky", "($) Mã loại KCB = 01 (Khám bệnh) không phù hợp với đối tượng KCB = 1.15",
            "richTextBox_loi_thuoc", "STT 1 | Ngày 03/03/2026 14:40 | Phiếu T2600006 | Paracetamol → ❌ Bác sĩ Phạm Thị Dung: chỉ định [Paracetamol] lúc 14:40 03/03/2026 trong khi đang thực hiện [Phẫu thuật nội soi cắt ruột thừa] cho BN 2600000102")]
        [InlineData("2600000107", "label28", "Khoa hiện tại", "txt_makk_rv", "NOI", "txt_tenkk_rv", "Khoa Nội tổng hợp", "txt_ngay_rv", "",
            "richTextBox_ra_vien", "⚠ Bệnh nhân chưa nhập thông tin RA VIỆN")]
        public void RecordCode_Enter_FillsThePatient_EachTabsFindings_AndTheSummary(string code, params string[] expected)
        {
            using (var h = new FormHarness())
            {
                Check(h, code);
                string tomTat = h.Get<RichTextBox>("richTextBox_loi").Text;
                for (int i = 0; i < expected.Length; i += 2)
                {
                    if (expected[i] == "MessageBox") Assert.Contains(h.Messages, m => m.StartsWith(expected[i + 1]));
                    else if (h.Get<Control>(expected[i]) is RichTextBox box)
                    {
                        Assert.Contains(expected[i + 1], box.Text);
                        Assert.Contains(expected[i + 1], tomTat);
                    }
                    else Assert.Equal(expected[i + 1], h.Get<Control>(expected[i]).Text);
                }
                foreach (string box in ErrorBoxes.Except(expected))
                    Assert.True(h.Get<RichTextBox>(box).Text.Trim() == "", box + ": " + h.Get<RichTextBox>(box).Text);
                Assert.Equal(tomTat.Trim() == "", h.Messages.Any(m => m.Contains("Xin chúc mừng")));
            }
        }

        [Fact]
        public void FlowEnd_WithoutCardLookup_WritesTheSummary_DropsTheTempTable_AndTheNextRecordStartsClean()
        {
            using (var h = new FormHarness())
            {
                // discharged record, the card question answered No
                Sql(GD, "CREATE TABLE TEMP_CPU (stt int)");
                Check(h, "2600000102");
                Assert.Contains(h.Messages, m => m.StartsWith("KIỂM TRA THÔNG TIN THẺ B1: "));
                Assert.Contains("===== LỖI NGÀY GIƯỜNG =====", h.Get<RichTextBox>("richTextBox_loi").Text);
                Assert.Null(Sql(GD, "SELECT OBJECT_ID('TEMP_CPU', 'U')"));

                // no discharge row: no question; nothing of the previous record stays
                Sql(GD, "CREATE TABLE TEMP_CPU (stt int)");
                h.Messages.Clear();
                Check(h, "2600000107");
                Assert.Empty(h.Messages);
                Assert.Null(Sql(GD, "SELECT OBJECT_ID('TEMP_CPU', 'U')"));
                foreach (string txt in new[] { "txt_mahtr", "txt_tenhtr", "txt_makqdt", "txt_ma_loai_hinh_kcb", "txt_ngay_rv", "txt_so_ngay_dt" })
                    Assert.Equal("", h.Get<TextBox>(txt).Text);
                Assert.DoesNotContain("LỖI NGÀY GIƯỜNG", h.Get<RichTextBox>("richTextBox_loi").Text);
            }
        }

        [Fact]
        public void BareNumber_IsExpandedWithTheYear_AndAnUnknownCodeSaysNotFound()
        {
            using (var h = new FormHarness())
            {
                h.TypeAndEnter("txt_makcb", "9999");
                Assert.Equal(new[] { ": Không tìm thấy mã KCB: " + DateTime.Now.ToString("yy") + "00009999" }, h.Messages);
                Assert.Equal("", h.Get<TextBox>("txt_hoten").Text);
                Assert.Equal("", h.Get<RichTextBox>("richTextBox_loi").Text);
            }
        }

        static object Sql(string conn, string sql)
        {
            using (var c = new SqlConnection(conn))
            using (var cmd = new SqlCommand(sql, c))
            {
                c.Open();
                object kq = cmd.ExecuteScalar();
                return kq == DBNull.Value ? null : kq;
            }
        }

        static DataGridView Grid(string columns, params object[][] rows)
        {
            var dgv = new DataGridView();
            foreach (string c in columns.Split(',')) dgv.Columns.Add(c, c);
            foreach (object[] r in rows) dgv.Rows.Add(r);
            return dgv;
        }

        [Theory]
        [InlineData(null, "1", "", "", "2600000106", "Phiếu T1 | Paracetamol (40.17) → ❌ Thiếu NGÀY Y LỆNH")]
        [InlineData("04/03/2026 08:00", "", "", "BS002", "2600000102", "Phiếu T1 | Paracetamol (40.17) → ❌ Phiếu chưa ký số")]
        [InlineData("17/03/2026 09:00", "1", "20260303;20260317", "BS003", "2600000102", "Phiếu T1 | Paracetamol (40.17) → ❌ Chỉ định vào ngày nghỉ (17/03/2026)")]
        [InlineData("03/03/2026 14:40", "1", "", "BS004", "2600000106", "Ngày 03/03/2026 14:40 | Phiếu T1 | Paracetamol → ❌ Bác sĩ Phạm Thị Dung: chỉ định [Paracetamol] lúc 14:40 03/03/2026 trong khi đang thực hiện [Phẫu thuật nội soi cắt ruột thừa] cho BN 2600000102 (14:00 - 15:30 03/03/2026)")]
        [InlineData("03/03/2026 14:40", "1", "20260304", "BS004", "2600000102", "")]
        public void KiemTraThuocVatTu_OneLinePerFinding(string ngay, string daky, string nghi, string manv, string makcb, string expected)
        {
            DataGridView dgv = Grid("STT,sophieu,tenbhyt,mabhyt,daky,NGAY_XIN_NGHI,mabschidinh,bschidinh,ngay",
                new object[] { 1, "T1", "Paracetamol", "40.17", daky, nghi, manv, "Phạm Thị Dung", ngay });

            string kq = new KiemTraThuocVatTuHelper().KiemTraThuocVatTu(dgv, HIS, "GIAMDINH", "CPU", makcb);

            Assert.Equal(expected == "" ? "" : "STT 1 | " + expected + Environment.NewLine, kq);
        }

        [Theory]
        [InlineData("09:40", "09:55", "", "", "STT 1 | A [09:30 02/03/2026 - 09:45 02/03/2026] → ❌ Thực hiện đồng thời với STT 2 | B [09:40 02/03/2026 - 09:55 02/03/2026]")]
        [InlineData("09:45", "09:55", "", "", "")]
        [InlineData("09:40", "09:55", "1", "", "")]
        [InlineData("09:40", "09:55", "", "1", "")]
        [InlineData("09:40", null, "", "", "")]
        public void KiemTraDongThoi_OverlappingSpansUnlessAllowed(string batDau, string ketThuc, string choPhep, string daiNgay, string expected)
        {
            DataGridView dgv = Grid("STT,tenbhyt,ngayth,ngaytraKQ,cho_phep_dong_thoi,lam_dai_ngay",
                new object[] { 1, "A", "02/03/2026 09:30", "02/03/2026 09:45", "0", "0" },
                new object[] { 2, "B", "02/03/2026 " + batDau, ketThuc == null ? null : "02/03/2026 " + ketThuc, choPhep, daiNgay });

            Assert.Equal(expected == "" ? "" : expected + Environment.NewLine, KiemTraDongThoiHelper.KiemTraDongThoi(dgv));
        }

        [Theory]
        [InlineData("14:00", "BS002", "2600000103", "lúc 14:00 03/03/2026 trong khi đang thực hiện [Phẫu thuật nội soi cắt ruột thừa] cho BN 2600000102 (14:00 - 15:30 03/03/2026)")]
        [InlineData("15:30", "BS004", "2600000106", "lúc 15:30 03/03/2026 trong khi đang thực hiện [Phẫu thuật nội soi cắt ruột thừa] cho BN 2600000102 (14:00 - 15:30 03/03/2026)")]
        [InlineData("15:31", "BS002", "2600000103", "")]
        [InlineData("14:30", "BS002", "2600000102", "")]
        [InlineData("14:30", "BS003", "2600000103", "")]
        public void KiemTraChiDinhDangPhauThuat_DoctorOperatingOnAnotherRecordAtTheOrderTime(string gio, string manv, string makcb, string expected)
        {
            DateTime ngay = DateTime.Parse("03/03/2026 " + gio);
            Assert.Equal(expected, HamDungChung.KiemTraChiDinhDangPhauThuat("CPU", GD, ngay, manv, makcb));
        }

        [Theory]
        [InlineData("03/03/2026 14:30", "04/03/2026 10:00", "2", "4", "1,1", "19 giờ 30 phút", "thời gian điều trị < 24 giờ chỉ được kê 01 ngày giường, bạn đang kê 2 ngày giường")]
        [InlineData("03/01/2026 23:00", "05/01/2026 08:00", "1", "1", "1,1", "1 ngày 9 giờ 0 phút", "")]
        [InlineData("03/01/2026 23:00", "05/01/2026 08:00", "1", "1", "1,1,1", "1 ngày 9 giờ 0 phút", "Số ngày giường được phép kê: 2, đang kê: 3")]
        [InlineData("03/01/2026 23:00", "05/01/2026 08:00", "5", "2", "1,1,1", "1 ngày 9 giờ 0 phút", "")]
        [InlineData("03/01/2026 23:00", "", "1", "1", "1,1,1", "", "")]
        public void KiemTraGiuongTT22_BedDaysByCalendarDate(string vao, string ra, string makq, string mahtr, string soLuong, string soNgay, string expected)
        {
            using (var h = new FormHarness())
            {
                h.Get<TextBox>("txt_ngay_dk").Text = vao;
                h.Get<TextBox>("txt_ngay_rv").Text = ra;
                h.Get<TextBox>("txt_makqdt").Text = makq;
                h.Get<TextBox>("txt_mahtr").Text = mahtr;
                var dt = new DataTable();
                dt.Columns.Add("soluong", typeof(decimal)); dt.Columns.Add("daky"); dt.Columns.Add("ngay");
                foreach (string sl in soLuong.Split(',')) dt.Rows.Add(decimal.Parse(sl), "1", vao);
                h.Get<DataGridView>("dataGridView_Giuong").DataSource = dt;

                h.Call("KiemTraGiuongTT22");

                Assert.Equal(soNgay, h.Get<TextBox>("txt_so_ngay_dt").Text);
                string loi = h.Get<RichTextBox>("richTextBox_loi_giuong").Text;
                if (expected == "") Assert.Equal("", loi);
                else Assert.Contains(expected, loi);
            }
        }

        // 2600000107 has lain in bed G201-01 since 06/03/2026 10:00 with no end date: a stay of another
        // record in that bed after then clashes, whether it holds that start or begins later.
        [Theory]
        [InlineData("2026-03-06 08:00:00", "2026-03-06 12:00:00")]
        [InlineData("2026-03-07 08:00:00", "2026-03-08 08:00:00")]
        public void KiemTraGiuong_BedStillOccupiedByAnotherRecord_IsAClash(string tu, string den)
        {
            Sql(HIS, "INSERT INTO xepphonggiuong (id, makcb, madieutri, makk, maphong, magiuong, tungay, denngay, ailam) "
                + "VALUES (90, '2600000105', 5001, 'NOI', 'P201', 'G201-01', '" + tu + "', '" + den + "', 'DD001')");
            try
            {
                using (var h = new FormHarness())
                {
                    h.Get<TextBox>("txt_makcb").Text = "2600000105";
                    h.Call("KiemTra_Giuong");
                    Assert.Contains("Bị trùng với bệnh nhân [2600000107]", h.Get<RichTextBox>("richTextBox_loi_giuong").Text);
                    Assert.Empty(h.Messages);
                }
            }
            finally
            {
                Sql(HIS, "DELETE FROM xepphonggiuong WHERE id = 90");
            }
        }

        [Theory]
        [InlineData("6", "", "Tiên lượng nặng xin về", "===== Đăng ký ra viện =====\r\n❌ Thiếu KẾT QUẢ CLS\r\n")]
        [InlineData("3", "ữ", "Không thay đổi", "❌  Tóm tắt KQ CLS phần ra viện chứa 4200 ký tự (>4000 cổng GĐBH từ chối nhận hồ sơ) \r\n")]
        [InlineData("8", "Công thức máu bình thường.", "", "")]
        public void KiemTraRaVien_ResultNameAndClsSummary(string makq, string cls, string tenKq, string expected)
        {
            using (var h = new FormHarness())
            {
                var dt = new DataTable();
                foreach (string c in "maxml,tenhtr,makq,ketquacls".Split(',')) dt.Columns.Add(c);
                dt.Rows.Add("1", "Ra viện", makq, cls == "ữ" ? new string('ữ', 1400) : cls);
                h.Get<DataGridView>("dataGridView_ravien").DataSource = dt;

                h.Call("KiemTra_RaVien");

                Assert.Equal(makq, h.Get<TextBox>("txt_makqdt").Text);
                Assert.Equal(tenKq, h.Get<TextBox>("txt_tenkqdt").Text);
                Assert.Equal(expected, h.Get<RichTextBox>("richTextBox_ra_vien").Text);
            }
        }

        [Theory]
        [InlineData("  ", "TÓM TẮT KẾT QUẢ bị trống")]
        [InlineData(" Mổ ", "TÓM TẮT KẾT QUẢ= [ Mổ ] Nội dung thiếu chi tiết")]
        [InlineData("ữ", "TÓM TẮT KẾT QUẢ vượt 4200 byte UTF-8 (giới hạn 4000)")]
        [InlineData("Mổ nội soi cắt ruột thừa", "")]
        public void DemKyTu_CaseSummaryFieldRules(string noiDung, string expected)
        {
            using (var h = new FormHarness())
                Assert.Equal(expected, h.Call("DemKyTu", noiDung == "ữ" ? new string('ữ', 1400) : noiDung, "TÓM TẮT KẾT QUẢ"));
        }

        [Theory]
        [InlineData("1.15", "1", "", "KiemTra_Dangky", "richTextBox_loi_dang_ky", "($) Mã loại KCB = 01 (Khám bệnh) không phù hợp với đối tượng KCB = 1.15")]
        [InlineData("1.15", "3", "", "KiemTra_Dangky", "richTextBox_loi_dang_ky", "")]
        [InlineData("1.1", "1", "", "KiemTra_Dangky", "richTextBox_loi_dang_ky", "")]
        [InlineData("1.15", "5", "2600000106", "KiemTra_ICD", "richTextBox_loi_dang_ky", "Mã loại KCB = 05 [Điều trị ngoại trú các bệnh mạn tính dài ngày (05)]")]
        [InlineData("1.16", "1", "2600000106", "KiemTra_ICD", "richTextBox_loi_kham_benh", "MA_DOITUONG_KCB 1.16 sử dụng các mã bệnh (K29.7) nhưng KHÔNG có mã nào thuộc Phụ lục 2")]
        [InlineData("1.16", "1", "2600000103", "KiemTra_ICD", "richTextBox_loi_kham_benh", "")]
        public void Object115And116_Rules(string doiTuong, string loaiHinh, string makcb, string method, string box, string expected)
        {
            using (var h = new FormHarness())
            {
                h.Get<TextBox>("txt_iddoithuongkcb").Text = doiTuong;
                h.Get<TextBox>("txt_ma_loai_hinh_kcb").Text = loaiHinh;
                h.Get<TextBox>("txt_maQuocTich").Text = "1";
                h.Get<TextBox>("txt_makcb").Text = makcb;
                h.Get<TextBox>("txt_phai").Text = "Nam";

                h.Call(method);

                string loi = h.Get<RichTextBox>(box).Text;
                if (expected == "") Assert.Equal("", loi);
                else Assert.Contains(expected, loi);
            }
        }

        [Theory]
        [InlineData("NAM", "O80", "ICD O80: Thai sản chỉ áp dụng cho NỮ")]
        [InlineData("NAM", "N80.0", "ICD N80.0: Bệnh phụ khoa chỉ áp dụng cho NỮ")]
        [InlineData("NỮ", "N40", "ICD N40: Bệnh nam khoa chỉ áp dụng cho NAM")]
        [InlineData("NAM", "C53.9", "ICD C53.9: Ung thư sinh dục nữ không áp dụng cho NAM")]
        [InlineData("NỮ", "C61", "ICD C61: Ung thư sinh dục nam không áp dụng cho NỮ")]
        [InlineData("NỮ", "O80", "")]
        [InlineData("NAM", "N40", "")]
        public void IcdBySex(string phai, string icd, string expected)
        {
            List<string> loi = new KiemTraMaBenh(HIS).KiemTraICDTheoPhai(new HashSet<string> { icd }, phai);
            Assert.Equal(expected == "" ? new string[0] : new[] { expected }, loi);
        }

        [Theory]
        [InlineData("e11.9", "Bệnh đái tháo đường không phụ thuộc insulin")]
        [InlineData("I10", "Bệnh lý tăng huyết áp vô căn (nguyên phát)")]
        [InlineData("K29.7", "Không tồn tại")]
        [InlineData("", "Không tồn tại")]
        public void GetTenBenhPL2_NameByParentCode_FromTheFileBesideTheProgram(string code, string expected)
        {
            Assert.Equal(expected, HamDungChung.GetTenBenhPL2(code));
        }
    }
}
