using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace KiemTraHoSoV6.Tests
{
    public class Form1StartTests
    {
        [Fact]
        public void FormOpens_HidesOptionalTabs_AndMenuShowsTabAgain()
        {
            using (var h = new FormHarness())
            {
                Assert.Equal("Xem lỗi hồ sơ KCB", h.Form.Text);
                // Load: DB1 from App.config, the review database from config.xml
                Assert.Equal("HIS", h.Get<TextBox>("textBox_data_HIS").Text);
                Assert.Equal("GIAMDINH", h.Get<TextBox>("txt_data_giamdinh").Text);
                // Shown: the portal login read from CAU_HINH in the review database
                string user = h.Get<TextBox>("txt_user_dv").Text;
                Assert.EndsWith("_BV", user);
                Assert.Equal(user.Replace("_BV", ""), h.Get<TextBox>("txt_ma_cskcb").Text);

                TabControl tabs = h.Get<TabControl>("tabControlXemLoi");
                TabPage ngay = h.Get<TabPage>("tabPage_ngay");
                foreach (string page in new[] { "tabPage_SauThanhToan", "tabPage_dang_ky_the", "tabPage_CanBo", "tabPage_may", "tabPage_ngay", "tabPage_DienBien", "tabPage_ICD" })
                    Assert.DoesNotContain(h.Get<TabPage>(page), tabs.TabPages.Cast<TabPage>());

                h.Get<ToolStripMenuItem>("locLoiTheoNgayToolStripMenuItem").PerformClick();
                Assert.Contains(ngay, tabs.TabPages.Cast<TabPage>());
                Assert.Same(ngay, tabs.SelectedTab);
                Assert.Empty(h.Messages);
                // the QR popup with the two images from the update server
                Assert.True(h.PumpUntil(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "Nạp tiền"), 5000));
            }
        }

        [Fact]
        public void RightClickOnTheSelectedTabTitle_WithTheFocusInside_HidesTheTab()
        {
            using (var h = new FormHarness())
            {
                TabControl tabs = h.Get<TabControl>("tabControlXemLoi");
                TabPage icd = h.Get<TabPage>("tabPage_ICD");
                h.Get<ToolStripMenuItem>("suaMaBenhICDToolStripMenuItem").PerformClick();
                h.Form.Activate();
                TextBox maKcb = h.Get<TextBox>("txt_makcb_ICD");
                Assert.True(h.PumpUntil(() => maKcb.Focus() && maKcb.Focused, 2000));

                Point title = Center(tabs.GetTabRect(tabs.TabPages.IndexOf(icd)));
                h.Call("tabControlXemLoi_MouseDown", tabs, new MouseEventArgs(MouseButtons.Right, 1, title.X, title.Y, 0));
                h.Pump(200);
                Assert.DoesNotContain(icd, tabs.TabPages.Cast<TabPage>());
                Assert.False(h.Form.IsDisposed);
                Assert.Same(tabs.TabPages[tabs.SelectedIndex], tabs.SelectedTab);

                TabPage thongTin = h.Get<TabPage>("tabPageThongtin");
                title = Center(tabs.GetTabRect(tabs.TabPages.IndexOf(thongTin)));
                h.Call("tabControlXemLoi_MouseDown", tabs, new MouseEventArgs(MouseButtons.Right, 1, title.X, title.Y, 0));
                Assert.Contains(thongTin, tabs.TabPages.Cast<TabPage>());
            }
        }

        static Point Center(Rectangle r) => new Point(r.X + r.Width / 2, r.Y + r.Height / 2);

        [Fact]
        public void VersionCheck_TellsWhenTheUpdateServerHasANewerVersion()
        {
            using (var h = new FormHarness())
                Assert.True(Post(h, "99.0.0.0"));
            try
            {
                using (var h = new FormHarness())
                    Assert.True(h.PumpUntil(() => h.Messages.Any(m => m.Contains("Đã có phiên bản mới 99.0.0.0")), 5000));
            }
            finally
            {
                using (var h = new FormHarness())
                    Assert.True(Post(h, "0.0.0.1"));
            }
        }

        [Fact]
        public void VersionLabel_AltClick_PostsTheVersionOnlyWithTheConfiguredPassword()
        {
            using (var h = new FormHarness())
            {
                Label giamDinh = h.Get<Label>("label14");
                h.InputAnswer = "dev" + DateTime.Now.ToString("HH");
                AltClick(h, giamDinh);
                Assert.True(h.PumpUntil(() => h.Messages.Any(m => m.EndsWith("Mật khẩu không đúng.")), 5000));

                h.InputAnswer = "mk-cap-nhat-thu";
                AltClick(h, giamDinh);
                Assert.True(h.PumpUntil(() => h.Messages.Any(m => m.Contains("Cập nhật version thành công")), 5000));
            }
        }

        /// <summary>A click with Alt held: Mono reads Control.ModifierKeys from its X11 keyboard state.</summary>
        static void AltClick(FormHarness h, Label label)
        {
            const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", Members).GetValue(null);
            var keys = (byte[])keyboard.GetType().GetField("key_state_table", Members).GetValue(keyboard);
            keys[(int)Keys.Menu] = 0x80;
            try
            {
                h.Call("label14_Click", label, EventArgs.Empty);
            }
            finally
            {
                keys[(int)Keys.Menu] = 0;
            }
        }

        static bool Post(FormHarness h, string version)
        {
            var task = (Task<bool>)h.Call("UpdateVersionOnServer", "KiemTraHoSoV6", version);
            h.PumpUntil(() => task.IsCompleted, 5000);
            return task.Result;
        }
    }
}
