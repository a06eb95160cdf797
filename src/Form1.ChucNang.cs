/*
 * Event handlers and helpers for reviewing treatment records. They load rows from the HIS database
 * into grids, copy a clicked row into edit boxes, and write edits back to the dienbien and
 * chandoan tables only after the user types a confirmation word. A card lookup signs in to the
 * insurance review portal, posts the patient's card data, compares the reply with the form's
 * fields, fills the visit-history and check-history grids, and then lists visits whose dates
 * overlap the current stay. The lookup is async and shares the hoanthanhtracuu flag with other
 * code: it sets the flag to 0 first, and sets it to 1 after its try/catch, so both success and
 * failure reach 1. Machine-time checks compare rows of the instrument grid pairwise and mark
 * clashes in its trunggio column.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using KiemTraHoSoV6;
using Microsoft.VisualBasic;
using Newtonsoft.Json;

namespace KIemTraHoSoV6
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Compares the current stay, given as EGW date text, with each history entry and fills two
        /// grids. dgv_trung_dot gets every entry whose interval overlaps the stay. dgv_dang_kcb
        /// gets every entry with no discharge date at a facility other than maCSKCB_XML. Both grids
        /// are cleared first, so each call replaces the previous result. ParseNgayEGW reads an
        /// empty date as the current time. A date of any length other than 8 or 12 throws and ends
        /// the loop partway.
        /// </summary>
        void KiemTraTrungDotDieuTri(
            string ngayVaoXml,
            string ngayRaXml,
            string maCSKCB_XML,
            List<KQTheBHYT2025.LichSuKCB2025> ds)
        {
            dgv_trung_dot.Rows.Clear();
            dgv_dang_kcb.Rows.Clear();

            DateTime ngayVao = ParseNgayEGW(ngayVaoXml);
            DateTime ngayRa = ParseNgayEGW(ngayRaXml);

            foreach (var x in ds)
            {
                DateTime vaoLS = ParseNgayEGW(x.ngayVao);
                DateTime raLS = ParseNgayEGW(x.ngayRa);

                // The four tests together mean the two closed intervals share at least one
                // instant, and touching ends count. Example: the stay runs 08:00 to 10:00 and a
                // history entry starts at 10:00. Here ngayRa equals vaoLS, so the second test is
                // true and the entry is listed.
                bool trung = (vaoLS <= ngayVao && ngayVao <= raLS) ||
                             (vaoLS <= ngayRa && ngayRa <= raLS) ||
                             (ngayVao <= vaoLS && vaoLS <= ngayRa) ||
                             (ngayVao <= raLS && raLS <= ngayRa);

                if (trung)
                {
                    dgv_trung_dot.Rows.Add(
                        x.maCSKCB,
                        x.tenCSKCB,
                        vaoLS.ToString("dd/MM/yyyy HH:mm"),
                        raLS.ToString("dd/MM/yyyy HH:mm")
                    );
                }

                // An entry with an empty ngayRa is listed here only when its facility differs from
                // the XML one. It can also appear in the overlap grid, because its end was parsed
                // as the current time.
                if (string.IsNullOrEmpty(x.ngayRa) && x.maCSKCB != maCSKCB_XML)
                {
                    dgv_dang_kcb.Rows.Add(
                        x.maCSKCB,
                        x.tenCSKCB,
                        vaoLS.ToString("dd/MM/yyyy HH:mm"),
                        "Đang điều trị"
                    );
                }
            }
        }

        /// <summary>
        /// Acts only when txt_loi_mn holds the text auto; otherwise entering a row does nothing.
        /// Entering a row copies its cells into the edit boxes and labels. With chk_auto_save
        /// checked, it also shortens the end time by one minute and clicks btn_luu_sua_all, so
        /// moving through rows clicks that button once per row entered.
        /// </summary>
        private void dataGridView_xem_ngay_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (txt_loi_mn.Text == "auto")
            { 
            try
            {
                // A null cell makes ToString throw. The outer catch shows the message, and the
                // boxes after that cell keep their earlier values. The auto-save step below runs
                // anyway, because it sits outside this try.
                txt_stt_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["stt_all"].Value.ToString();
                // Start and end times have their own try blocks, so a missing value does not stop
                // the later fields from being copied. A missing start falls back to the current
                // time, and a missing end falls back to the start.
                try { DT_gio_bd_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["ngaygiobd_all"].Value.ToString(); } catch { MessageBox.Show("Giờ bắt đầu không đúng thực tế", "Thông báo"); DT_gio_bd_all.Text = DateTime.Now.ToString(); }
                try { DT_gio_kt_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["ngaygiokt_all"].Value.ToString(); } catch { MessageBox.Show("Giờ kết thúc không đúng thực tế", "Thông báo"); DT_gio_kt_all.Text = DT_gio_bd_all.Text; }
                txt_ma_bs_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["manv"].Value.ToString();
                lbl_manv_all.Text = txt_ma_bs_all.Text;
                txt_ma_ktv_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["manvktv"].Value.ToString();
                lbl_idtt_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["idtt"].Value.ToString();
                txt_ma_may_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["mamay"].Value.ToString();
                lbl_makcb_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["makcb_all"].Value.ToString();
                lbl_sophieu_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["sophieu"].Value.ToString();
                    lbl_mahh_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["mahh"].Value.ToString();
                    lbl_ngay_cd_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["ngaychidinh_all"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
                if (chk_auto_save.Checked)
                {
                    try
                    {
                        // The box must hold exactly dd/MM/yyyy HH:mm, or ParseExact throws and
                        // nothing is saved. Example: an end of 09:30 becomes 09:29. The shortened
                        // value is written back with the current culture's default format, not the
                        // pattern parsed here.
                        DateTime gio_ket_thuc = DateTime.ParseExact(DT_gio_kt_all.Text, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
                        gio_ket_thuc = gio_ket_thuc.AddMinutes(-1);
                        DT_gio_kt_all.Text = gio_ket_thuc.ToString();
                        btn_luu_sua_all.PerformClick();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Same copy and auto-save steps as dataGridView_xem_ngay_RowEnter, but without the
        /// txt_loi_mn check, so a header click always fills the edit boxes.
        /// </summary>
        private void dataGridView_xem_ngay_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                txt_stt_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["stt_all"].Value.ToString();
                try { DT_gio_bd_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["ngaygiobd_all"].Value.ToString(); } catch { MessageBox.Show("Giờ bắt đầu không đúng thực tế", "Thông báo"); DT_gio_bd_all.Text = DateTime.Now.ToString(); }
                try { DT_gio_kt_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["ngaygiokt_all"].Value.ToString(); } catch { MessageBox.Show("Giờ kết thúc không đúng thực tế", "Thông báo"); DT_gio_kt_all.Text = DT_gio_bd_all.Text; }
                txt_ma_bs_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["manv"].Value.ToString();
                lbl_manv_all.Text = txt_ma_bs_all.Text;
                txt_ma_ktv_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["manvktv"].Value.ToString();
                lbl_idtt_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["idtt"].Value.ToString();
                txt_ma_may_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["mamay"].Value.ToString();
                lbl_makcb_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["makcb_all"].Value.ToString();
                lbl_sophieu_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["sophieu"].Value.ToString();
                lbl_mahh_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["mahh"].Value.ToString();
                lbl_ngay_cd_all.Text = this.dataGridView_xem_ngay.Rows[e.RowIndex].Cells["ngaychidinh_all"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Runs even when copying failed above. In that case it shortens whatever end time the
            // box already held.
            if (chk_auto_save.Checked)
            {
                try
                {
                    DateTime gio_ket_thuc = DateTime.ParseExact(DT_gio_kt_all.Text, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
                    gio_ket_thuc = gio_ket_thuc.AddMinutes(-1);
                    DT_gio_kt_all.Text = gio_ket_thuc.ToString();
                    btn_luu_sua_all.PerformClick();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btn_kiem_tra_ngay_Click(object sender, EventArgs e)
        {
            kiem_tra("HN");
        }

        private void btn_loc_loi_all_Click(object sender, EventArgs e)
        {
            loc_loi("HN");
        }

        /// <summary>
        /// Loads the instrument log for the picked day and for the id in lbl_InstrumentID.
        /// KiemTraTrungGio later reads the ngayth, ngaygiobdmay and makcb columns of this grid.
        /// </summary>
        private void Btn_XemMay_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime ngay = dateTimePicker_NgayMay.Value;
                string instrumentID = lbl_InstrumentID.Text.Trim();
                dataGridView_May_CLS.DataSource = Get_MayCLS.LoadMayCLS(connectstringHIS, ngay, instrumentID);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
            }
        }

        /// <summary>
        /// Keeps lbl_InstrumentID in step with the combo's selected value, which Btn_XemMay_Click
        /// reads. With no selection, the label keeps its previous id.
        /// </summary>
        private void Cbo_MayLam_TextChanged(object sender, EventArgs e)
        {
            if (Cbo_MayLam.SelectedValue != null)
            {
                lbl_InstrumentID.Text = Cbo_MayLam.SelectedValue.ToString();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            KiemTraTrungGio();
        }
        /// <summary>
        /// Compares every pair of rows in the instrument grid. Both rows of a clashing pair get X
        /// in trunggio. The first row of a pair that does not clash gets OK, unless it already
        /// holds X. Rows with the same makcb are never compared with each other.
        /// </summary>
        private void KiemTraTrungGio()
        {
            // The reset loop clears every row. The comparison loops then skip the new-entry row
            // through IsNewRow.
            int so = dataGridView_May_CLS.Rows.Count;

            // Reset lại cột
            for (int k = 0; k < so; k++)
                dataGridView_May_CLS.Rows[k].Cells["trunggio"].Value = "";

            // So sánh từng dòng
            for (int i = 0; i < so - 1; i++)
            {
                if (dataGridView_May_CLS.Rows[i].IsNewRow) continue;

                // Convert.ToDateTime turns a null cell into DateTime.MinValue and throws on text
                // it cannot read. Nothing here catches that, so one unreadable row stops the whole
                // check.
                DateTime th1 = Convert.ToDateTime(dataGridView_May_CLS.Rows[i].Cells["ngayth"].Value);
                DateTime bd1 = Convert.ToDateTime(dataGridView_May_CLS.Rows[i].Cells["ngaygiobdmay"].Value);
                string makcb1 = dataGridView_May_CLS.Rows[i].Cells["makcb"].Value?.ToString();

                for (int j = i + 1; j < so; j++)
                {
                    if (dataGridView_May_CLS.Rows[j].IsNewRow) continue;

                    DateTime th2 = Convert.ToDateTime(dataGridView_May_CLS.Rows[j].Cells["ngayth"].Value);
                    DateTime bd2 = Convert.ToDateTime(dataGridView_May_CLS.Rows[j].Cells["ngaygiobdmay"].Value);
                    string makcb2 = dataGridView_May_CLS.Rows[j].Cells["makcb"].Value?.ToString();

                    if (makcb1 == makcb2) continue;

                    // A clash is recorded when th1 is before bd2 and bd1 is after th2. Example:
                    // row i has ngayth 08:00 and ngaygiobdmay 08:20; row j has 08:10 and 08:40.
                    // Since 08:00 < 08:40 and 08:20 > 08:10, both rows get X.
                    if (th1 < bd2 && bd1 > th2)
                    {
                        dataGridView_May_CLS.Rows[i].Cells["trunggio"].Value = "X";
                        dataGridView_May_CLS.Rows[j].Cells["trunggio"].Value = "X";
                    }
                    else if (!"X".Equals(dataGridView_May_CLS.Rows[i].Cells["trunggio"].Value))
                    {
                        dataGridView_May_CLS.Rows[i].Cells["trunggio"].Value = "OK";
                    }
                }
            }
        }

        /// <summary>
        /// Copies the clicked note row into the boxes that btn_luu_DienBien_Click saves from.
        /// Clicks on the header row (index -1) are ignored.
        /// </summary>
        private void dataGridView_DienBien_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            try
            {
                DataGridViewRow row = dataGridView_DienBien.Rows[e.RowIndex];

                if (row.Cells["DIENBIEN"].Value != null)
                {
                    txt_ma_DienBien.Text = row.Cells["madienbien"].Value.ToString();
                    txt_SoPhieuDienBien.Text = row.Cells["sophieu"].Value.ToString();
                    richTextBox_DienBien.Text = row.Cells["DIENBIEN"].Value.ToString();
                }
                else
                {
                    // The id boxes follow the clicked row here too (empty for the blank new-entry
                    // row), so a save never goes to the previous selection; the note text is cleared.
                    txt_ma_DienBien.Text = row.Cells["madienbien"].Value?.ToString();
                    txt_SoPhieuDienBien.Text = row.Cells["sophieu"].Value?.ToString();
                    richTextBox_DienBien.Clear();
                }
            }
            catch
            {
                // Reached when a non-null-safe ToString meets a null cell. Only the note text is
                // cleared, and the id boxes keep whatever they held before the failing line.
                richTextBox_DienBien.Clear();
            }
        }
        /// <summary>
        /// Saves the edited note text to dienbien. The user must type xacnhan; letter case and
        /// surrounding spaces are ignored. An empty or cancelled prompt returns without a message.
        /// The UPDATE also matches the makcb now in txt_makcb_DienBien. If that box was edited
        /// after loading, no row matches and the not-updated message is shown. On success, the grid
        /// is reloaded through Nap_DienBien with the same code.
        /// </summary>
        private void btn_luu_DienBien_Click(object sender, EventArgs e)
        {
            // ✅ Yêu cầu xác nhận bằng chữ
            string confirm = Interaction.InputBox(
                "Nhập 'xacnhan' để xác nhận lưu:",
                "Xác nhận",
                ""
            );

            if (string.IsNullOrWhiteSpace(confirm)) return;
            if (!confirm.Trim().Equals("xacnhan", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("Sai xác nhận! Không được phép lưu.");
                return;
            }

            // ✅ Lấy dữ liệu cần lưu
            string ma = txt_ma_DienBien.Text.Trim();
            string sophieu = txt_SoPhieuDienBien.Text.Trim();
            string noidung = richTextBox_DienBien.Text.Trim();
            string makcb = txt_makcb_DienBien.Text.Trim();

            if (string.IsNullOrEmpty(ma) || string.IsNullOrEmpty(sophieu))
            {
                MessageBox.Show("Chưa chọn diễn biến để cập nhật");
                return;
            }

            if (string.IsNullOrWhiteSpace(noidung))
            {
                MessageBox.Show("Diễn biến không được để trống");
                return;
            }

            // ✅ Câu lệnh SQL UPDATE
            string sql = @"UPDATE dienbien 
                   SET DIENBIEN = @dienbien 
                   WHERE MADIENBIEN = @madienbien 
                   AND SOPHIEU = @sophieu
                   AND makcb = @makcb";

            try
            {
                using (SqlConnection conn = new SqlConnection(connectstringHIS))
                {
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        // The note goes as NVarChar so Vietnamese characters survive. The key
                        // columns are sent as VarChar.
                        cmd.Parameters.Add("@dienbien", SqlDbType.NVarChar).Value = noidung;
                        cmd.Parameters.Add("@madienbien", SqlDbType.VarChar).Value = ma;
                        cmd.Parameters.Add("@sophieu", SqlDbType.VarChar).Value = sophieu;
                        cmd.Parameters.Add("@makcb", SqlDbType.VarChar).Value = makcb;
                        conn.Open();
                        int rows = cmd.ExecuteNonQuery();

                        if (rows > 0)
                        {
                            MessageBox.Show("Cập nhật thành công");
                            Nap_DienBien(makcb);
                        }
                        else
                        {
                            MessageBox.Show("Không có dữ liệu được cập nhật");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
            }
        }

        private void tabPage_ICD_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the ICD edit boxes from the clicked row and empties txt_ma_benh_moi, so a new code
        /// must be typed before each save. Setting txt_ma_benh_cu fires its TextChanged handler,
        /// which looks up the old disease name. Rows whose machandoan is null are skipped. Any
        /// exception is swallowed, which can leave the boxes partly filled.
        /// </summary>
        private void dataGridView_ICD_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            try
            {
                DataGridViewRow row = dataGridView_ICD.Rows[e.RowIndex];

                if (row.Cells["machandoan"].Value != null)
                {
                    txt_ma_benh_moi.Text = "";
                    txt_makcb_ICD.Text = row.Cells["makcb"].Value.ToString();
                    txt_ma_chan_doan.Text = row.Cells["machandoan"].Value.ToString();
                    txt_loai_chan_doan.Text = row.Cells["loai"].Value.ToString();
                    txt_maICD.Text = row.Cells["ma"].Value.ToString();
                    txt_ma_benh_cu.Text = row.Cells["mabenh"].Value.ToString();
                }
            }
            catch
            {
            }
        }

        private void txt_ma_benh_cu_TextChanged(object sender, EventArgs e)
        {
            // Runs a database lookup through HamDungChung.GetTenBenh on every text change,
            // including each keystroke.
            txt_ten_benh_cu.Text = HamDungChung.GetTenBenh(this.connectstringHIS, txt_ma_benh_cu.Text);
        }

        private void txt_ma_benh_moi_TextChanged(object sender, EventArgs e)
        {
            // btn_luu_icd_Click refuses to save while this name box is empty, so this lookup
            // decides whether a typed code is accepted.
            txt_ten_benh_moi.Text =  HamDungChung.GetTenBenh(this.connectstringHIS, this.txt_ma_benh_moi.Text);

        }

        /// <summary>
        /// Replaces the disease code of one chandoan row. The new code and its looked-up name are
        /// checked before the confirmation prompt appears. The WHERE clause also requires the old
        /// code, so a row whose code changed since loading is left alone, and the not-updated
        /// message is shown.
        /// </summary>
        private void btn_luu_icd_Click(object sender, EventArgs e)
        {
            string machandoan = txt_ma_chan_doan.Text.Trim();
            string makcb = txt_makcb_ICD.Text.Trim();
            string loai = txt_loai_chan_doan.Text.Trim();
            string mabenhcu = txt_ma_benh_cu.Text.Trim();
            string mabenhmoi = txt_ma_benh_moi.Text.Trim();
            string tenbenhmoi = txt_ten_benh_moi.Text.Trim();

            if (string.IsNullOrEmpty(mabenhmoi))
            {
                MessageBox.Show("Mã ICD không được để trống");
                return;
            }
            if (string.IsNullOrEmpty(tenbenhmoi))
            {
                MessageBox.Show("Tên bệnh mới của mã bệnh (" + txt_ma_benh_moi.Text + ") không tồn tại");
                return;
            }

            // ✅ XÁC NHẬN
            string xacnhan = Interaction.InputBox(
                "Nhập 'xacnhan' để xác nhận lưu:",
                "Xác nhận",
                "");

            if (string.IsNullOrWhiteSpace(xacnhan)) return;

            if (!xacnhan.Trim().Equals("xacnhan", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("Sai xác nhận! Không được phép lưu.");
                return;
            }

            // ✅ UPDATE
            string sql = @"UPDATE chandoan 
               SET mabenh = @mabenhmoi
               WHERE machandoan = @machandoan
               AND makcb = @makcb 
               AND loai = @loai 
               AND mabenh = @mabenhcu";

            try
            {
                using (SqlConnection conn = new SqlConnection(connectstringHIS))
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.Add("@machandoan", SqlDbType.VarChar).Value = machandoan;
                    cmd.Parameters.Add("@makcb", SqlDbType.VarChar).Value = makcb;
                    cmd.Parameters.Add("@loai", SqlDbType.VarChar).Value = loai;
                    cmd.Parameters.Add("@mabenhcu", SqlDbType.VarChar).Value = mabenhcu;
                    cmd.Parameters.Add("@mabenhmoi", SqlDbType.VarChar).Value = mabenhmoi;

                    conn.Open();
                    int rows = cmd.ExecuteNonQuery();

                    if (rows > 0)
                        MessageBox.Show("Cập nhật ICD thành công");
                    else
                        MessageBox.Show("Không có dữ liệu được cập nhật");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
            }
        }

        /// <summary>
        /// On Enter, normalises a purely numeric visit code and loads every chandoan row for it
        /// into dataGridView_ICD. Other keys pass through untouched. Setting Handled keeps the
        /// Enter key out of the box.
        /// </summary>
        private void txt_makcb_ICD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter)
                return;

            e.Handled = true;

            string makcb = txt_makcb_ICD.Text.Trim();

            if (string.IsNullOrWhiteSpace(makcb))
            {
                MessageBox.Show("Vui lòng nhập mã KCB");
                txt_makcb_ICD.Focus();
                return;
            }

            // ✅ Nếu chỉ là số ( vd: 13270) thì tự thêm năm + pad đủ 10 ký tự
            if (int.TryParse(makcb, out _))
            {
                string yy = DateTime.Now.ToString("yy");     // "26"
                string phan = makcb.PadLeft(8, '0');        // "00013270"
                txt_makcb_ICD.Text = yy + phan;             // "2600013270"
            }

            // ✅ Lấy lại giá trị sau khi chuẩn hoá
            makcb = txt_makcb_ICD.Text.Trim();

            // SELECT * binds all chandoan columns to the grid. dataGridView_ICD_CellClick reads
            // makcb, machandoan, loai, ma and mabenh from it by name.
            string query = "SELECT * FROM chandoan WHERE makcb = @makcb";

            // This method has no try block, so a connection or query failure propagates out of the
            // key handler.
            using (SqlConnection conn = new SqlConnection(connectstringHIS))
            using (SqlDataAdapter da = new SqlDataAdapter(query, conn))
            {
                da.SelectCommand.Parameters.Add("@makcb", SqlDbType.VarChar).Value = makcb;

                DataTable dt = new DataTable();
                da.Fill(dt);

                dataGridView_ICD.DataSource = dt;

                if (dt.Rows.Count == 0)
                    MessageBox.Show("Không có dữ liệu bệnh");
            }
        }

        private void txt_ten_benh_moi_TextChanged(object sender, EventArgs e)
        {
                // Fires when the looked-up name changes. If the code's letter case changes,
                // assigning it raises txt_ma_benh_moi_TextChanged again, which repeats the lookup
                // with the upper-cased code.
                txt_ma_benh_moi.Text = txt_ma_benh_moi.Text.ToUpper();
        }

        private void dataGridView_ICD_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Same Enter handling and code normalisation as txt_makcb_ICD_KeyPress, then hands the
        /// normalised code to Nap_DienBien.
        /// </summary>
        private void txt_makcb_DienBien_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter)
                return;

            e.Handled = true;

            string makcb_db = txt_makcb_DienBien.Text.Trim();

            if (string.IsNullOrWhiteSpace(makcb_db))
            {
                MessageBox.Show("Vui lòng nhập mã KCB");
                txt_makcb_DienBien.Focus();
                return;
            }

            // ✅ Nếu là số → tự thêm 2 số cuối năm + pad 8 số
            if (int.TryParse(makcb_db, out _))
            {
                string yy = DateTime.Now.ToString("yy");      // "26"
                string phan = makcb_db.PadLeft(8, '0');      // "00013270"
                txt_makcb_DienBien.Text = yy + phan;
            }

            // Lấy lại mã sau khi chuẩn hóa
            makcb_db = txt_makcb_DienBien.Text.Trim();

            Nap_DienBien(makcb_db);
        }

        /// <summary>
        /// Replaces dataGridView_DienBien's data source with every dienbien row for one visit code.
        /// It is called on Enter and after a successful save. An empty result still replaces the
        /// grid, and a message is shown.
        /// </summary>
        public void Nap_DienBien(string makcb_db)
        {

            string query = "SELECT * FROM dienbien WHERE makcb = @makcb";

            using (SqlConnection conn = new SqlConnection(connectstringHIS))
            using (SqlDataAdapter da = new SqlDataAdapter(query, conn))
            {
                da.SelectCommand.Parameters.Add("@makcb", SqlDbType.VarChar).Value = makcb_db;

                DataTable dt = new DataTable();
                da.Fill(dt);

                dataGridView_DienBien.DataSource = dt;

                if (dt.Rows.Count == 0)
                    MessageBox.Show("Không có dữ liệu diễn biến");
            }

        }

        /// <summary>
        /// Parse ngày chuẩn EGW: yyyyMMddHHmm (12 số) hoặc yyyyMMdd (8 số).
        /// </summary>
        private DateTime ParseNgayEGW(string s)
        {
            // A blank date counts as the current moment. This is how a stay with no discharge date
            // is treated as still running.
            if (string.IsNullOrWhiteSpace(s))
                return DateTime.Now;

            s = s.Trim();

            // Format chuẩn 12 số
            if (s.Length == 12)
                return DateTime.ParseExact(s, "yyyyMMddHHmm", null);

            // Format 8 số
            if (s.Length == 8)
                return DateTime.ParseExact(s, "yyyyMMdd", null);

            // Any other length, such as a 14-digit value with seconds, ends here. A string of the
            // right length that is not a real date throws from ParseExact instead.
            throw new Exception("Sai định dạng ngày EGW: " + s);
        }


        /// <summary>
        /// Reads the portal reply twice, once as the result envelope and once as card details. It
        /// then appends one line to richTextBox_LOI_THE_BHYT for each field that differs from the
        /// form. The name is compared ignoring case. Card number, birth date, sex, first-care
        /// facility and validity dates must match the form text exactly, so a different date layout
        /// counts as a mismatch. Both the error-code path and the compare path set hoanthanhtracuu
        /// to 1.
        /// </summary>
        private void KiemTraThongTinThe(string json)
        {
            KQTheBHYT2025 dataKQ = JsonConvert.DeserializeObject<KQTheBHYT2025>(json);
            ThongTinTheBHYT2025 data = JsonConvert.DeserializeObject<ThongTinTheBHYT2025>(json);

            // Only the envelope is checked for null; JsonConvert gives null for a JSON null reply.
            if (dataKQ == null)
            {
                MessageBox.Show("JSON lỗi");
                return;
            }

            // Any result code other than 000 ends the check. The code, the portal note and the
            // HamDungChung.GetLoiTraCuu text replace the box contents, and no field is compared.
            if (dataKQ.maKetQua != "000")
            {
                richTextBox_LOI_THE_BHYT.Text =
                    "Lỗi E1: " + dataKQ.maKetQua + " - " + dataKQ.ghiChu + "\r\n" +
                    HamDungChung.GetLoiTraCuu(dataKQ.maKetQua) +
                    "\r\nHãy chủ động tra cứu thông tin thẻ BHYT trước khi thực hiện thanh toán";

                hoanthanhtracuu = 1;
                return;
            }

            string hoTen = data.hoTen;
            
            // A null hoTen makes ToUpper throw. When called from TraCuuTheBHYT, that exception
            // goes to its catch block.
            if (hoTen.ToUpper() != txt_hoten.Text.ToUpper())
                richTextBox_LOI_THE_BHYT.Text += "Sai họ tên. HIS=[" + txt_hoten.Text + "], BH=[" + hoTen + "]\r\n";

            string maThe = data.maThe;
            if (maThe != txt_mathe.Text)
                richTextBox_LOI_THE_BHYT.Text += "Sai mã thẻ. HIS=[" + txt_mathe.Text + "], BH=[" + maThe + "]\r\n";

            string ngaySinh = data.ngaySinh;
            if (ngaySinh != txt_namsinh.Text)
                richTextBox_LOI_THE_BHYT.Text += "Sai ngày sinh. HIS=[" + txt_namsinh.Text + "], BH=[" + ngaySinh + "]\r\n";

            string gioiTinh = data.gioiTinh;
            if (gioiTinh != txt_phai.Text)
                richTextBox_LOI_THE_BHYT.Text += "Sai giới tính. HIS=[" + txt_phai.Text + "], BH=[" + gioiTinh + "]\r\n";

            string maDKBD = data.maDKBD;
            if (maDKBD != txt_noi_dk.Text)
                richTextBox_LOI_THE_BHYT.Text += "Sai nơi KCB ban đầu. HIS=[" + txt_noi_dk.Text + "], BH=[" + maDKBD + "]\r\n";

            string gtTheTu = data.gtTheTu;
            if (gtTheTu != txt_hanthetu.Text)
                richTextBox_LOI_THE_BHYT.Text += "Sai hạn thẻ từ. HIS=[" + txt_hanthetu.Text + "], BH=[" + gtTheTu + "]\r\n";

            string gtTheDen = data.gtTheDen;
            if (gtTheDen != txt_hantheden.Text)
                richTextBox_LOI_THE_BHYT.Text += "Sai hạn thẻ đến. HIS=[" + txt_hantheden.Text + "], BH=[" + gtTheDen + "]\r\n";

            // The card-details note is shown whether or not any field mismatched.
            txt_thongtin.Text = data.ghiChu;

            hoanthanhtracuu = 1;
        }

        /// <summary>
        /// Releases the components container only when disposing is true, that is on an explicit
        /// Dispose rather than from a finalizer. It then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disables the buttons through khoa_btn, loads and shows the HN data, optionally runs the
        /// check, then re-enables the buttons. An exception in any step skips mo_btn.
        /// </summary>
        private void bnt_nap_ngay_Click(object sender, EventArgs e)
        {
            khoa_btn();
            nap_ngay("HN");
            dua_ra_dataGridView("HN");
            if (chk_auto_check.Checked)
            {
                kiem_tra("HN");
            }
            mo_btn();
        }

        // Địa chỉ cổng giám định BHYT (App.config: CongGiamDinh), ví dụ http://cong-giam-dinh/
        private string CongGiamDinh = ConfigurationManager.AppSettings["CongGiamDinh"] ?? "";

        /// <summary>
        /// Tra cứu thẻ trên cổng giám định: so thông tin thẻ, nạp lịch sử KCB và lịch sử kiểm tra,
        /// kiểm tra trùng đợt điều trị. Chạy không chặn giao diện; ThongKeLoi chờ hoanthanhtracuu = 1,
        /// nên mọi lỗi chỉ ghi vào ô lỗi thẻ rồi vẫn đặt cờ.
        /// </summary>
        private async void TraCuuTheBHYT()
        {
            // The flag drops to 0 before the first await, so a caller waiting for 1 cannot mistake
            // an earlier lookup for this one. The outputs are cleared so lines from the previous
            // card do not mix with this one.
            hoanthanhtracuu = 0;
            richTextBox_LOI_THE_BHYT.Clear();
            txt_thongtin.Clear();
            dgv_lskcb.Rows.Clear();
            dgv_lskiemtra.Rows.Clear();
            dgv_trung_dot.Rows.Clear();
            dgv_dang_kcb.Rows.Clear();
            try
            {
                // Login finishes before the query is sent. The token string from DangNhapCong is
                // appended to the query path as its query string.
                string token = await DangNhapCong(txt_user_dv.Text.Trim(), txt_password_dv.Text.Trim());
                string json = await GuiCongGiamDinh("api/egw/KQNhanLichSuKCB2024" + token, new
                {
                    maThe = txt_mathe.Text.Trim(),
                    hoTen = txt_hoten.Text.Trim(),
                    ngaySinh = txt_namsinh.Text.Trim(),
                    hoTenCb = txt_hoTen_CB.Text.Trim(),
                    cccdCb = txt_so_CCCD_CB.Text.Trim()
                });

                KiemTraThongTinThe(json);

                // The reply is deserialized again for the visit list and the check list, and a
                // missing list becomes empty so the loops and the overlap check still run. These
                // lines run even when KiemTraThongTinThe returned early on an error code.
                List<KQTheBHYT2025.LichSuKCB2025> dsKCB = JsonConvert.DeserializeObject<KQTheBHYT2025>(json).dsLichSuKCB2018 ?? new List<KQTheBHYT2025.LichSuKCB2025>();
                foreach (var x in dsKCB)
                    dgv_lskcb.Rows.Add(x.maHoSo, x.maCSKCB, x.tenCSKCB, x.ngayVao, x.ngayRa, x.tinhTrang, x.kqDieuTri, x.lyDoVV);

                foreach (var x in JsonConvert.DeserializeObject<RootKT2018>(json).dsLichSuKT2018 ?? new List<LichSuKT2018>())
                    dgv_lskiemtra.Rows.Add(x.userKT, x.TenDonViKT, x.thoiGianKT, x.thongBao, x.maLoi);

                // Hồ sơ chưa ra viện (không có ngày ra) được tính đến hiện tại.
                string ngayRa = DateTime.TryParse(txt_ngay_rv.Text, out DateTime rv) ? rv.ToString("yyyyMMddHHmm") : "";
                // Both dates are converted to the 12-digit yyyyMMddHHmm form that ParseNgayEGW
                // expects. txt_ngay_dk must parse, or DateTime.Parse throws into the catch below.
                KiemTraTrungDotDieuTri(DateTime.Parse(txt_ngay_dk.Text).ToString("yyyyMMddHHmm"), ngayRa, txt_ma_cskcb.Text, dsKCB);
            }
            catch (Exception ex)
            {
                // GetBaseException reports the innermost error, such as the socket failure inside
                // an HttpRequestException, instead of the wrapper's message.
                richTextBox_LOI_THE_BHYT.AppendText("Lỗi tra cứu thẻ BHYT trên cổng giám định: " + ex.GetBaseException().Message + "\r\n");
            }
            // Because the method is async void, this flag is the only completion signal a caller
            // gets.
            hoanthanhtracuu = 1;
        }

        /// <summary>
        /// Đăng nhập cổng giám định (mật khẩu gửi dạng MD5); trả về chuỗi tham số token cho các lệnh sau.
        /// </summary>
        private async Task<string> DangNhapCong(string user, string matKhau)
        {
            // The password is hashed from its UTF-8 bytes. BitConverter gives uppercase hex pairs
            // joined by dashes, so Replace and ToLower leave 32 lowercase hex characters for the
            // 16-byte hash.
            string md5;
            using (MD5 m = MD5.Create())
                md5 = BitConverter.ToString(m.ComputeHash(Encoding.UTF8.GetBytes(matKhau))).Replace("-", "").ToLower();

            EgwLoginResult dn = JsonConvert.DeserializeObject<EgwLoginResult>(
                await GuiCongGiamDinh("api/token/take", new { username = user, password = md5 }));
            // A reply without APIKey, including a null reply, throws with the portal's result code
            // and its looked-up text. The ?. operators keep the message itself from failing on
            // null.
            if (dn?.APIKey == null)
                throw new Exception("Đăng nhập cổng không thành công (" + user + "): " + dn?.maKetQua + " " + HamDungChung.GetLoiTraCuu(dn?.maKetQua));

            // Token values and the user name are URL-escaped; the hex hash needs no escaping. The
            // string starts with ? so callers append it straight after the path.
            return "?token=" + Uri.EscapeDataString(dn.APIKey.access_token) + "&id_token=" + Uri.EscapeDataString(dn.APIKey.id_token)
                + "&username=" + Uri.EscapeDataString(user) + "&password=" + md5;
        }

        /// <summary>
        /// Gửi nội dung dạng JSON lên cổng giám định và trả về JSON cổng trả lời.
        /// </summary>
        private async Task<string> GuiCongGiamDinh(string duongDan, object noiDung)
        {
            // Every call POSTs the serialized object to CongGiamDinh joined directly with the
            // relative path, so the base address needs its trailing slash.
            StringContent body = new StringContent(JsonConvert.SerializeObject(noiDung), Encoding.UTF8, "application/json");
            HttpResponseMessage kq = await http.PostAsync(CongGiamDinh + duongDan, body);
            string json = await kq.Content.ReadAsStringAsync();
            // The body is read before the status check, so a failing call reports the portal's own
            // text. Callers get JSON back only for a success status.
            if (!kq.IsSuccessStatusCode)
                throw new Exception("Cổng giám định trả lỗi " + (int)kq.StatusCode + ": " + json);
            return json;
        }
    }
}
