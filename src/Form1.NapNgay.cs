/*
 * Reads result rows for a date range from the HIS database and copies those that pass a catalog
 * check into a table in the giamdinh database. nap_ngay runs up to two read passes, chosen by
 * cbo_loai_kt_all: one over ketquacls results and one over phauthuat records. Each row's madv is
 * looked up in DM_TT39, and each qualifying row becomes an INSERT statement whose text values go
 * through sql_chuoi. The statements are appended to one string and sent as a single batch after
 * both passes. The loai argument picks the date source and which label shows progress.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using Action = System.Action;
using static KIemTraHoSoV6.Form1;
using KIemTraHoSoV6;
using Microsoft.VisualBasic.Devices;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using System.Collections.Concurrent;
using System.Globalization;

namespace KIemTraHoSoV6
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' T-SQL literal; for
        /// example, O'Neil becomes O''Neil. A null value throws here.
        /// </summary>
        private static string sql_chuoi(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// loai "CB" limits the load to the one day typed in txt_ngay_cb. loai "HN" reports
        /// progress in lbl_st; other values only update lbl_dv. Most failures are caught and shown
        /// in message boxes, so the method returns normally.
        /// </summary>
        public void nap_ngay(string loai)
        {


            // This giamdinh connection is opened only at the end, and only when at least one
            // INSERT statement was built.
            SqlConnection myConnection2 = new SqlConnection(connectstringgiamdinh);
            try
            {
                // Both helpers run before any reading. If either throws, the outer catch ends the
                // load and nothing is queried.
                tao_tabel_temp();
                dua_ra_dataGridView(loai);
                // The day pickers are read by Value: their Text stays empty until the "Xem ngày" tab
                // has been shown, and "CB" passes here too. txt_ngay_cb must show dd/MM/yyyy text or
                // ParseExact throws and the outer catch ends the whole load. For example,
                // "05/03/2024" becomes "2024-03-05", which CONVERT style 120 accepts.
                string ngay_start = dateTimePicker_tu_ngay_xem.Value.ToString("yyyy-MM-dd");
                string ngay_end = dateTimePicker_den_ngay_xem.Value.ToString("yyyy-MM-dd");
                if (loai == "CB")
                {
                    ngay_start = DateTime.ParseExact(txt_ngay_cb.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
                    // For CB the range collapses to that single day, so the queries cover 00:00:00
                    // to 23:59:59 of it.
                    ngay_end = ngay_start;
                }

                // rows_read is shared by both passes. It drives the 20-row UI pump and the no-data
                // message. ins_all collects the INSERT statements from both passes.
                int rows_read = 0;
                string ins_all = "";
                // The first pass runs only for an empty choice, "Tất cả" or "CĐHA-TDCN". The first
                // two choices run both passes, and any other text skips this pass.
                if (cbo_loai_kt_all.Text == "" || cbo_loai_kt_all.Text == "Tất cả" || cbo_loai_kt_all.Text == "CĐHA-TDCN")
                {

                    string ngay_th = "kq.ngayth";
                    string ss_kq = "SELECT  " + ngay_th + " ngaygiobd, kq.ngaylam ngaygiokt,tt.ngay ngaychidinh, kq.makcb, dm.tendichvu tenhh, kq.manvlam manv, kq.maktvlam manvktv, mamay,tt.sophieu, tt.sophieu sophieutt, kq.mahh,'' ketquakt, dm.mabhyt madv ,tt.ngay ngaychidinh, kq.mathanhtoanct idtt, dkrv.ngay ngayrv, kq.InstrumentID, tt.makk makkn, dk.ngaydk ngay_dk";
                    string ss_kqf = " FROM ketquacls kq JOIN dmdichvu dm on dm.mahh = kq.mahh JOIN thanhtoan tt on tt.mathanhtoan = kq.mathanhtoan FULL JOIN dmmaycls on dmmaycls.InstrumentID = kq.InstrumentID LEFT JOIN dangkyravien dkrv ON dkrv.makcb = tt.makcb JOIN dangky dk ON dk.makcb = tt.makcb ";
                    // In T-SQL, AND binds tighter than OR, so a row matches when ngayth is in the
                    // range or ngaylam is in the range. It must also have a null ngaykhopBC and a
                    // payment with a thanhtoanct row where tienbh<>'0'. Style 120 reads the
                    // embedded 'yyyy-MM-dd hh:mi:ss' text.
                    string ss_kqw = " WHERE ((kq.ngayth >= CONVERT(datetime,'" + ngay_start + " 00:00:00',120) AND kq.ngayth <= CONVERT(datetime,'" + ngay_end + " 23:59:59',120)) OR (kq.ngaylam >= CONVERT(datetime,'" + ngay_start + " 00:00:00',120)) AND kq.ngaylam <= CONVERT(datetime,'" + ngay_end + " 23:59:59',120)) AND ngaykhopBC IS NULL AND tt.mathanhtoan in (select mathanhtoan from thanhtoanct where tienbh<>'0') ORDER BY " + ngay_th;

                    string sql_kq = ss_kq + "\r\n" + ss_kqf + "\r\n" + ss_kqw;
                    // This equals Keys.Alt only when Alt alone is held. The query is then shown,
                    // and can be copied, before it runs.
                    if (ModifierKeys == Keys.Alt)
                    {
                        if (MessageBox.Show(sql_kq, "OK để copy 19", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Clipboard.SetText(sql_kq);
                        }
                    }
                    SqlConnection myConnection = new SqlConnection(connectstringHIS);
                    SqlCommand MyCommand2 = new SqlCommand(sql_kq, myConnection);
                    try
                    {
                        myConnection.Open();




                        SqlDataAdapter MyDA = new SqlDataAdapter();
                        MyDA.SelectCommand = MyCommand2;
                        DataTable table = new DataTable();
                        // Fill loads the whole result into memory before the loop. The HIS
                        // connection stays open until the pass ends.
                        MyDA.Fill(table);
                        if (table.Rows.Count != 0)
                        {

                            int j = 0;
                            // The button is enabled once this pass returns any rows, even if none
                            // of them is inserted later.
                            button_kt_cb.Enabled = true;
                            // One giamdinh connection is reused for every row's catalog lookup. It
                            // is opened and closed around each lookup.
                            SqlConnection myConnectiondg = new SqlConnection(connectstringgiamdinh);
                            string sqlkiemtrapt;
                            foreach (DataRow dr in table.Rows)
                            {
                                rows_read++;
                                j++;
                                try
                                {
                                    string idtt = dr["idtt"].ToString();
                                    // DateTime.Parse uses the current culture. A null column
                                    // becomes "" and Parse throws, which sends the row to the
                                    // per-row catch and skips it. The dates are reformatted as
                                    // yyyy-MM-dd HH:mm:ss so they can go into the INSERT without
                                    // escaping.
                                    string ngay_dk = DateTime.Parse(dr["ngay_dk"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaychidinh = DateTime.Parse(dr["ngaychidinh"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaygiobd = DateTime.Parse(dr["ngaygiobd"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaygiokt = DateTime.Parse(dr["ngaygiokt"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string sophieu = dr["sophieu"].ToString();
                                    string manv = dr["manv"].ToString();
                                    string manvktv = dr["manvktv"].ToString();
                                    string tenhh = dr["tenhh"].ToString();
                                    // Spaces and tabs are removed before the lookup and the
                                    // insert; for example, "AB 12\t" becomes "AB12".
                                    string madv = dr["madv"].ToString().Replace(" ", "").Replace("\t", "");
                                    string mahh = dr["mahh"].ToString();
                                    string makcb = dr["makcb"].ToString();
                                    string InstrumentID = dr["InstrumentID"].ToString();
                                    string makkn = dr["makkn"].ToString();
                                    // ngayrv comes from a LEFT JOIN and may be null. A failed
                                    // parse keeps the 1900-01-01 default instead of skipping the
                                    // row.
                                    string ngayrv = "1900-01-01 00:00:00";
                                    try
                                    {
                                        ngayrv = DateTime.Parse(dr["ngayrv"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    catch { }




                                    // This lookup is parameterized. Only the first matching
                                    // catalog row is read.
                                    sqlkiemtrapt = "SELECT * FROM DM_TT39 WHERE ma_dv=@ma_dv";
                                    string manhom = "";
                                    string  batloitrung = "";
                                    string so_phut_lam = "";
                                    // In this pass Open sits outside the lookup's try. If it
                                    // fails, the per-row catch shows E023, offers the query, and
                                    // skips the row.
                                    myConnectiondg.Open();
                                    try
                                    {
                                        SqlCommand command_kiemtrapt = new SqlCommand(sqlkiemtrapt, myConnectiondg);
                                        command_kiemtrapt.Parameters.AddWithValue("@ma_dv", madv);
                                        SqlDataReader ReadLoadCommand_kiemtrapt = command_kiemtrapt.ExecuteReader();
                                        if (ReadLoadCommand_kiemtrapt.Read())
                                        {
                                            manhom = ReadLoadCommand_kiemtrapt["MN_5937"].ToString();

                                            batloitrung = ReadLoadCommand_kiemtrapt["bat_loi_trung"].ToString();
                                            so_phut_lam = ReadLoadCommand_kiemtrapt["so_phut_lam"].ToString();


                                        }
                                        else
                                        {
                                            // Without a catalog row all three fields stay "". The
                                            // row is then left out by the rule below, and only
                                            // this note in richTextBox_sql records it.
                                            richTextBox_sql.Text = richTextBox_sql.Text + "\r\n" + madv + " - " + tenhh + " (Không có mã nhóm) \r\n" + sqlkiemtrapt;
                                        }

                                    }
                                    catch (Exception ex)
                                    {

                                        MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E0074*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    // The connection is closed after each lookup, because Open
                                    // throws on a connection that is already open and the next row
                                    // calls Open again.
                                    myConnectiondg.Close();

                                    // A row is kept only when idtt is non-empty, manhom is not "1"
                                    // and batloitrung is non-empty. For example, manhom "2" with
                                    // batloitrung "X" is kept, while manhom "1" is dropped.
                                    if (idtt != "" && manhom != "1" && batloitrung != "")
                                    {
                                        // The target table is named by the text of lbl_ID_CPU,
                                        // used as it stands. Text values pass through sql_chuoi.
                                        // tenhh gets the N prefix so its Unicode characters are
                                        // kept. The leading space keeps the appended statements
                                        // apart.
                                        string ins = $" INSERT INTO {lbl_ID_CPU.Text} (idtt,makcb, ngaychidinh, ngaygiobd, ngaygiokt,sophieu, manv, manvktv, tenhh,madv, mahh,manhom,batloitrung,ngayravien,so_phut_lam,mamay,makhoa,ngay_dk) VALUES ('{sql_chuoi(idtt)}','{sql_chuoi(makcb)}','{ngaychidinh}','{ngaygiobd}','{ngaygiokt}','{sql_chuoi(sophieu)}','{sql_chuoi(manv)}','{sql_chuoi(manvktv)}',N'{sql_chuoi(tenhh)}','{sql_chuoi(madv)}','{sql_chuoi(mahh)}','{sql_chuoi(manhom)}','{sql_chuoi(batloitrung)}','{ngayrv}','{sql_chuoi(so_phut_lam)}','{sql_chuoi(InstrumentID)}','{sql_chuoi(makkn)}','{ngay_dk}') ";
                                        // This shows the running count, id and name. For CB it is
                                        // replaced just below by the pass progress.
                                        lbl_dv.Text = rows_read.ToString() + " - " + idtt + " - " + tenhh;

                                        // Progress reads total/position; for example, the 40th of
                                        // 150 rows shows "150/40". j counts skipped rows too.
                                        if (loai == "HN")
                                        {
                                            lbl_st.Text = "Thực hiên nạp dữ liệu CDHA-TDCN: " + table.Rows.Count.ToString() + "/" + j.ToString();
                                        }
                                        if (loai == "CB")
                                        {
                                            lbl_dv.Text = "Thực hiên nạp dữ liệu CDHA-TDCN: " + table.Rows.Count.ToString() + "/" + j.ToString();
                                        }
                                        // About every 20 rows the UI is pumped so the progress
                                        // labels repaint during this long synchronous loop.
                                        // rows_read counts every row read, including skipped
                                        // ones, so the step falls on read rows and not on inserted
                                        // ones.
                                        if (rows_read % 20 == 0)
                                        {
                                            Thread.Sleep(1);
                                            Application.DoEvents();
                                        }
                                        // Nothing is written yet; the statement waits in ins_all
                                        // until both passes have finished.
                                        ins_all += ins;
                                    }
                                }
                                catch (Exception ex)
                                {

                                    // A failed row shows the error, then offers to copy this
                                    // pass's query, and the loop moves on to the next row. Every
                                    // failing row therefore opens two dialogs.
                                    MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E023*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (MessageBox.Show(sql_kq, "5 (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                    {
                                        Clipboard.SetText(sql_kq);
                                    }

                                }

                            }




                        }

                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show(sql_kq + "\r\n" + ex.Message, "*LỖI E032*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    myConnection.Close();
                }
                // The second pass runs for an empty choice, "Tất cả" or "Phẫu thuật - Thủ thuật".
                // Errors in the first pass are caught, so they do not stop it.
                if (cbo_loai_kt_all.Text == "" || cbo_loai_kt_all.Text == "Tất cả" || cbo_loai_kt_all.Text == "Phẫu thuật - Thủ thuật")
                {
                    string ss_pt = "SELECT pt.ngaybatdaumo ngaygiobd, pt.ngayketthucmo ngaygiokt, pt.makcb, dm.tendichvu tenhh, ptth.manv,tt.ngay ngaychidinh,'' manvktv, pt.sophieu, pt.sophieu sophieutt, pt.mahh, dm.mabhyt madv, tt.mathanhtoan idtt,dkrv.ngay ngayrv,'' InstrumentID, tt.makk makkn, dk.madoituong,dk.ngaydk ngay_dk ";
                    // The inner JOIN to phauthuatthuchien returns one row per matching performer
                    // row, so one procedure can yield several rows, each with its own manv.
                    // Because of the LEFT JOIN, dmdichvu columns may be empty.
                    string ss_ptf = " FROM phauthuat pt LEFT JOIN dmdichvu dm on dm.mahh = pt.mahh JOIN phauthuatthuchien ptth on ptth.maphauthuat = pt.maphauthuat JOIN thanhtoan tt on tt.mathanhtoan = pt.mathanhtoan LEFT JOIN dangkyravien dkrv ON dkrv.makcb = tt.makcb JOIN dangky dk on dk.makcb = tt.makcb ";
                    // Here both range checks are fully parenthesized, and there is no ngaykhopBC
                    // filter.
                    string ss_ptw = " WHERE  ((pt.ngaybatdaumo >= CONVERT(datetime,'" + ngay_start + " 00:00:00',120) AND pt.ngaybatdaumo <= CONVERT(datetime,'" + ngay_end + " 23:59:59',120)) OR (pt.ngayketthucmo >= CONVERT(datetime,'" + ngay_start + " 00:00:00',120) AND pt.ngayketthucmo <= CONVERT(datetime,'" + ngay_end + " 23:59:59',120))) AND tt.mathanhtoan in (select mathanhtoan from thanhtoanct where tienbh<>'0') ORDER BY pt.ngaybatdaumo";

                    string sql_pt = ss_pt + "\r\n" + ss_ptf + "\r\n" + ss_ptw;
                    if (ModifierKeys == Keys.Alt)
                    {
                        if (MessageBox.Show(sql_pt, "OK để copy SQL_CODE_PTTT", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Clipboard.SetText(sql_pt);
                        }
                    }
                    SqlConnection myConnection_ptth = new SqlConnection(connectstringHIS);
                    SqlCommand MyCommand2_ptth = new SqlCommand(sql_pt, myConnection_ptth);
                    // This Open sits outside the try. A failure goes to the outer catch, which
                    // skips the batch write, so first-pass statements are not saved either.
                    myConnection_ptth.Open();



                    try
                    {






                        SqlDataAdapter MyDA_ptth = new SqlDataAdapter();
                        MyDA_ptth.SelectCommand = MyCommand2_ptth;
                        DataTable table_ptth = new DataTable();
                        MyDA_ptth.Fill(table_ptth);

                        if (table_ptth.Rows.Count != 0)
                        {

                            int i_st = 0;
                            // This works like the first pass's lookup connection: it is opened and
                            // closed once per row.
                            SqlConnection myConnectiondg = new SqlConnection(connectstringgiamdinh);
                            string sqlkiemtrapt;
                            foreach (DataRow dr in table_ptth.Rows)
                            {
                                rows_read++;
                                i_st++;

                                try
                                {
                                    string idtt = dr["idtt"].ToString();
                                    string ngay_dk = DateTime.Parse(dr["ngay_dk"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaychidinh = DateTime.Parse(dr["ngaychidinh"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaygiobd = DateTime.Parse(dr["ngaygiobd"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string ngaygiokt = DateTime.Parse(dr["ngaygiokt"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    string sophieu = dr["sophieu"].ToString();
                                    string manv = dr["manv"].ToString();
                                    string manvktv = dr["manvktv"].ToString();
                                    string tenhh = dr["tenhh"].ToString();
                                    string madv = dr["madv"].ToString().Replace(" ", "").Replace("\t", "");
                                    string mahh = dr["mahh"].ToString();
                                    string makcb = dr["makcb"].ToString();
                                    string InstrumentID = dr["InstrumentID"].ToString();
                                    string makkn = dr["makkn"].ToString();
                                    // madoituong is read only in this pass and fills an extra
                                    // column in the INSERT.
                                    string madoituong = dr["madoituong"].ToString();
                                    string ngayrv = "1900-01-01 00:00:00";
                                    try
                                    {
                                        ngayrv = DateTime.Parse(dr["ngayrv"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    catch { }





                                    sqlkiemtrapt = "SELECT * FROM DM_TT39 WHERE ma_dv=@ma_dv";
                                    string manhom = "";
                                    string batloitrung = "";
                                    string so_phut_lam = "";

                                    try
                                    {
                                        SqlCommand command_kiemtrapt = new SqlCommand(sqlkiemtrapt, myConnectiondg);
                                        command_kiemtrapt.Parameters.AddWithValue("@ma_dv", madv);
                                        // Here Open is inside the try. A failure shows E0075,
                                        // leaves the fields empty and drops the row without the
                                        // query dialog.
                                        myConnectiondg.Open();
                                        SqlDataReader ReadLoadCommand_kiemtrapt = command_kiemtrapt.ExecuteReader();
                                        if (ReadLoadCommand_kiemtrapt.Read())
                                        {
                                            manhom = ReadLoadCommand_kiemtrapt["MN_5937"].ToString();

                                            batloitrung = ReadLoadCommand_kiemtrapt["bat_loi_trung"].ToString();
                                            so_phut_lam = ReadLoadCommand_kiemtrapt["so_phut_lam"].ToString();


                                        }
                                        else
                                        {
                                            richTextBox_sql.Text = richTextBox_sql.Text + "\r\n" + madv + " - " + tenhh + " (Không có mã nhóm) \r\n" + sqlkiemtrapt;
                                        }

                                    }
                                    catch (Exception ex)
                                    {

                                        MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E0075*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    myConnectiondg.Close();
                                    // Unlike the first pass, idtt is not checked. Only manhom and
                                    // batloitrung decide.
                                    if (manhom != "1" && batloitrung != "")
                                    {
                                        // The leading CRLF separates this statement from the one
                                        // before. The column list adds madoituong.
                                        string ins = $"\r\n INSERT INTO {lbl_ID_CPU.Text} (idtt,makcb, ngaychidinh, ngaygiobd, ngaygiokt,sophieu, manv, manvktv, tenhh,madv, mahh,manhom,batloitrung,ngayravien,so_phut_lam,mamay,makhoa,madoituong,ngay_dk) VALUES ('{sql_chuoi(idtt)}','{sql_chuoi(makcb)}','{ngaychidinh}','{ngaygiobd}','{ngaygiokt}','{sql_chuoi(sophieu)}','{sql_chuoi(manv)}','{sql_chuoi(manvktv)}',N'{sql_chuoi(tenhh)}','{sql_chuoi(madv)}','{sql_chuoi(mahh)}','{sql_chuoi(manhom)}','{sql_chuoi(batloitrung)}','{ngayrv}','{sql_chuoi(so_phut_lam)}','{sql_chuoi(InstrumentID)}','{sql_chuoi(makkn)}','{sql_chuoi(madoituong)}','{ngay_dk}') ";
                                        // Progress uses i_st, which counts this pass's rows only,
                                        // in the same total/position form.
                                        if (loai == "HN")
                                        {
                                            lbl_st.Text = "Thực hiên nạp dữ liệu PTTT: " + table_ptth.Rows.Count.ToString() + "/" + i_st.ToString();
                                        }
                                        if (loai == "CB")
                                        {
                                            lbl_dv.Text = "Thực hiên nạp dữ liệu PTTT: " + table_ptth.Rows.Count.ToString() + "/" + i_st.ToString();
                                        }
                                        if (rows_read % 20 == 0)
                                        {
                                            Thread.Sleep(1);
                                            Application.DoEvents();
                                        }
                                        ins_all += ins;
                                    }
                                }
                                catch (Exception ex)
                                {

                                    // Same handling as the first pass: the row is skipped after
                                    // the error and an offer to copy sql_pt.
                                    MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E021*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (MessageBox.Show(sql_pt, "7 (OK để copy)", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                    {
                                        Clipboard.SetText(sql_pt);
                                    }
                                }

                            }




                        }
                        // rows_read counts rows read in both passes, so the message appears only
                        // when neither pass returned any rows. It is checked only when this pass
                        // runs.
                        if (rows_read == 0)
                        {
                            MessageBox.Show("Không có dữ liệu trong khoảng báo cáo", "Thông báo");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E015*", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    myConnection_ptth.Close();

                }
                // The write happens only when either pass built at least one statement.
                if (ins_all != "")
                {
                    myConnection2.Open();
                    try
                    {
                        // All collected statements go in one command text, so SQL Server receives
                        // them as a single batch.
                        SqlCommand MyCommand_ins_all = new SqlCommand(ins_all, myConnection2);
                        MyCommand_ins_all.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi: " + ex.Message, "*LỖI INSERT 2*", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // On failure the batch text replaces the notes in richTextBox_sql, and it
                        // is offered for copying.
                        richTextBox_sql.Text = ins_all;
                        if (MessageBox.Show(ins_all, "OK để copy", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Clipboard.SetText(ins_all);
                        }
                    }
                    myConnection2.Close();
                }

            }
            catch (Exception ex)
            {

                // This catches failures outside the per-row handlers, such as the two setup
                // helpers, parsing txt_ngay_cb, the second-pass Open and opening the giamdinh
                // connection.
                MessageBox.Show("Lỗi: " + ex.Message, "*LỖI THỰC THI E_ALL_01*", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
