using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KiemTraHoSoV6.Tests
{
    /// <summary>
    /// The schedule tabs on the day of stubs/sqlserver/sample/04-lich.sql (06/04/2026). The working
    /// table numbers that day's rows stt 1-8 (services by start) and 9-10 (the two dressings).
    /// </summary>
    public class ScheduleTests
    {
        static readonly DateTime Ngay = new DateTime(2026, 4, 6);

        /// <summary>"Xem ngày" for one day, loaded with "Xem lịch" (which checks it too: chk_auto_check).</summary>
        static FormHarness XemNgay(DateTime ngay, DialogResult locLoi = DialogResult.OK)
        {
            var h = new FormHarness { Answer = (text, buttons) => locLoi };
            h.Get<ToolStripMenuItem>("locLoiTheoNgayToolStripMenuItem").PerformClick();
            h.Get<DateTimePicker>("dateTimePicker_tu_ngay_xem").Value = ngay;
            h.Get<DateTimePicker>("dateTimePicker_den_ngay_xem").Value = ngay;
            h.Get<Button>("bnt_nap_ngay").PerformClick();
            return h;
        }

        /// <summary>Rows of a grid as "stt" → the given designer columns joined by " | ".</summary>
        static List<KeyValuePair<string, string>> Rows(FormHarness h, string grid, string stt, params string[] columns) =>
            h.Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => new KeyValuePair<string, string>(r.Cells[stt].Value.ToString(), string.Join(" | ", columns.Select(c => r.Cells[c].Value)))).ToList();

        static List<KeyValuePair<string, string>> NgayRows(FormHarness h) => Rows(h, "dataGridView_xem_ngay", "stt_all", "loi_trung_all", "loi_dong_thoi_all", "ketqua_all");

        static KeyValuePair<string, string> R(string stt, string value) => new KeyValuePair<string, string>(stt, value);

        [Fact]
        public void DayTab_XemLich_LoadsAndChecksTheDay_LocLoiKeepsTheClashes()
        {
            using (var h = XemNgay(Ngay, DialogResult.Cancel))
            {
                Assert.Contains("CÓ LỖI KHI KIỂM TRA: Chương trình phát hiện 7 lỗi. Bạn có muốn lọc lỗi không?", h.Messages);
                // every service of the day by start time; the blood count (group 1) is not loaded
                Assert.Equal(new[] {
                    R("1", "STT: 2 - CD2600103(BS005-) |  | Lỗi: "),             // BS005 on 202's ultrasound meanwhile
                    R("2", "STT: 1 - CD2600101(BS005-KTV01) | STT: 4 - CD2600103 | Lỗi: "), // and 202's ECG at once
                    R("3", " |  | "),                                             // 204's X-ray: its blood count is group 1
                    R("4", " | STT: 2 - CD2600103 | Lỗi: "),
                    R("5", " |  | Thiếu thời gian: 10"),
                    R("6", " |  | "),                                             // exam (mode 1): the dressings are mode 2
                    R("9", "STT: 6 - CD2600104(BS002-) |  | Lỗi: "),             // dressing (mode 2) starting with the exam
                    R("10", " |  | "),                                            // dressing (mode 2) starting inside it
                    R("7", " |  | "),
                    R("8", " |  | Ngày BĐ khác ngày KT") }, NgayRows(h));

                Button locLoi = h.Get<Button>("btn_loc_loi_all");
                Assert.True(locLoi.Enabled);
                locLoi.PerformClick();
                Assert.Equal(new[] { "1", "2", "4", "5", "8", "9" }, NgayRows(h).Select(r => r.Key).OrderBy(s => s.PadLeft(2)));
                Assert.True(h.Get<Button>("bnt_nap_ngay").Enabled);
            }
        }

        [Fact]
        public void DayTab_DepartmentFilter_NarrowsLocLoi()
        {
            using (var h = XemNgay(Ngay))
            {
                // answered OK: filtered, with no department chosen when the tab opened
                ComboBox khoa = h.Get<ComboBox>("cbo_khoa_all");
                Assert.Equal("", khoa.Text);
                Assert.Equal("", h.Get<Label>("lbl_ma_khoa").Text);
                Assert.Equal(5, khoa.Items.Count);
                Assert.Equal(6, NgayRows(h).Count);

                khoa.SelectedValue = "NGOAI";
                Assert.Equal("Khoa Ngoại tổng hợp", khoa.Text);
                Assert.Equal("NGOAI", h.Get<Label>("lbl_ma_khoa").Text);
                h.Get<Button>("btn_loc_loi_all").PerformClick();
                Assert.Equal(new[] { "2", "4" }, NgayRows(h).Select(r => r.Key));
            }
        }

        [Fact]
        public void DayTab_EmptyDay_SaysSo()
        {
            using (var h = XemNgay(new DateTime(2026, 4, 1)))
            {
                Assert.Equal(new[] { "Thông báo: Không có dữ liệu trong khoảng báo cáo", "THÔNG BÁO: KHÔNG CÓ DỊCH VỤ THEO YÊU CẦU BẠN ĐÃ CHỌN" }, h.Messages);
                Assert.Empty(NgayRows(h));
            }
        }

        /// <summary>"Cán bộ": Xem lịch for the staff code's day, then Kiểm tra, answering "lọc lỗi" with OK.</summary>
        static FormHarness CanBo(string manv)
        {
            var h = new FormHarness();
            h.Get<ToolStripMenuItem>("locLoiTheoCanBoToolStripMenuItem").PerformClick();
            h.Get<TextBox>("txt_manv").Text = manv;
            h.Get<DateTimePicker>("txt_ngay_cb").Value = Ngay;
            h.Get<Button>("button_xem_cb").PerformClick();
            return h;
        }

        static List<KeyValuePair<string, string>> CanBoRows(FormHarness h) => Rows(h, "dataGridView_cls_cb", "stt01", "ket_qua_cls_cb");

        [Fact]
        public void StaffTab_XemLichAndKiemTra_WriteTheStaffsKetqua()
        {
            using (var h = CanBo("BS005"))
            {
                Assert.Equal(new[] { R("1", ""), R("2", ""), R("5", ""), R("7", "") }, CanBoRows(h));
                h.Get<Button>("button_kt_cb").PerformClick();
                Assert.Contains("CÓ LỖI KHI KIỂM TRA: Chương trình phát hiện 4 lỗi. Bạn có muốn lọc lỗi không?", h.Messages);
                Assert.Equal(new[] {
                    R("1", "Trùng giờ STT: 2 - CD2600103"),
                    R("2", "Trùng giờ STT: 1 - CD2600101, Thực hiện đồng thời: STT: 4 - CD2600103"),   // then 202's ECG at once
                    R("5", "Thiếu thời gian: 10") }, CanBoRows(h).OrderBy(r => r.Key));      // 7 is clean

                // without the simultaneous check the other findings are still written
                h.Get<CheckBox>("chk_dong_thoi_cb").Checked = false;
                h.Get<Button>("button_kt_cb").PerformClick();
                Assert.Equal(new[] { R("1", "Trùng giờ STT: 2 - CD2600103"), R("2", "Trùng giờ STT: 1 - CD2600101"), R("5", "Thiếu thời gian: 10") },
                    CanBoRows(h).OrderBy(r => r.Key));
            }
        }

        [Theory]
        // modes: the exam (1) clashes with both dressings (2) starting in it, each dressing with the exam
        [InlineData("BS002", "6=Trùng giờ STT: 9 - PT2600102, STT: 10 - PT2600101", "9=Trùng giờ STT: 6 - CD2600104", "10=Trùng giờ STT: 6 - CD2600104")]
        // at once with another service of the patient; a service ending the next day
        [InlineData("BS001", "4=Thực hiện đồng thời: STT: 2 - CD2600103", "8=Ngày BĐ khác ngày KT")]
        // KTV02's X-ray of 204 meanwhile 204's blood count: group 1 is left out, no fault
        [InlineData("KTV02")]
        public void StaffTab_Rules(string manv, params string[] expected)
        {
            using (var h = CanBo(manv))
            {
                h.Get<Button>("button_kt_cb").PerformClick();
                Assert.Equal(expected.OrderBy(s => s), CanBoRows(h).Where(r => r.Value != "").Select(r => r.Key + "=" + r.Value).OrderBy(s => s));
                if (expected.Length == 0)
                    Assert.Contains(h.Messages, m => m.EndsWith("QUÁ TRÌNH KIỂM TRA KHÔNG PHÁT HIỆN LỖI"));
            }
        }

        [Fact]
        public void MachineTab_KiemTra_MarksPatientsOnTheMachineAtOnce()
        {
            using (var h = new FormHarness())
            {
                h.Get<ToolStripMenuItem>("locLoiTheoMayCLSToolStripMenuItem").PerformClick();
                ComboBox may = h.Get<ComboBox>("Cbo_MayLam");
                Assert.Equal(5, may.Items.Count);
                may.SelectedValue = "XQ01";
                Assert.Equal("Máy X-quang kỹ thuật số", may.Text);
                Assert.Equal("XQ01", h.Get<Label>("lbl_InstrumentID").Text);
                h.Get<DateTimePicker>("dateTimePicker_NgayMay").Value = Ngay;
                h.Get<Button>("Btn_XemMay").PerformClick();
                h.Get<Button>("button1").PerformClick();
                Assert.Equal(new[] { R("1", "2600000201 | X"), R("2", "2600000204 | X"), R("3", "2600000203 | ") },
                    Rows(h, "dataGridView_May_CLS", "stt_may", "makcb", "trunggio"));
                Assert.Empty(h.Messages);
            }
        }
    }
}
