using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KiemTraHoSoV6.Tests
{
    /// <summary>
    /// The tabs "Lỗi sau thanh toán", "Diễn biến" and "ICD 10", opened from the "Mở chức năng" menu.
    /// </summary>
    public class RemainingTabsTests
    {
        static string[] MaLK(FormHarness h) =>
            ((DataTable)h.Get<DataGridView>("dataGridView_LOG").DataSource).Rows.Cast<DataRow>().Select(r => r["MA_LK"].ToString()).ToArray();

        [Fact]
        public void PostPaymentErrors_ByMonth_Department_NotDismissed_AndByDay()
        {
            using (var h = new FormHarness())
            {
                h.Get<ToolStripMenuItem>("LoiSauThanhToanToolStripMenuItem").PerformClick();
                ComboBox xem = h.Get<ComboBox>("cbo_dang_xem"), thang = h.Get<ComboBox>("comboBox2"), nam = h.Get<ComboBox>("comboBox1");
                Button nap = h.Get<Button>("btn_nap_loi");

                xem.SelectedItem = "Xem theo tháng";
                Assert.True(thang.Visible && nam.Visible);
                Assert.False(h.Get<DateTimePicker>("dateTimePicker_ngay_log_4750").Visible);
                thang.Text = "03";
                nam.Text = "2026";
                nap.PerformClick();
                Assert.Equal(new[] { "2600000103", "2600000102", "2600000021" }, MaLK(h));

                ComboBox khoa = h.Get<ComboBox>("cbo_khoa_rv");
                khoa.SelectedIndex = khoa.FindStringExact("Khoa Khám bệnh");
                Assert.Equal("Khoa Khám bệnh", h.Get<Label>("label_ten_khoa").Text);
                nap.PerformClick();
                Assert.Equal(new[] { "2600000103" }, MaLK(h));

                h.Call("dataGridView_LOG_CellClick", null, new DataGridViewCellEventArgs(0, 0));
                Assert.Contains("không có hồ sơ chuyển viện", h.Get<RichTextBox>("richTextBox_loi_4750").Text);

                khoa.Text = "";
                thang.Text = "02";
                h.Get<ComboBox>("cbo_loai_loi").SelectedItem = "Chưa sửa";
                nap.PerformClick();
                Assert.Equal(new[] { "2600000011", "2600000013" }, MaLK(h));

                h.Get<ComboBox>("cbo_loai_loi").Text = "";
                xem.SelectedItem = "Xem theo ngày";
                Assert.False(thang.Visible);
                h.Get<DateTimePicker>("dateTimePicker_ngay_log_4750").Value = new DateTime(2026, 3, 6);
                nap.PerformClick();
                Assert.Equal(new[] { "2600000102" }, MaLK(h));
                Assert.Empty(h.Messages);
            }
        }

        [Fact]
        public void ProgressNote_ListedByRecord_SavedOnlyAfterTheTypedConfirmation()
        {
            using (var h = new FormHarness())
            {
                h.Get<ToolStripMenuItem>("suaDienBienToolStripMenuItem").PerformClick();
                h.TypeAndEnter("txt_makcb_DienBien", "104");
                Assert.Equal("2600000104", h.Get<TextBox>("txt_makcb_DienBien").Text);
                DataGridView grid = h.Get<DataGridView>("dataGridView_DienBien");
                Assert.Equal(1, ((DataTable)grid.DataSource).Rows.Count);

                h.Call("dataGridView_DienBien_CellClick", grid, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("DB2600004", h.Get<TextBox>("txt_SoPhieuDienBien").Text);
                RichTextBox note = h.Get<RichTextBox>("richTextBox_DienBien");
                note.Text = "Đau ngực trái giảm, sinh hiệu ổn, cho xuất viện.";

                h.InputAnswer = "khong";
                h.Get<Button>("btn_luu_DienBien").PerformClick();
                Assert.EndsWith("Sai xác nhận! Không được phép lưu.", h.Messages.Last());
                h.InputAnswer = "XacNhan";
                h.Get<Button>("btn_luu_DienBien").PerformClick();
                Assert.EndsWith("Cập nhật thành công", h.Messages.Last());
                Assert.Equal(note.Text, ((DataTable)grid.DataSource).Rows[0]["DIENBIEN"]);
            }
        }

        [Fact]
        public void IcdCode_NewCodeShowsItsName_UnknownCodeRefused_KnownCodeSaved()
        {
            using (var h = new FormHarness())
            {
                h.Get<ToolStripMenuItem>("suaMaBenhICDToolStripMenuItem").PerformClick();
                h.TypeAndEnter("txt_makcb_ICD", "102");
                DataGridView grid = h.Get<DataGridView>("dataGridView_ICD");
                DataTable dt = (DataTable)grid.DataSource;
                int n40 = dt.Rows.IndexOf(dt.Rows.Cast<DataRow>().Single(r => r["mabenh"].ToString() == "N40"));

                h.Call("dataGridView_ICD_CellClick", grid, new DataGridViewCellEventArgs(0, n40));
                Assert.Equal("Tăng sản tuyến tiền liệt", h.Get<TextBox>("txt_ten_benh_cu").Text);

                TextBox moi = h.Get<TextBox>("txt_ma_benh_moi");
                moi.Text = "Z99.9";
                Assert.Equal("", h.Get<TextBox>("txt_ten_benh_moi").Text);
                h.Get<Button>("btn_luu_icd").PerformClick();
                Assert.Contains("Tên bệnh mới của mã bệnh (Z99.9) không tồn tại", h.Messages.Last());

                h.InputAnswer = "xacnhan";
                moi.Text = "n80.0";
                Assert.Equal("N80.0", moi.Text);
                Assert.Equal("Lạc nội mạc tử cung ở tử cung", h.Get<TextBox>("txt_ten_benh_moi").Text);
                h.Get<Button>("btn_luu_icd").PerformClick();
                Assert.EndsWith("Cập nhật ICD thành công", h.Messages.Last());

                // the record check reads chandoan too: put the sample's code back the same way
                h.TypeAndEnter("txt_makcb_ICD", "2600000102");
                dt = (DataTable)grid.DataSource;
                h.Call("dataGridView_ICD_CellClick", grid, new DataGridViewCellEventArgs(0, dt.Rows.IndexOf(dt.Rows.Cast<DataRow>().Single(r => r["mabenh"].ToString() == "N80.0"))));
                moi.Text = "N40";
                h.Get<Button>("btn_luu_icd").PerformClick();
                Assert.EndsWith("Cập nhật ICD thành công", h.Messages.Last());
            }
        }
    }
}
