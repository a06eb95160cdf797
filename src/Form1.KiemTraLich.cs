/*
 * Checks service rows in a SQL Server working table, named by the text of lbl_ID_CPU, and writes
 * each finding back to that table. The findings are date-order errors, durations shorter than the
 * row's so_phut_lam, staff time clashes, and rows of the same makcb that overlap in time. kiem_tra
 * first empties ketqua and loads the grid through dua_ra_dataGridView. In mode "HN" it then walks
 * the grid rows; in mode "CB" it walks the table rows for the staff code in txt_manv, querying the
 * same table for each row and counting findings in so_loi. At the end it turns the buttons back on
 * with mo_btn, then reports a clean run, an empty run, or offers loc_loi to show only flagged
 * rows. tao_tabel_temp builds the table, and khoa_btn and mo_btn switch the same five buttons off
 * and on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System.Net.Http;


namespace KIemTraHoSoV6
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, and turns
        /// null into an empty string; for example ab'c becomes ab''c. The values this file places
        /// inside quoted literals in its queries go through it.
        /// </summary>
        private string chuoi_sql(string gia_tri)
        {
            return gia_tri == null ? "" : gia_tri.Replace("'", "''");
        }

        /// <summary>
        /// Mode "HN" reads each row of dataGridView_xem_ngay, and mode "CB" reads the table rows
        /// whose manv or manvktv equals txt_manv.Text. Any other value skips both loops and goes
        /// straight to the closing summary. so_loi is local and counts findings. so_dong belongs to
        /// the form and this method only adds to it.
        /// </summary>
        public void kiem_tra(string loai_kt)
        {
            // Sleeps briefly and pumps pending window messages so the form repaints before the
            // long work that follows on the UI thread; the same pair recurs below to keep labels
            // and the grid updating.
            Thread.Sleep(100);
            Application.DoEvents();
            int so_loi = 0;
            // làm sạch
            SqlConnection sqlcl = new SqlConnection(connectstringgiamdinh);
            // Empties ketqua on every row of the working table before any check runs, so only this
            // run's findings end up in it and loc_loi can later pick rows by ketqua <> ''.
            string query_del_err = "UPDATE " + lbl_ID_CPU.Text + " set ketqua = ''";
            SqlCommand delerr = new SqlCommand(query_del_err, sqlcl);
            // sqlcl is opened and closed here, then reused by the CB branch for its main query.
            sqlcl.Open();
            delerr.ExecuteNonQuery();
            sqlcl.Close();
            // Loads the grid for the mode before the checks; the HN loop reads its values from
            // dataGridView_xem_ngay, so the grid has to hold the table's current rows first.
            dua_ra_dataGridView(loai_kt);
            string trung_gio = " *** BS/KTV THỰC HIỆN TRÙNG GIỜ *** \r\n";
            string dong_thoi = "\r\n *** BỆNH NHÂN THỰC HIỆN ĐỒNG THỜI *** \r\n";
            if (loai_kt == "HN")
            {
                // RowCount - 2 is the last real row index, with the grid's trailing new-row line
                // skipped. Example: 11 rows shown means RowCount 12, so k runs 0..10. With no data
                // rows dong_cuoi is -1 and the loop does not run.
                int dong_cuoi = dataGridView_xem_ngay.RowCount - 2;
                string all_update = "";
                // The try wraps each iteration's body. A failure on one row (a null cell, an
                // unparsable date or a failed update) shows a message naming k, and the loop goes
                // on with the next row.
                for (int k = 0; k <= dong_cuoi; k++)try
                    {                     // k = số thứ tự bệnh nhân
                        // so_dong counts every grid row examined; the closing summary uses it to
                        // tell an empty run from a clean one.
                        so_dong = so_dong + 1;
                        // Value.ToString() throws when a cell's Value is null, while a DBNull cell
                        // yields an empty string that DateTime.Parse below rejects; either way the
                        // row ends in the per-row catch.
                        string tt = dataGridView_xem_ngay.Rows[k].Cells["stt_all"].Value.ToString();
                        string tenhh_mtt = dataGridView_xem_ngay.Rows[k].Cells["tenhh_all"].Value.ToString();
                        string loi_trung_gio = dataGridView_xem_ngay.Rows[k].Cells["batloitrung"].Value.ToString();
                        string makcb_mtt = dataGridView_xem_ngay.Rows[k].Cells["makcb_all"].Value.ToString();
                        string idtt_mtt = dataGridView_xem_ngay.Rows[k].Cells["idtt"].Value.ToString();
                        string madv_mtt = dataGridView_xem_ngay.Rows[k].Cells["madv"].Value.ToString();
                        string manv_mtt = dataGridView_xem_ngay.Rows[k].Cells["manv"].Value.ToString();
                        string manvktv_mtt = dataGridView_xem_ngay.Rows[k].Cells["manvktv"].Value.ToString();
                        // The order date is cut to midnight, so the checks against it compare by
                        // day. An order at 15:00 and a start at 09:00 on the same day are not
                        // reported, since midnight is not later than 09:00. The start, end and
                        // ngayravien values keep their time to the second.
                        string ngaychidinh_mtt = DateTime.Parse(dataGridView_xem_ngay.Rows[k].Cells["ngaychidinh_all"].Value.ToString()).ToString("yyyy-MM-dd") + " 00:00:00";
                        string ngaygiobd_mtt = DateTime.Parse(dataGridView_xem_ngay.Rows[k].Cells["ngaygiobd_all"].Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        string ngaygiokt_mtt = DateTime.Parse(dataGridView_xem_ngay.Rows[k].Cells["ngaygiokt_all"].Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        string ngayravien_mtt = DateTime.Parse(dataGridView_xem_ngay.Rows[k].Cells["ngayravien"].Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss");

                        // Holds this row's findings; a shortage or a start/end day mismatch is added
                        // after the earlier date messages, joined by "-".
                        string update_info_ngay = "";
                        // Each failed ordering adds one hyphen-prefixed message and one to so_loi,
                        // so a row can collect several. An order day after both start and end
                        // gives "-Ngày chỉ định > ngày bắt đầu-Ngày chỉ định > ngày kết thúc" and
                        // adds two findings.
                        if (DateTime.Parse(ngaychidinh_mtt) > DateTime.Parse(ngaygiobd_mtt))
                        {
                            update_info_ngay = update_info_ngay + "-Ngày chỉ định > ngày bắt đầu";
                            so_loi = so_loi + 1;
                        }
                        if (DateTime.Parse(ngaychidinh_mtt) > DateTime.Parse(ngaygiokt_mtt))
                        {
                            update_info_ngay = update_info_ngay + "-Ngày chỉ định > ngày kết thúc";
                            so_loi = so_loi + 1;
                        }
                        if (DateTime.Parse(ngaygiobd_mtt) > DateTime.Parse(ngaygiokt_mtt))
                        {
                            update_info_ngay = update_info_ngay + "-Ngày bắt đầu > ngày kết thúc";
                            so_loi = so_loi + 1;
                        }
                        // When the year of ngayravien is 1900, the three comparisons against it
                        // are skipped. Any other year is checked against the order day, the end
                        // and the start.
                        if (DateTime.Parse(ngayravien_mtt).ToString("yyyy") !="1900")
                        {
                            if (DateTime.Parse(ngaychidinh_mtt) > DateTime.Parse(ngayravien_mtt))
                            {
                                update_info_ngay = update_info_ngay + "-Ngày chỉ định > ngày ra viện";
                                so_loi = so_loi + 1;
                            }
                            if (DateTime.Parse(ngaygiokt_mtt) > DateTime.Parse(ngayravien_mtt))
                            {
                                update_info_ngay = update_info_ngay + "-Ngày kết thúc > ngày ra viện";
                                so_loi = so_loi + 1;
                            }
                            if (DateTime.Parse(ngaygiobd_mtt) > DateTime.Parse(ngayravien_mtt))
                            {
                                update_info_ngay = update_info_ngay + "-Ngày bắt đầu > ngày ra viện";
                                so_loi = so_loi + 1;
                            }
                        }

                        string manhom_mtt = dataGridView_xem_ngay.Rows[k].Cells["manhom"].Value.ToString();
                        // One connection per grid row, opened and closed around each query. Every
                        // later step in the row then finds it closed, since an Open on a
                        // connection that is already open throws.
                        SqlConnection sqlcon_kt = new SqlConnection(connectstringgiamdinh);
                        // The duration check runs only when chk_thoi_gian_ngay is ticked.
                        if (chk_thoi_gian_ngay.Checked)
                        {
                            DateTime bd =  DateTime.Parse(ngaygiobd_mtt);
                            // Minutes from start to end, truncated toward zero, plus one. Example:
                            // 08:00:00 to 08:29:30 is 29.5 minutes, giving 29 + 1 = 30. With
                            // so_phut_lam 30 the row passes; with 31 it is reported.
                            int tgdt = (int)DateTime.Parse(ngaygiokt_mtt).Subtract(bd).TotalMinutes + 1;

                            string so_phut_lam = "";
                            try
                            {
                                sqlcon_kt.Open();
                                // Reads this row again from the table by stt to get so_phut_lam,
                                // which the grid reads above do not take. A failure shows a
                                // message and leaves so_phut_lam empty.
                                SqlCommand command = new SqlCommand("SELECT * FROM " + lbl_ID_CPU.Text + " WHERE stt='" + chuoi_sql(tt) + "'", sqlcon_kt);
                                SqlDataReader sdr = command.ExecuteReader();
                                if (sdr.Read())
                                {
                                    so_phut_lam = sdr["so_phut_lam"].ToString();
                                }
                            }
                            catch (Exception ex12)
                            {
                                MessageBox.Show("Lỗi: " + ex12.Message, "*LỖI THÊM LỖI E078*", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            sqlcon_kt.Close();
                            // If the lookup failed, found no row or read NULL, so_phut_lam is still
                            // "" and counts as 0, no minimum.
                            int sotime = so_phut_lam == "" ? 0 : System.Convert.ToInt32(so_phut_lam);
                            // An end before the start makes tgdt zero or negative. The sotime != 0
                            // guard keeps a minimum of 0 from reporting such rows. Unlike the date
                            // messages, this message has no leading hyphen when it comes first.
                            if (tgdt < sotime && sotime != 0)
                            {
                                update_info_ngay = update_info_ngay + (update_info_ngay == "" ? "" : "-") + "Thiếu thời gian: " + sotime;
                                so_loi = so_loi + 1;
                            }
                        }
                        {
                            // Runs for every row whatever the check boxes say. Start and end
                            // reduced to yyyyMMdd integers differ when they fall on different
                            // calendar days, for example a start at 23:50 and an end at 00:10 the
                            // next day. The row's text so far is also appended to richTextBox_loi.
                            int bd_ymd = int.Parse(DateTime.Parse(ngaygiobd_mtt).ToString("yyyyMMdd"));
                            int kt_ymd = int.Parse(DateTime.Parse(ngaygiokt_mtt).ToString("yyyyMMdd"));
                            if (bd_ymd != kt_ymd)
                            {
                                update_info_ngay = update_info_ngay + (update_info_ngay == "" ? "" : "-") + "Ngày BĐ khác ngày KT";
                                so_loi = so_loi + 1;
                                richTextBox_loi.Text = richTextBox_loi.Text + "\r\n" + tt + " - " + tenhh_mtt + update_info_ngay + " - " + "\r\n";
                            }
                        }
                        // Matches from the staff clash and simultaneous checks collect here; they
                        // are written to the trung and dongthoi columns, not to ketqua.
                        string tensv_trung = "";
                        string tensv_dongthoi = "";
                        // A batloitrung of "0" skips both the clash check and the simultaneous
                        // check for this row. "1" and "2" choose the time condition used below.
                        if (loi_trung_gio != "0")
                        {
                            if (chk_trung_gio_ngay.Checked)
                            {
                                try
                                {
                                    if (loai_kt == "HN")
                                    {
                                        lbl_st.Text = "Kiểm tra trùng: " + tt + " - " + tenhh_mtt;
                                    }
                                    if (loai_kt == "CB")
                                    {
                                        lbl_dv.Text = "Kiểm tra trùng: " + tt + " - " + tenhh_mtt;
                                    }
                                    // Pumps messages once in every 20 rows, keeping the label
                                    // updates visible without yielding on every row.
                                    if (so_dong % 20 == 0)
                                    {
                                        Thread.Sleep(1);
                                        Application.DoEvents();
                                    }
                                    string dk_time_tuyen = "";
                                    if (loi_trung_gio == "1")
                                    {
                                        // Inclusive overlap of another row's span with this row's
                                        // span. Example: this row 08:00 to 08:30 and another from
                                        // 08:30 to 09:00 match through the first term, since 08:30
                                        // lies within 08:00..08:30. Spans that only touch at one
                                        // second count as a clash.
                                        dk_time_tuyen = " ((ngaygiobd >= '" + ngaygiobd_mtt + "' AND ngaygiobd <= '" + ngaygiokt_mtt + "') OR (ngaygiokt >= '" + ngaygiobd_mtt + "' AND ngaygiokt <= '" + ngaygiokt_mtt + "') OR (ngaygiobd <= '" + ngaygiobd_mtt + "' AND ngaygiokt >= '" + ngaygiobd_mtt + "') OR (ngaygiobd <= '" + ngaygiokt_mtt + "' AND ngaygiokt >= '" + ngaygiokt_mtt + "'))";
                                    }
                                    if (loi_trung_gio == "2")
                                    {
                                        // Mode "2" matches only rows that start at exactly the
                                        // same second as this one.
                                        dk_time_tuyen = " (ngaygiobd = '" + ngaygiobd_mtt + "')";
                                    }
                                    // Matches any row where either of this row's staff codes
                                    // appears as manv or manvktv, so a code used in one role here
                                    // and in the other role there still counts.
                                    string dk_trung_manv_manvktv = " AND (manv = '" + chuoi_sql(manv_mtt) + "' OR manv = '" + chuoi_sql(manvktv_mtt) + "' OR manvktv = '" + chuoi_sql(manv_mtt) + "' OR manvktv = '" + chuoi_sql(manvktv_mtt) + "')";
                                    // When one code is empty, only the other is used, so rows are
                                    // not matched on a shared blank code.
                                    if (manv_mtt == "")
                                    {
                                        dk_trung_manv_manvktv = " AND (manv = '" + chuoi_sql(manvktv_mtt) + "' OR manvktv = '" + chuoi_sql(manvktv_mtt) + "')";
                                    }
                                    if (manvktv_mtt == "")
                                    {
                                        dk_trung_manv_manvktv = " AND (manv = '" + chuoi_sql(manv_mtt) + "' OR manvktv = '" + chuoi_sql(manv_mtt) + "')";
                                    }
                                   
                                    // Another row matches when all of these hold: its manhom is
                                    // not '1', it shares a staff code, its idtt differs and it
                                    // meets the time condition. A NULL manhom fails manhom <> '1'
                                    // in SQL, so those rows drop out. This row itself drops out
                                    // through the idtt test.
                                    string getsql5 = "SELECT * FROM " + lbl_ID_CPU.Text + " WHERE manhom <>'1' " + dk_trung_manv_manvktv + " AND idtt <> '" + chuoi_sql(idtt_mtt) + "' AND " + dk_time_tuyen;
                                    {
                                        // Holding Alt when this point is reached shows the query
                                        // and offers to copy it to the clipboard;
                                        // Control.ModifierKeys reads the key state at that moment.
                                        if (Control.ModifierKeys == Keys.Alt)
                                        {
                                            if (MessageBox.Show(getsql5, "OK để copy 21", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                            {
                                                Clipboard.SetText(getsql5);
                                            }
                                        }
                                    }
                                    SqlCommand sql5 = new SqlCommand(getsql5, sqlcon_kt);
                                    try
                                    {
                                        sqlcon_kt.Open();
                                        SqlDataAdapter adapter5 = new SqlDataAdapter(sql5);
                                        DataTable dt5 = new DataTable();
                                        // Fill runs on the connection already opened above and
                                        // leaves it open; the Close after the try is reached after
                                        // either the query or its catch.
                                        adapter5.Fill(dt5);
                                        if (dt5.Rows.Count != 0)
                                        {
                                            foreach (DataRow dsr5 in dt5.Rows)
                                            {
                                                {
                                                    if (so_dong % 50 == 0)
                                                    {
                                                        Thread.Sleep(1);
                                                        Application.DoEvents();
                                                    }
                                                    lbl_dv.Text = tt.ToString() + " - " + tenhh_mtt;
                                                    string trung_gio1 = dsr5["batloitrung"].ToString();
                                                    string manhom1 = dsr5["manhom"].ToString();
                                                    string manv1 = dsr5["manv"].ToString();
                                                    string manvktv1 = dsr5["manvktv"].ToString();
                                                    {
                                                        // Only matches whose own batloitrung is "1" are
                                                        // recorded, whatever this row's mode, so a match
                                                        // with "2" adds nothing here. Each recorded match
                                                        // adds one to so_loi. It also scrolls row k to the
                                                        // top and selects it.
                                                        if (manhom1 != "1" && trung_gio1 == "1")
                                                        {
                                                            tensv_trung = tensv_trung + "STT: " + dsr5["STT"].ToString() + " - " + dsr5["sophieu"].ToString() + "(" + manv1 + "-" + manvktv1 + ")";
                                                            dataGridView_xem_ngay.FirstDisplayedScrollingRowIndex = k;
                                                            dataGridView_xem_ngay.ClearSelection();
                                                            dataGridView_xem_ngay.Rows[k].Selected = true;
                                                            so_loi = so_loi + 1;
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                    catch (Exception ex046)
                                    {
                                        MessageBox.Show("Lỗi: " + ex046.Message, "*LỖI KT_TG_E001*", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        // After the error text, the failing query is shown again
                                        // and offered for copying to the clipboard.
                                        if (MessageBox.Show(getsql5, "OK để copy 2", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                        {
                                            Clipboard.SetText(getsql5);
                                        }
                                    }
                                    sqlcon_kt.Close();
                                }
                                catch (Exception exx)
                                {
                                    MessageBox.Show("Lỗi: " + exx.Message, "*LỖI E_TG_E001*", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }


                            }

                            // This check also sits inside the batloitrung guard, so rows with "0"
                            // never get it.
                            if (chk_dong_thoi_ngay.Checked)
                            {
                                string dk_time_tuyen = " AND ((ngaygiobd >= '" + ngaygiobd_mtt + "' AND ngaygiobd <= '" + ngaygiokt_mtt + "') OR (ngaygiokt >= '" + ngaygiobd_mtt + "' AND ngaygiokt <= '" + ngaygiokt_mtt + "') OR (ngaygiobd <= '" + ngaygiobd_mtt + "' AND ngaygiokt >= '" + ngaygiobd_mtt + "') OR (ngaygiobd <= '" + ngaygiokt_mtt + "' AND ngaygiokt >= '" + ngaygiokt_mtt + "'))";
                                // Looks for other rows with the same makcb whose spans overlap
                                // this one inclusively. It leaves out group '1' rows and rows with
                                // the same madv; the CB branch leaves out the same idtt instead.
                                string getsql6 = "SELECT * FROM " + lbl_ID_CPU.Text + " WHERE makcb ='" + chuoi_sql(makcb_mtt) + "' AND manhom <>'1' AND madv <> '" + chuoi_sql(madv_mtt) + "'" + dk_time_tuyen;
                                try
                                {
                                    if (loai_kt == "HN")
                                    {
                                        lbl_st.Text = "Kiểm tra đồng thời: " + tt + " - " + tenhh_mtt;
                                    }
                                    if (loai_kt == "CB")
                                    {
                                        lbl_dv.Text = "Kiểm tra đồng thời: " + tt + " - " + tenhh_mtt;
                                    }
                                  
                                    if (Control.ModifierKeys == Keys.Alt)
                                    {
                                        if (MessageBox.Show(getsql6, "OK để copy 5", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                        {
                                            Clipboard.SetText(getsql6);
                                        }
                                    }
                                    SqlCommand sql6 = new SqlCommand(getsql6, sqlcon_kt);
                                    try
                                    {
                                        sqlcon_kt.Open();
                                        SqlDataAdapter adapter6 = new SqlDataAdapter(sql6);
                                        DataTable dt6 = new DataTable();
                                        adapter6.Fill(dt6);
                                        if (dt6.Rows.Count != 0)
                                        {
                                            foreach (DataRow dsr6 in dt6.Rows)
                                            {
                                                if (so_dong % 50 == 0)
                                                {
                                                    Thread.Sleep(1);
                                                    Application.DoEvents();
                                                }
                                                lbl_dv.Text = tt.ToString() + " - " + tenhh_mtt;
                                                {
                                                    // Every returned row is recorded and counted,
                                                    // without looking at its batloitrung.
                                                    tensv_dongthoi = tensv_dongthoi + "STT: " + dsr6["STT"].ToString() + " - " + dsr6["sophieu"].ToString();
                                                    so_loi = so_loi + 1;
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex777)
                                    {
                                        MessageBox.Show("Lỗi: " + ex777.Message, "*LỖI KT_DT_E002*", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    sqlcon_kt.Close();
                                }
                                catch (Exception eex)
                                {
                                    MessageBox.Show("Lỗi: " + eex.Message, "*LỖI E_DT_050*", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }

                        // Date and duration findings go to ketqua, staff clashes to trung and
                        // simultaneous rows to dongthoi. The N'...' literals keep the Vietnamese
                        // text as Unicode.
                        if (update_info_ngay != "")
                        {
                            all_update += "\r\n UPDATE " + lbl_ID_CPU.Text + " set ketqua = N'" + chuoi_sql(update_info_ngay) + "' WHERE stt= '" + chuoi_sql(tt) + "' ";
                        }
                        if (tensv_trung != "")
                        {
                            all_update += "\r\n UPDATE " + lbl_ID_CPU.Text + " set trung = N'" + chuoi_sql(tensv_trung) + "' WHERE stt= '" + chuoi_sql(tt) + "'";
                        }
                        if (tensv_dongthoi != "")
                        {
                            all_update += "\r\n UPDATE " + lbl_ID_CPU.Text + " set dongthoi = N'" + chuoi_sql(tensv_dongthoi) + "' WHERE stt= '" + chuoi_sql(tt) + "'";
                        }

                        // A row with only clash or simultaneous findings still gets a non-empty
                        // ketqua, so the ketqua <> '' filter in loc_loi shows it.
                        if (update_info_ngay == "" && (tensv_trung != "" || tensv_dongthoi != ""))
                        {
                            all_update += "\r\n UPDATE " + lbl_ID_CPU.Text + " set ketqua = N'Lỗi: ' WHERE stt= '" + chuoi_sql(tt) + "' ";
                        }

                        // Runs the collected UPDATE text as one batch command on this row's
                        // connection. No inner catch covers it, so a failure here lands in the
                        // per-row catch.
                        if (all_update != "")
                        {
                            sqlcon_kt.Open();
                            SqlCommand up_sql = new SqlCommand(all_update, sqlcon_kt);
                            up_sql.ExecuteNonQuery();
                            sqlcon_kt.Close();
                        }
                    }
                    catch (Exception ex045)
                    {
                        MessageBox.Show(k.ToString() + " Lỗi: " + ex045.Message, "*LỖI KT_HN E045*", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
            }
            if (loai_kt == "CB")
            {
                int dem = 0;
                // CB reads straight from the table, not the grid. It takes every row where
                // txt_manv.Text is manv or manvktv, in no set order since the query has no ORDER
                // BY.
                string getsql = "SELECT * FROM " + lbl_ID_CPU.Text + " WHERE manv = '" + chuoi_sql(txt_manv.Text) + "' OR manvktv = '" + chuoi_sql(txt_manv.Text) + "'";
                SqlCommand sql = new SqlCommand(getsql, sqlcl);
                // One try covers the whole CB loop. An exception that no inner handler catches,
                // such as an unparsable date or a failed final update, stops the remaining rows
                // and shows E176.
                try
                {
                    sqlcl.Open();
                    SqlDataAdapter adapter = new SqlDataAdapter(sql);
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                    if (dt.Rows.Count != 0)
                    {
                        foreach (DataRow dsr in dt.Rows)
                        {
                            // so_dong also counts group '1' rows, though they get no checks.
                            so_dong = so_dong + 1;
                            string manhom = dsr["manhom"].ToString();
                            if (manhom != "1")
                            {
                                string stt = dsr["stt"].ToString();
                                string tendv = dsr["tenhh"].ToString();
                                string loi_trung_gio = dsr["batloitrung"].ToString();
                                string idbn = dsr["makcb"].ToString();
                                string idtt = dsr["idtt"].ToString();
                                string manv = dsr["manv"].ToString();
                                string manvktv = dsr["manvktv"].ToString();
                                // Dates are turned into yyyy-MM-dd HH:mm:ss text for the SQL
                                // literals below. A NULL date gives an empty string, and
                                // DateTime.Parse throws on it.
                                string ngaygiobd = DateTime.Parse(dsr["ngaygiobd"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                string ngaygiokt = DateTime.Parse(dsr["ngaygiokt"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                
                                lbl_dv.Text = stt + " - " + tendv;
                                if (so_dong % 20 == 0)
                                {
                                    Thread.Sleep(1);
                                    Application.DoEvents();
                                }
                                string ketqua = "";
                                // Per-row connection, opened and closed around each query as in
                                // HN.
                                SqlConnection sqlcon_kt = new SqlConnection(connectstringgiamdinh);
                                // Unlike HN, the day mismatch is recorded first, and later
                                // findings join with ", ". Example: a day mismatch plus a shortage
                                // against 45 minutes gives "Ngày BĐ khác ngày KT, Thiếu thời gian:
                                // 45".
                                int bd_ymd = int.Parse(DateTime.Parse(ngaygiobd).ToString("yyyyMMdd"));
                                int kt_ymd = int.Parse(DateTime.Parse(ngaygiokt).ToString("yyyyMMdd"));
                                if (bd_ymd != kt_ymd)
                                {
                                    ketqua = "Ngày BĐ khác ngày KT";
                                    so_loi = so_loi + 1;
                                    richTextBox_loi.Text = richTextBox_loi.Text + "\r\n" + stt + " - " + tendv + ketqua + " - " + "\r\n";
                                }
                                if (chk_thoi_gian_cb.Checked)
                                {
                                    DateTime bd =  DateTime.Parse(ngaygiobd);
                                    // Same minute count as HN: truncated difference plus one.
                                    int tgdt = (int)DateTime.Parse(ngaygiokt).Subtract(bd).TotalMinutes + 1;
                                   
                                    string so_phut_lam = "";
                                    try
                                    {
                                        sqlcon_kt.Open();
                                        SqlCommand command = new SqlCommand("SELECT * FROM " + lbl_ID_CPU.Text + " WHERE stt='" + chuoi_sql(stt) + "'", sqlcon_kt);
                                        SqlDataReader sdr = command.ExecuteReader();
                                        if (sdr.Read())
                                        {
                                            so_phut_lam = sdr["so_phut_lam"].ToString();
                                        }
                                    }
                                    catch (Exception ex12)
                                    {
                                        MessageBox.Show("Lỗi: " + ex12.Message, "*LỖI THÊM LỖI E080*", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    sqlcon_kt.Close();
                                    // An empty so_phut_lam (lookup failed, no row or NULL) counts as 0.
                                    int sotime = so_phut_lam == "" ? 0 : System.Convert.ToInt32(so_phut_lam);
                                    // A minimum of 0, or a value that could not be read, never
                                    // reports. Either branch adds one to so_loi.
                                    if (tgdt < sotime && sotime != 0)
                                    {
                                        if (ketqua == "")
                                        {
                                            ketqua = "Thiếu thời gian: " + sotime;
                                            so_loi = so_loi + 1;
                                        }
                                        else
                                        {
                                            ketqua = ketqua + ", " + "Thiếu thời gian: " + sotime;
                                            so_loi = so_loi + 1;
                                        }

                                    }
                                }
                                // As in HN, batloitrung "0" skips both the clash check and the
                                // simultaneous check.
                                if (loi_trung_gio != "0")
                                {
                                    if (chk_trung_cb.Checked)
                                    {

                                        // Same inclusive overlap as HN mode "1". Here SQL only
                                        // narrows the candidates; the mode pairs below decide
                                        // which ones clash.
                                        string dk_time_tuyen = " ((ngaygiobd >= '" + ngaygiobd + "' AND ngaygiobd <= '" + ngaygiokt + "') OR (ngaygiokt >= '" + ngaygiobd + "' AND ngaygiokt <= '" + ngaygiokt + "') OR (ngaygiobd <= '" + ngaygiobd + "' AND ngaygiokt >= '" + ngaygiobd + "') OR (ngaygiobd <= '" + ngaygiokt + "' AND ngaygiokt >= '" + ngaygiokt + "'))";
                                        // Candidates share the staff code typed in txt_manv, not
                                        // this row's own two codes. They also differ in stt and
                                        // idtt and are not group '1'. Both modes use this one
                                        // query.
                                        string getsql5 = "SELECT * FROM " + lbl_ID_CPU.Text + " WHERE stt <> '" + chuoi_sql(stt) + "' AND (manv = '" + chuoi_sql(txt_manv.Text) + "' OR manvktv = '" + chuoi_sql(txt_manv.Text) + "') AND manhom <>'1' AND idtt <> '" + chuoi_sql(idtt) + "' AND " + dk_time_tuyen;
                                        {
                                            if (Control.ModifierKeys == Keys.Alt)
                                            {
                                                if (MessageBox.Show(getsql5, "OK để copy 11", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                                {
                                                    Clipboard.SetText(getsql5);
                                                }
                                            }
                                        }
                                        SqlCommand sql5 = new SqlCommand(getsql5, sqlcon_kt);
                                        try
                                        {
                                            sqlcon_kt.Open();
                                            SqlDataAdapter adapter5 = new SqlDataAdapter(sql5);
                                            DataTable dt5 = new DataTable();
                                            adapter5.Fill(dt5);
                                            if (dt5.Rows.Count != 0)
                                            {
                                                foreach (DataRow dsr5 in dt5.Rows)
                                                {
                                                    {
                                                        // dem counts candidates over all rows of this run
                                                        // and is shown in lbl_st as progress.
                                                        dem = dem + 1;
                                                        if (so_dong % 20 == 0)
                                                        {
                                                            Thread.Sleep(1);
                                                            Application.DoEvents();
                                                        }
                                                        lbl_st.Text = dem.ToString() + " - " + tendv;
                                                        string manhom1 = dsr5["manhom"].ToString();
                                                        string trung_gio1 = dsr5["batloitrung"].ToString();
                                                        // bd_bd and bd_kt are the candidate's start and end;
                                                        // kt_bd and kt_kt are this row's start and end. The
                                                        // mode pairs below compare them.
                                                        DateTime bd_bd = DateTime.Parse(dsr5["ngaygiobd"].ToString());
                                                        DateTime bd_kt = DateTime.Parse(dsr5["ngaygiokt"].ToString());
                                                        DateTime kt_bd = DateTime.Parse(ngaygiobd);
                                                        DateTime kt_kt = DateTime.Parse(ngaygiokt);
                                                        // Repeats the SQL filters on group and stt before
                                                        // the mode pairs are weighed.
                                                        if (manhom1 != "1" && dsr5["stt"].ToString() != stt)
                                                        {
                                                            // Mode "1" against a "1" candidate accepts the SQL
                                                            // overlap as it is, so spans that only touch count.
                                                            if (loi_trung_gio == "1")
                                                            {
                                                                if (trung_gio1 == "1")
                                                                {
                                                                    // The "Trùng giờ " label is written once. When
                                                                    // ketqua holds no "giờ" the label is added, after ",
                                                                    // " if ketqua already has text; later matches only
                                                                    // add ", ". Two clashes give "Trùng giờ STT: 5 - A,
                                                                    // STT: 9 - B".
                                                                    if (ketqua.IndexOf("giờ") == -1)
                                                                    {
                                                                        if (ketqua == "")
                                                                        {
                                                                            ketqua = ketqua + "Trùng giờ ";
                                                                        }
                                                                        else
                                                                        {
                                                                            ketqua = ketqua + ", " + "Trùng giờ ";
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        ketqua = ketqua + ", ";
                                                                    }
                                                                    ketqua = ketqua + "STT: " + dsr5["STT"].ToString() + " - " + dsr5["sophieu"].ToString();
                                                                    so_loi = so_loi + 1;
                                                                }
                                                                // Mode "1" against a "2" candidate clashes only when
                                                                // the candidate's start lies in this row's span,
                                                                // start included and end excluded. Example: this row
                                                                // runs 08:00 to 08:30 and a candidate starts at
                                                                // 08:30. It passes SQL, but 08:30 > 08:30 is false,
                                                                // so nothing is added.
                                                                if (trung_gio1 == "2")
                                                                {
                                                                    if (kt_bd <= bd_bd && kt_kt > bd_bd)
                                                                    {
                                                                        if (ketqua.IndexOf("giờ") == -1)
                                                                        {
                                                                            if (ketqua == "")
                                                                            {
                                                                                ketqua = ketqua + "Trùng giờ ";
                                                                            }
                                                                            else
                                                                            {
                                                                                ketqua = ketqua + ", " + "Trùng giờ ";
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            ketqua = ketqua + ", ";
                                                                        }
                                                                        ketqua = ketqua + "STT: " + dsr5["STT"].ToString() + " - " + dsr5["sophieu"].ToString();

                                                                        so_loi = so_loi + 1;
                                                                    }
                                                                }
                                                            }
                                                            if (loi_trung_gio == "2")
                                                            {
                                                                // Mode "2" against a "1" candidate clashes only when
                                                                // this row's start lies in the candidate's span,
                                                                // start included and end excluded.
                                                                if (trung_gio1 == "1")
                                                                {
                                                                    if (kt_bd >= bd_bd && kt_bd < bd_kt)
                                                                    {
                                                                        if (ketqua.IndexOf("giờ") == -1)
                                                                        {
                                                                            if (ketqua == "")
                                                                            {
                                                                                ketqua = ketqua + "Trùng giờ ";
                                                                            }
                                                                            else
                                                                            {
                                                                                ketqua = ketqua + ", " + "Trùng giờ ";
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            ketqua = ketqua + ", ";
                                                                        }
                                                                        ketqua = ketqua + "STT: " + dsr5["STT"].ToString() + " - " + dsr5["sophieu"].ToString();

                                                                        so_loi = so_loi + 1;
                                                                    }
                                                                }
                                                                if (trung_gio1 == "2")
                                                                {
                                                                    // Mode "2" against "2" clashes only on equal starts.
                                                                    if (bd_bd == kt_bd)
                                                                    {
                                                                        if (ketqua.IndexOf("giờ") == -1)
                                                                        {
                                                                            if (ketqua == "")
                                                                            {
                                                                                ketqua = ketqua + "Trùng giờ ";
                                                                            }
                                                                            else
                                                                            {
                                                                                ketqua = ketqua + ", " + "Trùng giờ ";
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            ketqua = ketqua + ", ";
                                                                        }
                                                                        ketqua = ketqua + "STT: " + dsr5["STT"].ToString() + " - " + dsr5["sophieu"].ToString();

                                                                        so_loi = so_loi + 1;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex055)
                                        {
                                            MessageBox.Show("Lỗi: " + ex055.Message, "*LỖI CB E055*", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                        sqlcon_kt.Close();
                                    }
                                    // The clash check has closed sqlcon_kt by this point, so the
                                    // Open below finds it closed.
                                    if (chk_dong_thoi_cb.Checked)
                                    {
                                        try
                                        {
                                            string dk_time_tuyen = " AND ((ngaygiobd >= '" + ngaygiobd + "' AND ngaygiobd <= '" + ngaygiokt + "') OR (ngaygiokt >= '" + ngaygiobd + "' AND ngaygiokt <= '" + ngaygiokt + "') OR (ngaygiobd <= '" + ngaygiobd + "' AND ngaygiokt >= '" + ngaygiobd + "') OR (ngaygiobd <= '" + ngaygiokt + "' AND ngaygiokt >= '" + ngaygiokt + "'))";
                                            // Finds rows with the same makcb and an inclusive
                                            // overlap that are not group '1' and have a different
                                            // idtt; HN leaves out the same madv instead.
                                            string getsql6 = "SELECT * FROM " + lbl_ID_CPU.Text + " WHERE makcb ='" + chuoi_sql(idbn) + "' AND manhom <>'1' AND idtt <> '" + chuoi_sql(idtt) + "'"  + dk_time_tuyen;
                                            {
                                                if (Control.ModifierKeys == Keys.Alt)
                                                {
                                                    if (MessageBox.Show(getsql6, "OK để copy 5", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                                    {
                                                        Clipboard.SetText(getsql6);
                                                    }
                                                }
                                            }
                                            SqlCommand sql6 = new SqlCommand(getsql6, sqlcon_kt);
                                            try
                                            {
                                                sqlcon_kt.Open();
                                                SqlDataAdapter adapter6 = new SqlDataAdapter(sql6);
                                                DataTable dt6 = new DataTable();
                                                adapter6.Fill(dt6);
                                                if (dt6.Rows.Count != 0)
                                                {
                                                    foreach (DataRow dsr6 in dt6.Rows)
                                                    {
                                                        if (so_dong % 20 == 0)
                                                        {
                                                            Thread.Sleep(1);
                                                            Application.DoEvents();
                                                        }
                                                        lbl_dv.Text = stt.ToString() + " - " + tendv;
                                                        {
                                                            // The label "Thực hiện đồng thời: " comes before the
                                                            // first simultaneous entry, after ", " when ketqua
                                                            // already holds text; later entries follow ", ".
                                                            if (ketqua != "")
                                                            {
                                                                if (ketqua.IndexOf("đồng") == -1)
                                                                {
                                                                    ketqua = ketqua + ", " + "Thực hiện đồng thời: ";
                                                                }
                                                                else
                                                                {
                                                                    ketqua = ketqua + ", ";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ketqua = ketqua + "Thực hiện đồng thời: ";
                                                            }
                                                            ketqua = ketqua + "STT: " + dsr6["STT"].ToString() + " - " + dsr6["sophieu"].ToString();
                                                            so_loi = so_loi + 1;
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception ex777)
                                            {
                                                MessageBox.Show("Lỗi: " + ex777.Message, "*LỖI KT_DT_E002*", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            }
                                            sqlcon_kt.Close();
                                        }
                                        catch (Exception e050)
                                        {
                                            MessageBox.Show("Lỗi: " + e050.Message, "*LỖI E_DT_050*", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                    }
                                }
                                // Every finding of the row, with or without the clash and
                                // simultaneous checks, is written to ketqua.
                                if (ketqua != "")
                                {
                                    // One UPDATE per row with findings, written as soon as the row
                                    // is done; rows without findings keep the empty ketqua set at
                                    // the start.
                                    string upketqua = "UPDATE " + lbl_ID_CPU.Text + " set ketqua = N'" + chuoi_sql(ketqua) + "' WHERE stt= '" + chuoi_sql(stt) + "'";
                                    // Holding Alt shows the update text before it runs and offers
                                    // to copy it.
                                    if (Control.ModifierKeys == Keys.Alt)
                                    {
                                        if (MessageBox.Show(upketqua, "OK để 6", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                        {
                                            Clipboard.SetText(upketqua);
                                        }
                                    }
                                    // This update has no catch of its own, so a failure ends the
                                    // CB loop through the outer catch.
                                    sqlcon_kt.Open();
                                    SqlCommand up_sql = new SqlCommand(upketqua, sqlcon_kt);
                                    up_sql.ExecuteNonQuery();
                                    sqlcon_kt.Close();
                                }

                            }
                        }
                        if (loai_kt == "BN")
                        {
                            richTextBox_loi.Text = trung_gio + dong_thoi;
                        }
                    }
                }
                catch (Exception ex176)
                {
                    MessageBox.Show("Lỗi: " + ex176.Message, "*LỖI THỰC THI E176*", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                sqlcl.Close();
            }
            if (loai_kt == "HN")
            {
                lbl_st.Text = "Thực hiện kiểm tra xong";
            }
            if (loai_kt == "CB")
            {
                lbl_dv.Text = "Thực hiện kiểm tra xong";
            }
            Thread.Sleep(100);
            Application.DoEvents();
            // Turns the five buttons back on before any closing dialog appears.
            mo_btn();
            // Picks the outcome from so_loi and so_dong: no rows and no findings means an empty
            // run, rows without findings a clean run, and rows with findings an offer to filter.
            if (so_loi == 0 && so_dong !=0)
            {
                MessageBox.Show(" $_$_$_$__XIN CHÚC MỪNG BẠN__$_$_$_$ \r\n \r\n QUÁ TRÌNH KIỂM TRA KHÔNG PHÁT HIỆN LỖI", "THÔNG BÁO", MessageBoxButtons.OK);
            }
            else if(so_loi != 0 && so_dong!=0)
            {
                // With chk_khong_hoi ticked no prompt appears, and the grid keeps the data loaded
                // before the checks, without this run's ketqua values.
                if (chk_khong_hoi.Checked == false)
                {
                    if (MessageBox.Show("Chương trình phát hiện " + so_loi + " lỗi. Bạn có muốn lọc lỗi không?", "CÓ LỖI KHI KIỂM TRA", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        Thread.Sleep(1000);
                        Application.DoEvents();
                        // loc_loi shows only rows with a non-empty ketqua. Cancel instead reloads
                        // all rows so the new findings appear in the grid.
                        loc_loi(loai_kt);
                    }
                    else
                    {
                        dua_ra_dataGridView(loai_kt);
                    }
                }
            }
            else if (so_loi == 0 && so_dong == 0)
            {
                MessageBox.Show("KHÔNG CÓ DỊCH VỤ THEO YÊU CẦU BẠN ĐÃ CHỌN", "THÔNG BÁO", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Reloads the grid for the given mode with only the rows whose ketqua is not empty. For
        /// "HN" the rows are further limited to the department in lbl_ma_khoa when cbo_khoa_all has
        /// a selection.
        /// </summary>
        public void loc_loi(string loai)
        {
            try
            {
                SqlConnection sqlc = new SqlConnection(connectstringgiamdinh);
                // ketqua <> '' also leaves out rows whose ketqua is NULL, since that comparison is
                // not true for NULL in SQL.
                string loi_sql = "SELECT * FROM " + lbl_ID_CPU.Text + " WHERE ketqua <> ''";
                sqlc.Open();
                // A mode other than "CB" or "HN" opens the connection but runs no query and
                // changes no grid.
                if (loai == "CB")
                {
                    SqlDataAdapter sqlda = new SqlDataAdapter(loi_sql, sqlc);
                    DataTable dtb = new DataTable();
                    sqlda.Fill(dtb);
                    dataGridView_cls_cb.DataSource = dtb;
                }
                if (loai == "HN")
                {
                    // The makhoa filter uses the text of lbl_ma_khoa, not the combo's own text;
                    // the combo only decides whether the filter applies.
                    if (cbo_khoa_all.Text != "")
                    {
                        loi_sql = "SELECT * FROM " + lbl_ID_CPU.Text + " WHERE  ketqua <> '' AND makhoa = '" + chuoi_sql(lbl_ma_khoa.Text) + "'";
                    }
                    SqlDataAdapter sqlda = new SqlDataAdapter(loi_sql, sqlc);
                    DataTable dtb = new DataTable();
                    sqlda.Fill(dtb);
                    dataGridView_xem_ngay.DataSource = dtb;
                }
                // An exception skips this Close and goes straight to the message.
                sqlc.Close();
            }
            catch (Exception ex123)
            {
                MessageBox.Show("Không thực hiện được câu lệnh truy vấn. Lỗi: " + ex123.Message, "LỖI KHI LỌC LỖI EL_12", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Turns off the five buttons that mo_btn turns back on; kiem_tra calls mo_btn when it
        /// ends.
        /// </summary>
        public void khoa_btn()
        {
            bnt_nap_ngay.Enabled = false;
            button_xem_cb.Enabled = false;
            btn_kiem_tra_ngay.Enabled = false;
            btn_loc_loi_all.Enabled = false;
            button_kt_cb.Enabled = false;
        }

        /// <summary>
        /// Turns back on the buttons khoa_btn turned off.
        /// </summary>
        public void mo_btn()
        {
            bnt_nap_ngay.Enabled = true;
            button_xem_cb.Enabled = true;
            btn_kiem_tra_ngay.Enabled = true;
            btn_loc_loi_all.Enabled = true;
            button_kt_cb.Enabled = true;
        }

        /// <summary>
        /// Shows the working table by start time: "HN" every row in dataGridView_xem_ngay, "CB" the
        /// rows where txt_manv.Text is manv or manvktv in dataGridView_cls_cb.
        /// </summary>
        public void dua_ra_dataGridView(string loai)
        {
            try
            {
                SqlConnection sqlc = new SqlConnection(connectstringgiamdinh);
                // stt breaks ties between equal start times, so repeated loads list rows in the
                // same order.
                string xem_sql = "SELECT * FROM " + lbl_ID_CPU.Text + " ORDER BY ngaygiobd, stt";
                if (loai == "CB")
                {
                    xem_sql = "SELECT * FROM " + lbl_ID_CPU.Text + " WHERE manv = @manv OR manvktv = @manv ORDER BY ngaygiobd, stt";
                }
                SqlDataAdapter sqlda = new SqlDataAdapter(xem_sql, sqlc);
                // The parameter is added in both modes, and the HN query does not refer to it. In
                // CB mode a blank txt_manv matches rows whose codes are empty strings.
                sqlda.SelectCommand.Parameters.AddWithValue("@manv", txt_manv.Text);
                DataTable dtb = new DataTable();
                sqlda.Fill(dtb);
                // A loai other than "HN" or "CB" fills the table and shows it in no grid.
                if (loai == "HN")
                {
                    dataGridView_xem_ngay.DataSource = dtb;
                }
                if (loai == "CB")
                {
                    dataGridView_cls_cb.DataSource = dtb;
                }
            }
            catch (Exception ex124)
            {
                MessageBox.Show("Không thực hiện được câu lệnh truy vấn. Lỗi: " + ex124.Message, "LỖI KHI XEM LỊCH EL_13", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Drops and creates again the working table named by lbl_ID_CPU.Text in the review
        /// database, with stt numbering the rows and every column nap_ngay fills and kiem_tra
        /// writes.
        /// </summary>
        public void tao_tabel_temp()
        {
            // Brackets the name and doubles any ] inside it, so the text forms one identifier;
            // ab]c becomes [ab]]c].
            string ten_bang = "[" + lbl_ID_CPU.Text.Replace("]", "]]") + "]";
            // OBJECT_ID gets the bare name as a parameter, and the DROP runs only when a user
            // table by that name exists; the CREATE then runs in the same batch either way. The
            // rebuilt table's stt numbering starts again from 1.
            string tao_sql = "IF OBJECT_ID(@ten_bang, N'U') IS NOT NULL DROP TABLE " + ten_bang + "\r\n CREATE TABLE " + ten_bang
                + " (stt int IDENTITY(1,1) NOT NULL PRIMARY KEY, idtt varchar(50) NULL, makcb varchar(20) NULL, ngaychidinh datetime NULL, ngaygiobd datetime NULL, ngaygiokt datetime NULL,"
                + " sophieu varchar(30) NULL, manv varchar(20) NULL, manvktv varchar(20) NULL, tenhh nvarchar(500) NULL, madv varchar(50) NULL, mahh varchar(20) NULL, manhom varchar(5) NULL,"
                + " batloitrung varchar(5) NULL, ngayravien datetime NULL, so_phut_lam int NULL, mamay varchar(50) NULL, makhoa varchar(10) NULL, madoituong varchar(10) NULL, ngay_dk datetime NULL,"
                + " ketqua nvarchar(max) NULL, trung nvarchar(max) NULL, dongthoi nvarchar(max) NULL)";
            // using closes the connection even when the command throws. The exception itself goes
            // to the caller, since nothing here catches it.
            using (SqlConnection sqlc = new SqlConnection(connectstringgiamdinh))
            using (SqlCommand tao = new SqlCommand(tao_sql, sqlc))
            {
                tao.Parameters.AddWithValue("@ten_bang", lbl_ID_CPU.Text);
                sqlc.Open();
                tao.ExecuteNonQuery();
            }
        }
    }
}
