using System;
using System.Windows.Forms;

namespace KiemTraHoSoV6
{
    public class KiemTraThuocVatTuHelper
    {
        /// <summary>
        /// Kiểm tra từng dòng thuốc / vật tư (cột của Get_Thuoc_VatTu): thiếu ngày y lệnh, phiếu chưa
        /// ký, chỉ định vào ngày nghỉ của bác sĩ, bác sĩ đang phẫu thuật cho bệnh nhân khác lúc chỉ định.
        /// </summary>
        public string KiemTraThuocVatTu(DataGridView dgv, string connectionHIS, string dbGiamDinh, string ID_CPU, string makcb)
        {
            var sb = new System.Text.StringBuilder();
            int rowCount = dgv.RowCount;

            // Stops one short of RowCount: the last row is the grid's blank new-entry row.
            for (int i = 0; i < rowCount - 1; i++)
            {
                var row = dgv.Rows[i];

                string stt = row.Cells["stt"].Value?.ToString() ?? "";
                string sophieu = row.Cells["sophieu"].Value?.ToString() ?? "";
                string ten = row.Cells["tenbhyt"].Value?.ToString() ?? "";
                string mabhyt = row.Cells["mabhyt"].Value?.ToString() ?? "";
                string daky = row.Cells["daky"].Value?.ToString().Trim() ?? "";
                string ngayXinNghi = row.Cells["NGAY_XIN_NGHI"].Value?.ToString() ?? "";
                string mabschidinh = row.Cells["mabschidinh"].Value?.ToString() ?? "";
                string tenbschidinh = row.Cells["bschidinh"].Value?.ToString() ?? "";
                bool coNgayYLenh = DateTime.TryParse(row.Cells["ngay"].Value?.ToString(), out DateTime ngayYLenh);

                if (!coNgayYLenh) sb.AppendLine($"STT {stt} | Phiếu {sophieu} | {ten} ({mabhyt}) → ❌ Thiếu NGÀY Y LỆNH");
                if (daky == "") sb.AppendLine($"STT {stt} | Phiếu {sophieu} | {ten} ({mabhyt}) → ❌ Phiếu chưa ký số");

                // NGAY_XIN_NGHI holds the doctor's leave days as yyyyMMdd text.
                if (coNgayYLenh && !string.IsNullOrEmpty(ngayXinNghi) && ngayXinNghi.Contains(ngayYLenh.ToString("yyyyMMdd")))
                    sb.AppendLine($"STT {stt} | Phiếu {sophieu} | {ten} ({mabhyt}) → ❌ Chỉ định vào ngày nghỉ ({ngayYLenh:dd/MM/yyyy})");

                if (coNgayYLenh && !string.IsNullOrEmpty(mabschidinh))
                {
                    string ketQuaBacSiDungPT = HamDungChung.KiemTraChiDinhDangPhauThuat(
                        ID_CPU, HamDungChung.ChangeDatabase(connectionHIS, dbGiamDinh), ngayYLenh, mabschidinh, makcb);
                    if (!string.IsNullOrEmpty(ketQuaBacSiDungPT))
                        sb.AppendLine($"STT {stt} | Ngày {ngayYLenh:dd/MM/yyyy HH:mm} | Phiếu {sophieu} | {ten} → ❌ Bác sĩ {tenbschidinh}: chỉ định [{ten}] {ketQuaBacSiDungPT}");
                }
            }
            return sb.ToString();
        }
    }
}
