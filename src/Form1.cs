/*
 * Runs an ordered chain of checks on one record, identified by the code in txt_makcb. It reads
 * rows from SQL Server into the form's grids and writes its findings as text into a rich text box
 * for each area. BatDauKiemTraHoSo fixes the order: LoadChiPhi fills the drug, supply and service
 * grids that the next checks read. The grids and text boxes that Load_RaVien fills feed
 * KiemTra_RaVien, KiemTraTrichSao and KiemTra_Dangky. Most checks hand the work to helper classes,
 * passing connectstringHIS, DB_GiamDinh and lbl_ID_CPU.Text. DemKyTu applies one length rule to
 * free-text fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using KiemTraHoSoV6;

namespace KIemTraHoSoV6
{
    public partial class Form1 : Form
    {
        #region Ham Kiem Tra Dang ky
        /// <summary>
        /// Each step has its own try so the message names the step that failed. Any exception
        /// reports once and ends the whole chain, so later checks do not run. The only exception is
        /// ThongKeLoi, which is last. The order matters: LoadChiPhi binds dataGridView_Thuoc,
        /// dataGridView_Vattu, the four service grids, dataGridView_Giuong and dataGridView_All,
        /// and the calls after it read those bindings.
        /// </summary>
        private void BatDauKiemTraHoSo()
        {
            try { KiemTra_Dangky(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTra_Dangky(): " + ex.Message); return; }

            try { LoadChiPhi(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.LoadChiPhi(): " + ex.Message); return; }

            try { KiemTraThuoc(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTraThuoc(): " + ex.Message); return; }

            try { KiemTraVatTu(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTraVatTu(): " + ex.Message); return; }

            try { KiemTra_CDHA(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTra_CDHA(): " + ex.Message); return; }

            try { KiemTra_TDCN(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTra_TDCN(): " + ex.Message); return; }

            try { KiemTra_PTTT(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTra_PTTT(): " + ex.Message); return; }

            try { KiemTra_XN(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTra_XN(): " + ex.Message); return; }

            try { KiemTra_Giuong(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTra_Giuong(): " + ex.Message); return; }

            try { KiemTra_DongThoi(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTra_DongThoi(): " + ex.Message); return; }

            try { KiemTra_RaVien(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTra_RaVien(): " + ex.Message); return; }

            // With the checkbox ticked, the lookup always runs. Otherwise the user is asked only
            // when dataGridView_ravien has more than one row. Both "No" and a grid with one row or
            // fewer set hoanthanhtracuu to 1 without calling TraCuuTheBHYT.
            if (checkBox_KiemTraThe.Checked == true)
            {
                try { TraCuuTheBHYT(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.TraCuuTheBHYT(): " + ex.Message); return; }
            }
            else
            {
                if (dataGridView_ravien.Rows.Count > 1)
                {
                    if (MessageBox.Show("Bạn có muốn kiểm tra thông tin thẻ BHYT không?", "KIỂM TRA THÔNG TIN THẺ B1", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        try { TraCuuTheBHYT(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.TraCuuTheBHYT(): " + ex.Message); return; }
                    }
                    else
                    {
                        hoanthanhtracuu = 1;
                    }
                }
                else
                {
                    hoanthanhtracuu = 1;
                }
            }

            // These steps run whichever branch above was taken, unless TraCuuTheBHYT threw, which
            // ends the chain at that point.
            try { KiemTra_ICD(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTra_ICD(): " + ex.Message); return; }

            try { KiemTraTrichSao(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTraTrichSao(): " + ex.Message); return; }

            try { KiemTraGiuongTT22(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTraCongOm(): " + ex.Message); return; }

            try { KiemTraCuoi(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.KiemTraCongOm(): " + ex.Message); return; }

            try { ThongKeLoi(); } catch (Exception ex) { HamDungChung.ShowE("❌ Lỗi tại Main.ThongKeLoi(): " + ex.Message); }
        }

        /// <summary>
        /// The tests compare exact text, so "09" or " 9" does not match "9". Each rule that fires
        /// appends a header and one line to richTextBox_loi_dang_ky with +=. Nothing here clears
        /// the box, so a second run adds to the first run's text.
        /// </summary>
        void KiemTra_Dangky()
        {
            // =============================
            // 1️⃣ ĐỐI TƯỢNG KHÔNG BHYT
            // =============================
            if (txt_iddoithuongkcb.Text == "9")
            {
                // The header starts with a line break because the messages themselves end without
                // one. This keeps two consecutive entries on separate lines.
                richTextBox_loi_dang_ky.Text += "\r\n===== Lỗi đăng ký =====\r\n";
                richTextBox_loi_dang_ky.Text +=
                    $"Mã đối tượng [{txt_iddoithuongkcb.Text} - {txt_doituong.Text}] Là đối tượng viện phí không phải đối tượng BHYT";
            }

            // =============================
            // 2️⃣ QUỐC TỊCH KHÔNG PHẢI VIỆT NAM
            // =============================
            if (txt_maQuocTich.Text != "1")
            {
                richTextBox_loi_dang_ky.Text += "\r\n===== Lỗi đăng ký =====\r\n";
                richTextBox_loi_dang_ky.Text +=
                    $"Quốc tịch bệnh nhân [ {txt_maQuocTich.Text} - {txt_tenQuocTich.Text} ] không phải là Việt Nam";
            }

            // =============================
            // 3️⃣ LOẠI HÌNH KCB = 01 (KHÁM BỆNH)
            // ĐỐI TƯỢNG = 1.15 → LỖI NẶNG $
            // =============================
            if (txt_ma_loai_hinh_kcb.Text == "1")
            {
                // Both conditions must hold: the type must be "1" and the object code must be
                // exactly "1.15". Either one alone adds nothing.
                if (txt_iddoithuongkcb.Text == "1.15")
                {
                    richTextBox_loi_dang_ky.Text += "\r\n===== Lỗi đăng ký =====\r\n";
                    richTextBox_loi_dang_ky.Text +=$"($) Mã loại KCB = 01 (Khám bệnh) không phù hợp với đối tượng KCB = 1.15 (Tự đến KCB nội trú tại cơ sở KCB cấp cơ bản)";
                }
            }    
        }
        #endregion

        #region Ham Kiem Tra Chi Phi
        //=====================
        //Kiem tra chi phi
        //====================
        void LoadChiPhi()
        {
            // makcb stays null only on the blank-code path, where it is never used.
            string makcb = null;

            // The drop runs before the empty-code check, so the table is removed even when no code
            // was entered. A failure here is only shown, and loading continues.
            try
            {
                // The connection string comes from HamDungChung.ChangeDatabase for the database
                // named in txt_data_giamdinh. The drop targets that database, not the one in
                // connectstringHIS.
                string dbGD = HamDungChung.ChangeDatabase(connectstringHIS, txt_data_giamdinh.Text);
                string tableBS = lbl_ID_CPU.Text + "_BS";

                using (SqlConnection conn = new SqlConnection(dbGD))
                {
                    conn.Open();

                    // DROP TABLE cannot take its name as a parameter, so the name is
                    // bracket-quoted with every ] doubled; for example, A]B becomes [A]]B]. The
                    // parameter feeds only OBJECT_ID. When no user table of that name exists, the
                    // IF skips the drop and the command does nothing.
                    string dropSql = $@"
            IF OBJECT_ID(@tableName, N'U') IS NOT NULL
                DROP TABLE [{tableBS.Replace("]", "]]")}]";
                    using (SqlCommand cmd = new SqlCommand(dropSql, conn))
                    {
                        cmd.Parameters.Add("@tableName", SqlDbType.NVarChar).Value = tableBS;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                HamDungChung.ShowE("Lỗi xoá bảng BS chỉ định: " + ex.Message);
            }

            // The following queries run on the UI thread. Refresh repaints the label at once,
            // before they block the form.
            label12.Text = "ĐANG LẤY DỮ LIỆU ĐỂ PHÂN TÍCH, HÃY ĐỢI CHÚT...";
            label12.Refresh();    // CHỈ CẦN dòng này để chứng tỏ label cập nhật

            // A blank code only shows a message box and returns normally. BatDauKiemTraHoSo then
            // goes on, and the later checks read whatever the grids already held.
            if (txt_makcb.Text.Trim() == "")
            {
                MessageBox.Show("Vui lòng nhập Mã KCB");
            }
            else
            {
                makcb = txt_makcb.Text.Trim();

                // --- LẤY THUỐC & VẬT TƯ ---
                Get_Thuoc_VatTu thuocvattu =
                    new Get_Thuoc_VatTu(connectstringHIS, txt_data_giamdinh.Text);
                // The DataSet must hold at least two tables, drugs first and supplies second. A
                // missing table makes the indexer throw, which BatDauKiemTraHoSo reports before it
                // stops.
                DataSet dsThuocVT = thuocvattu.LayThongTinThuoc(makcb);

                dataGridView_Thuoc.DataSource = dsThuocVT.Tables[0];
                dataGridView_Vattu.DataSource = dsThuocVT.Tables[1];

                // --- LẤY DỊCH VỤ ---
                Get_DichVu dichvu =
                    new Get_DichVu(connectstringHIS, txt_data_giamdinh.Text);
                // The seven table positions are fixed and must match the grids: 0 XetNghiem, 1
                // CDHA, 2 TDCN, 3 PTTT, 4 Giuong, 5 kham and 6 All. KiemTra_XN, KiemTra_CDHA,
                // KiemTra_TDCN, KiemTra_PTTT and KiemTra_DongThoi read these bindings.
                DataSet dsDichVu = dichvu.LayThongTinDichVu(makcb);

                dataGridViewXetNghiem.DataSource = dsDichVu.Tables[0];
                dataGridView_CDHA.DataSource = dsDichVu.Tables[1];
                dataGridView_TDCN.DataSource = dsDichVu.Tables[2];
                dataGridView_PTTT.DataSource = dsDichVu.Tables[3];
                dataGridView_Giuong.DataSource = dsDichVu.Tables[4];   // 🔥 GRID GIƯỜNG
                dataGridView_kham.DataSource = dsDichVu.Tables[5];   // 🔥 GRID khám
                 
                dataGridView_All.DataSource = dsDichVu.Tables[6];      // 🔥 TỔNG

                // More than one row means the grid holds a data row besides its last row. The
                // first row supplies the doctor and the start date. A DBNull cell turns into an
                // empty string, but a column missing from table 5 throws.
                if (dataGridView_kham.RowCount > 1)
                {
                    txt_ten_bs_kham.Text = dataGridView_kham.Rows[0].Cells["bschidinh"].Value.ToString();
                    txt_ma_bs_kham.Text = dataGridView_kham.Rows[0].Cells["mabschidinh"].Value.ToString();
                    txt_ngay_bd_kham.Text = dataGridView_kham.Rows[0].Cells["ngay"].Value.ToString();
                }    
            }
        }
        #endregion       

        #region Ham Kiem tra Thuoc Vat Tu
        /// <summary>
        /// KiemTraThuoc and KiemTraVatTu call the same helper method with the same arguments. Only
        /// the grid differs, so both grids follow one rule set.
        /// </summary>
        void KiemTraThuoc()
        {
            KiemTraThuocVatTuHelper helper = new KiemTraThuocVatTuHelper();

            // Assignment replaces the box text, so only the findings of the latest run stay
            // visible.
            richTextBox_loi_thuoc.Text = helper.KiemTraThuocVatTu(dataGridView_Thuoc, connectstringHIS,DB_GiamDinh, lbl_ID_CPU.Text, txt_makcb.Text );
        }
        // =============================
        // KIỂM TRA VẬT TƯ
        // =============================
        void KiemTraVatTu()
        {
            // A fresh helper is built for each call, just as in KiemTraThuoc.
            KiemTraThuocVatTuHelper helper = new KiemTraThuocVatTuHelper();

            richTextBox_loi_vattu.Text = helper.KiemTraThuocVatTu(dataGridView_Vattu, connectstringHIS, DB_GiamDinh, lbl_ID_CPU.Text, txt_makcb.Text);
        }
        #endregion

        #region Ham Kiem Tra Dich Vu
        /// <summary>
        /// The four service checks differ only in the category string given to the helper and the
        /// grid passed to KiemTraDichVu. Each one overwrites its own box.
        /// </summary>
        void KiemTra_CDHA()
        {
            KiemTraDichVuHelper helper =new KiemTraDichVuHelper(connectstringHIS, DB_GiamDinh, "CDHA",lbl_ID_CPU.Text);

            richTextBox_loi_cdha.Text = helper.KiemTraDichVu(dataGridView_CDHA, txt_makcb.Text);
        }

        /// <summary>
        /// Loads this record's bed assignments into dataGridView_GiuongKe. For each row, it
        /// searches for other records on the same makk, maphong and magiuong in an overlapping
        /// period, and writes one message per clash. Its own catch reports every error, so
        /// BatDauKiemTraHoSo never stops at this step. A failure part-way still leaves the messages
        /// written so far.
        /// </summary>
        void KiemTra_Giuong()
        {
            try
            {
                // The join with dmgiuong adds sogiuong, which the clash message uses to name the
                // bed.
                string sql = @"SELECT * FROM xepphonggiuong b1 JOIN dmgiuong b2 on b1.magiuong = b2.magiuong WHERE makcb=@makcb";
                string makcb = txt_makcb.Text.Trim();

                using (SqlConnection conn = new SqlConnection(connectstringHIS))
                {
                    // SqlDataAdapter.Fill opens and closes the connection itself, so no Open call
                    // is needed.
                    using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@makcb", makcb);

                        DataTable dt = new DataTable();
                        da.Fill(dt);

                        dataGridView_GiuongKe.DataSource = dt;
                    }
                }

                // The first query must return at least one assignment for the loop to start. The
                // new-entry row is skipped inside the loop.
                if (dataGridView_GiuongKe.RowCount > 1)
                {
                    foreach (DataGridViewRow row in dataGridView_GiuongKe.Rows)
                    {
                        if (row.IsNewRow) continue;

                        string makk = row.Cells["makk"].Value?.ToString();
                        string maphong = row.Cells["maphong"].Value?.ToString();
                        string magiuong = row.Cells["magiuong"].Value?.ToString();
                        string sogiuong = row.Cells["sogiuong"].Value?.ToString();

                        // A DBNull tungay makes Convert.ToDateTime throw. The method catch then
                        // reports it, and the rows after it go unchecked.
                        DateTime tungay = Convert.ToDateTime(row.Cells["tungay"].Value);

                        // A DBNull denngay gives an empty string, so an open-ended assignment is
                        // treated as running until now. This matches ISNULL(denngay, GETDATE()) in
                        // the overlap query.
                        string denngaystr = row.Cells["denngay"].Value?.ToString();
                        if (denngaystr == "")
                        {
                            denngaystr = DateTime.Now.ToString();
                        }

                        DateTime denngay = Convert.ToDateTime(denngaystr);

                        // Kiểm tra hợp lệ
                        if (tungay > denngay)
                        {
                            // An inverted range writes one message and returns, which ends the
                            // loop for every later row.
                            richTextBox_loi_giuong.AppendText(
                                $"===== Lỗi giường =====\r\n" +
                                $"⚠ Từ ngày không được lớn hơn đến ngày\r\n\r\n");
                            return;
                        }

                        // Another admission overlaps when its period contains either end of this
                        // one, or when its start falls inside this one; the three BETWEEN tests
                        // together cover partial overlap at either side and full containment. An
                        // admission with no end date still occupies the bed, so it runs until now.
                        string sqlCheck = @"
                            SELECT *
                            FROM xepphonggiuong 
                            WHERE makcb <> @makcb
                              AND makk = @makk
                              AND maphong = @maphong
                              AND magiuong = @magiuong
                              AND (
                                    (@tungay BETWEEN tungay AND ISNULL(denngay, GETDATE()))
                                 OR (@denngay BETWEEN tungay AND ISNULL(denngay, GETDATE()))
                                 OR (tungay BETWEEN @tungay AND @denngay)
                              )
                        ";

                        // Each assignment gets its own result table and connection, so matches
                        // from one row never carry into the next.
                        DataTable dtCheck = new DataTable();

                        using (SqlConnection conn2 = new SqlConnection(connectstringHIS))
                        {
                            using (SqlCommand cmd = new SqlCommand(sqlCheck, conn2))
                            {
                                using (SqlDataAdapter da2 = new SqlDataAdapter(cmd))
                                {
                                    // Dates go in as DateTime parameters, so the BETWEEN tests
                                    // compare real datetimes on the server. Only the other columns
                                    // are passed as text.
                                    cmd.Parameters.Add("@makcb", SqlDbType.VarChar).Value = makcb;
                                    cmd.Parameters.Add("@makk", SqlDbType.VarChar).Value = makk;
                                    cmd.Parameters.Add("@maphong", SqlDbType.VarChar).Value = maphong;
                                    cmd.Parameters.Add("@magiuong", SqlDbType.VarChar).Value = magiuong;
                                    cmd.Parameters.Add("@tungay", SqlDbType.DateTime).Value = tungay;
                                    cmd.Parameters.Add("@denngay", SqlDbType.DateTime).Value = denngay;

                                    da2.Fill(dtCheck);
                                }
                            }
                        }

                        // Example: this row runs from 01/03 08:00 to 03/03 08:00, and another
                        // record starts 02/03 10:00 with no end, checked on a later day. The
                        // second test holds, because 03/03 08:00 lies between 02/03 10:00 and now,
                        // so one message is written.
                        if (dtCheck.Rows.Count > 0)
                        {
                            foreach (DataRow r in dtCheck.Rows)
                            {
                                string oMakcb = r["makcb"].ToString();
                                // A NULL tungay makes all three BETWEEN tests unknown, so such
                                // rows never reach this cast.
                                DateTime oTu = (DateTime)r["tungay"];
                                // An open-ended clash is shown as ending now, the same bound
                                // GETDATE() gave it in the query.
                                DateTime oDen = r["denngay"] == DBNull.Value ? DateTime.Now : (DateTime)r["denngay"];

                                richTextBox_loi_giuong.AppendText($"⚠ Giường {sogiuong} \r\n" +
                                    $"   Thời gian: [{tungay:HH:mm dd/MM/yyyy} đến {denngay:HH:mm dd/MM/yyyy}]\r\n" +
                                    $"   Bị trùng với bệnh nhân [{oMakcb}] \r\n" +
                                    $"   Thời gian trùng: [{oTu:HH:mm dd/MM/yyyy} đến {oDen:HH:mm dd/MM/yyyy}]\r\n\r\n");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HamDungChung.ShowE("❌ Lỗi tại KiemTra_Giuong(): " + ex.Message);
            }
        }


        void KiemTra_PTTT()
        {
            KiemTraDichVuHelper helper = new KiemTraDichVuHelper(connectstringHIS, DB_GiamDinh, "PTTT", lbl_ID_CPU.Text);

            richTextBox_loi_pttt.Text = helper.KiemTraDichVu(dataGridView_PTTT, txt_makcb.Text);
        }
        void KiemTra_XN()
        {
            KiemTraDichVuHelper helper = new KiemTraDichVuHelper(connectstringHIS, DB_GiamDinh, "XN", lbl_ID_CPU.Text);

            richTextBox_loi_xn.Text = helper.KiemTraDichVu(dataGridViewXetNghiem, txt_makcb.Text);

        }
        void KiemTra_TDCN()
        {
            KiemTraDichVuHelper helper = new KiemTraDichVuHelper(connectstringHIS, DB_GiamDinh, "TDCN", lbl_ID_CPU.Text);

            richTextBox_loi_tdcn.Text = helper.KiemTraDichVu(dataGridView_TDCN, txt_makcb.Text);
        }

        /// <summary>
        /// The result is appended with +=, unlike the helper checks above, so repeated runs add to
        /// earlier output. The static helper reads the combined grid that LoadChiPhi bound from
        /// table 6.
        /// </summary>
        void KiemTra_DongThoi()
        {
            richTextBox_dong_thoi.Text += KiemTraDongThoiHelper.KiemTraDongThoi(dataGridView_All);
        }
        #endregion

        #region Ham Kiem Tra Ra Vien       
        /// <summary>
        /// Fills the discharge, transfer and two further grids for the current code. It copies the
        /// first discharge row into the text boxes that KiemTra_Dangky, KiemTraTrichSao and
        /// KiemTra_RaVien read. Only the discharge query has its own handler. A failure in any of
        /// the other three queries goes to the caller, and the grids after it are left unfilled.
        /// </summary>
        void Load_RaVien()
        {
            string makcb = txt_makcb.Text.Trim();

            if (string.IsNullOrEmpty(makcb))
            {
                MessageBox.Show("❌ Chưa nhập mã KCB", "Thiếu dữ liệu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Both flags come from row counts and drive the warnings at the end.
            bool hasRavien = false;
            bool hasChuyenVien = false;
            // -------------------------
            // Bảng ra viện
            // -------------------------
            try
            {
                // These are inner joins, so a discharge row whose mahtr, loaihinhkcb or makk has
                // no match in its lookup table is left out. In that case hasRavien stays false.
                string sqlRavien = @"
        SELECT 
            a.makcb,
            b.maxml,
            b.mahtr, b.tenhtr,a.ngay,k.makk,k.tenkk,
            a.ketquacls, a.loaihinhkcb, diengiai tenloaihinhkcb,makq
        FROM dangkyravien a
        JOIN dmhinhthucra b ON a.mahtr = b.mahtr 
        JOIN dangky_loaihinhkcb c on c.idloaihinhkcb = a.loaihinhkcb
        JOIN dmkk k on k.makk = a.makk
        WHERE a.makcb = @makcb";

                using (SqlConnection conn = new SqlConnection(connectstringHIS))
                using (SqlDataAdapter da = new SqlDataAdapter(sqlRavien, conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@makcb", makcb);
                    DataTable dt = new DataTable();
                    da.Fill(dt);

                    dataGridView_ravien.DataSource = dt;
                    if (dt.Rows.Count > 0) hasRavien = true;
                }
            }
            catch (Exception ex)
            {
                HamDungChung.ShowE("Lỗi SQL LoadThongTinBenhNhan: " + ex.Message);
            }

            // -------------------------
            // Bảng chuyển viện
            // -------------------------
            string sqlChuyenVien = @"SELECT * FROM dangkychuyenvien WHERE makcb=@makcb";
            // This query has no try of its own, so an SQL error here skips the remaining grids and
            // the warnings.
            using (SqlConnection conn = new SqlConnection(connectstringHIS))
            using (SqlDataAdapter da = new SqlDataAdapter(sqlChuyenVien, conn))
            {
                da.SelectCommand.Parameters.AddWithValue("@makcb", makcb);
                DataTable dt = new DataTable();
                da.Fill(dt);
                dataGridView_chuyen_vien.DataSource = dt;
                if (dt.Rows.Count > 0) hasChuyenVien = true;
            }

            // -------------------------
            // Bảng cồng ốm
            // -------------------------
            string sqlCongOm = @"SELECT * FROM congom WHERE makcb=@makcb";
            using (SqlConnection conn = new SqlConnection(connectstringHIS))
            using (SqlDataAdapter da = new SqlDataAdapter(sqlCongOm, conn))
            {
                da.SelectCommand.Parameters.AddWithValue("@makcb", makcb);
                DataTable dt = new DataTable();
                da.Fill(dt);
                dataGridView_cong_om.DataSource = dt;
            }

            // -------------------------
            // Bảng hẹn khám
            // -------------------------
            string sqlHenKham = @"SELECT * FROM henkham WHERE makcb=@makcb";
            using (SqlConnection conn = new SqlConnection(connectstringHIS))
            using (SqlDataAdapter da = new SqlDataAdapter(sqlHenKham, conn))
            {
                da.SelectCommand.Parameters.AddWithValue("@makcb", makcb);
                DataTable dt = new DataTable();
                da.Fill(dt);
                dataGridView_hen_kham.DataSource = dt;
            }

            // -------------------------
            // CHECK CẢNH BÁO
            // -------------------------
            if (!hasRavien)
            {
                // With no discharge row, the department comes from HamDungChung.LayKhoaDangDieuTri
                // instead of the grid, and label28 is relabelled to say so.
                richTextBox_ra_vien.AppendText("⚠ Bệnh nhân chưa nhập thông tin RA VIỆN \r\n\r\n");
                label28.Text = "Khoa hiện tại";

                HamDungChung.LayKhoaDangDieuTri(connectstringHIS, txt_makcb.Text.Trim(), out string makk, out string tenkk);

                txt_makk_rv.Text = makk;
                txt_tenkk_rv.Text = tenkk;
            }
            else
            {
                label28.Text = "Khoa ra viện";
                // The grid is bound to a table with at least one row, so Rows[0] is a data row.
                // The ?? "" fallbacks turn missing cells into empty boxes.
                DataGridViewRow rv = dataGridView_ravien.Rows[0];
                txt_mahtr.Text = rv.Cells["mahtr"]?.Value?.ToString() ?? "";
                txt_tenhtr.Text = rv.Cells["tenhtr"]?.Value?.ToString() ?? "";
                txt_ma_loai_hinh_kcb.Text = rv.Cells["loaihinhkcb"]?.Value?.ToString() ?? "";
                txt_ten_loai_hinh_kcb.Text = rv.Cells["tenloaihinhkcb"]?.Value?.ToString() ?? "";
                txt_makk_rv.Text = rv.Cells["makk"]?.Value?.ToString() ?? "";
                txt_tenkk_rv.Text = rv.Cells["tenkk"]?.Value?.ToString() ?? "";
                txt_ngay_rv.Text = rv.Cells["ngay"].Value.ToString();

                // DoEvents processes queued window messages, including repaints of the boxes just
                // set, before KiemTraDieuTri runs. The Sleep adds a 100 ms pause first.
                Thread.Sleep(100);
                Application.DoEvents();

                // KiemTraDieuTri runs only when the discharge row's loaihinhkcb is "3".
                if (txt_ma_loai_hinh_kcb.Text == "3")
                {
                    KiemTraDieuTri();
                }               
            }
            // txt_mahtr is set only in the discharge branch above. Without a discharge row, this
            // test reads whatever the box already held.
            if (!hasChuyenVien && txt_mahtr.Text == "2")
            {
                richTextBox_ra_vien.AppendText("⚠ Bệnh nhân không có thông tin CHUYỂN VIỆN (Hồ sơ không thể gửi lên cổng GĐBH)\r\n\r\n");
            }
        }

        void KiemTra_RaVien()
        {
            // Without a discharge row the grid holds only its blank new-entry row, and nothing is
            // checked. A DBNull maxml makes Convert.ToInt32 throw, which is caught by the caller.
            if (dataGridView_ravien.Rows.Count == 0 || dataGridView_ravien.Rows[0].IsNewRow) return;

            DataGridViewRow row = dataGridView_ravien.Rows[0];
            int maxml = Convert.ToInt32(row.Cells["maxml"].Value);
            string tenHTR = "";
            // tenHTR stays empty unless the cell holds a real value. It appears only in the maxml
            // 2 message below.
            if (row.Cells["tenhtr"] != null && row.Cells["tenhtr"].Value != null && row.Cells["tenhtr"].Value != DBNull.Value)
            {
                tenHTR = row.Cells["tenhtr"].Value.ToString();
            }    

            try
            {
                // A DBNull makq passes this test, and its ToString gives an empty string. Both
                // paths therefore leave txt_makqdt as text, never null.
                if (row != null && row.Cells["makq"] != null && row.Cells["makq"].Value != null)
                {
                    txt_makqdt.Text = row.Cells["makq"].Value.ToString();
                }
                else
                {
                    txt_makqdt.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // The name is looked up from the box, not the cell, so an empty code is passed on as
            // an empty string.
            txt_tenkqdt.Text = HamDungChung.GetKetQuaDieuTri(txt_makqdt.Text);

            // ---------------------------
            // CHECK KẾT QUẢ CLS
            // ---------------------------
            string ketQuaCLS = row.Cells["ketquacls"].Value?.ToString() ?? "";

            // The limit counts UTF-8 bytes of the untrimmed text, not characters. Vietnamese
            // letters with marks take two or three bytes each, so 1,500 letters such as ế count as
            // 4,500 bytes and fail.
            int byteLen = Encoding.UTF8.GetByteCount(ketQuaCLS);

            // Text that is only whitespace counts as missing. The size rule applies only to text
            // that is not blank.
            if (string.IsNullOrWhiteSpace(ketQuaCLS))
                richTextBox_ra_vien.AppendText("===== Đăng ký ra viện =====\r\n❌ Thiếu KẾT QUẢ CLS\r\n");
            else if (byteLen > 4000)
                richTextBox_ra_vien.AppendText($"❌  Tóm tắt KQ CLS phần ra viện chứa {byteLen} ký tự (>4000 cổng GĐBH từ chối nhận hồ sơ) \r\n");

            // ---------------------------
            // CHECK HÌNH THỨC RA VIỆN
            // ---------------------------
            if (maxml == 2)
            {
                // A maxml of 2 needs at least one data row in dataGridView_chuyen_vien, which
                // Load_RaVien fills.
                if (dataGridView_chuyen_vien.Rows.Count == 0 || dataGridView_chuyen_vien.Rows[0].IsNewRow)
                {
                    richTextBox_ra_vien.AppendText($"❌ {tenHTR} (maxml=2) nhưng không có hồ sơ chuyển viện\r\n");
                }
            }         
        }
        #endregion        

        #region Trich sao benh an
        /// <summary>
        /// Reloads the trichsaobenhan rows for the code. When txt_ma_loai_hinh_kcb is "3", it
        /// reports missing fields, fields of the wrong size and unsigned rows in
        /// richTextBox_ra_vien. Errors are caught here and written into the same box, so the chain
        /// in BatDauKiemTraHoSo goes on.
        /// </summary>
        void KiemTraTrichSao()
        {
            try
            {
                // DataSource is cleared first because Rows.Clear throws while the grid is still
                // bound.
                dataGridView_trich_sao.DataSource = null;
                dataGridView_trich_sao.Rows.Clear();

                string makcb = txt_makcb.Text.Trim();
                if (string.IsNullOrEmpty(makcb))
                {
                    richTextBox_ra_vien.AppendText("Chưa nhập MAKCB!\r\n");
                    return;
                }

                string sql = "SELECT * FROM trichsaobenhan WHERE makcb = @makcb";

                DataTable dt = new DataTable();
                using (SqlConnection conn = new SqlConnection(connectstringHIS))
                using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@makcb", makcb);
                    da.Fill(dt);
                }

                dataGridView_trich_sao.DataSource = dt;

                // No rows with type "3" reports once and stops. No rows with any other type adds
                // nothing.
                if (dt.Rows.Count == 0 && txt_ma_loai_hinh_kcb.Text == "3")
                {
                    richTextBox_ra_vien.AppendText("=>>> Lỗi ra viện <<<=\r\n⚠ Chưa nhập thông tin dữ liệu TRÍCH SAO BỆNH ÁN!\r\n\r\n");
                    return;
                }

                // Lấy dữ liệu .Trim() loại bỏ khoảng trắng đầu và cuối
                string tomTat = "";
                string quaTrinhBenh = "";
                string phuongPhapDieuTri = "";
                string daky = "";

                // Rows are combined differently per field. tomtatketqua and phuongphapdieutri keep
                // the first value that is not empty, while quatrinhbenhly joins every such value
                // with " | ". For example, rows "A" and "B" give "A | B", so its length check
                // covers the joined text.
                bool hasTomTat = false;
                bool hasQuaTrinh = false;
                bool hasPhuongPhap = false;
                string khongNhap = "";

                foreach (DataRow row in dt.Rows)
                {
                    // Each column is checked before use, so a missing column counts as not filled
                    // instead of throwing.
                    if (dt.Columns.Contains("tomtatketqua"))
                    {
                        // A NULL cell comes back as DBNull, whose ToString is empty, so it counts
                        // as blank.
                        string val = row["tomtatketqua"]?.ToString().Trim();
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (tomTat == "") tomTat = val;
                            hasTomTat = true;
                        }
                    }

                    if (dt.Columns.Contains("daky"))
                    {
                        // Every row with an empty daky adds its own line, so two unsigned rows add
                        // it twice. These lines are shown only through the type "3" branch below.
                        daky = row["daky"]?.ToString().Trim();
                        if (daky == "")
                        {
                            khongNhap += "- Chưa ký TRÍCH SAO BỆNH ÁN\r\n";
                        }
                    }

                    if (dt.Columns.Contains("quatrinhbenhly"))
                    {
                        string val = row["quatrinhbenhly"]?.ToString().Trim();
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (quaTrinhBenh != "") quaTrinhBenh += " | ";
                            quaTrinhBenh += val;
                            hasQuaTrinh = true;
                        }
                    }

                    if (dt.Columns.Contains("phuongphapdieutri"))
                    {
                        string val = row["phuongphapdieutri"]?.ToString().Trim();
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (phuongPhapDieuTri == "") phuongPhapDieuTri = val;
                            hasPhuongPhap = true;
                        }
                    }
                }


                // Outside type "3", every finding gathered above, including unsigned rows, is
                // dropped without output.
                if (txt_ma_loai_hinh_kcb.Text == "3")
                {
                    if (!hasTomTat) khongNhap += "- Thiếu TÓM TẮT KẾT QUẢ - Cổng không nhận hồ sơ\r\n"; 
                    else
                    {
                        // Only text that is not empty reaches DemKyTu, which returns an empty
                        // string when the text passes.
                        string tomTatKyTu = DemKyTu(tomTat, "TÓM TẮT KẾT QUẢ");
                        if (tomTatKyTu != "") khongNhap += $"- " + tomTatKyTu + "\r\n";
                    }

                    if (!hasQuaTrinh) khongNhap += "- Thiếu QUÁ TRÌNH BỆNH LÝ - Cổng không nhận hồ sơ\r\n"; 
                    else
                    {
                        string quaTrinhKyTu = DemKyTu(quaTrinhBenh, "QUÁ TRÌNH BỆNH LÝ");
                        if (quaTrinhKyTu != "") khongNhap += $"- " + quaTrinhKyTu + "\r\n";
                    }

                    if (!hasPhuongPhap) khongNhap += "- Thiếu PHƯƠNG PHÁP ĐIỀU TRỊ - Cổng không nhận hồ sơ\r\n"; 
                    else
                    {
                        string phuongPhapKyTu = DemKyTu(phuongPhapDieuTri, "PHƯƠNG PHÁP ĐIỀU TRỊ");
                        if (phuongPhapKyTu != "") khongNhap += $"- " + phuongPhapKyTu + "\r\n";
                    }

                    if (khongNhap != "")
                    {
                        richTextBox_ra_vien.AppendText("===== TRÍCH SAO BỆNH ÁN =====\r\n");
                        richTextBox_ra_vien.AppendText(khongNhap + "\r\n");
                    }
                }    
            }
            catch (Exception ex)
            {
                richTextBox_ra_vien.AppendText("Lỗi kiểm tra trích sao: " + ex.Message + "\r\n");
            }
        }
        #endregion



        #region Ham kiem tra ngay thang
        /// <summary>
        /// Returns an empty string when NoiDung passes. Otherwise it returns a message naming loai
        /// for one of three cases: the text is blank, it has fewer than 10 characters after
        /// trimming, or it exceeds 4000 UTF-8 bytes. Example: "  abc  " trims to 3 characters and
        /// returns the too-short message, which quotes the untrimmed text.
        /// </summary>
        public string DemKyTu(string NoiDung, string loai)
        {
            if (string.IsNullOrWhiteSpace(NoiDung))
                return $"{loai} bị trống";

            string cleanValue = NoiDung.Trim();

            if (cleanValue.Length < 10)
                return $"{loai}= [" + NoiDung + "] Nội dung thiếu chi tiết";

            // Bytes are counted on the trimmed text, so spaces at either end do not push a field
            // over the limit.
            int byteCount = Encoding.UTF8.GetByteCount(cleanValue);
            if (byteCount > 4000)
                return $"{loai} vượt " + byteCount + " byte UTF-8 (giới hạn 4000)";

            return ""; 
        }
        #endregion

    }
}
