using System;
using System.Windows.Forms;

namespace KiemTraHoSoV6
{
    public static class KiemTraDongThoiHelper
    {
        /// <summary>
        /// Hai dịch vụ có khoảng [ngayth, ngaytraKQ] chồng nhau (mỗi dịch vụ bắt đầu trước khi dịch
        /// vụ kia kết thúc) là thực hiện đồng thời, trừ khi một trong hai cho phép đồng thời
        /// (cho_phep_dong_thoi = 1) hoặc làm dài ngày (lam_dai_ngay = 1); "" khi không có.
        /// </summary>
        public static string KiemTraDongThoi(DataGridView dgv)
        {
            var sb = new System.Text.StringBuilder();
            int rowCount = dgv.RowCount;

            for (int i = 0; i < rowCount - 1; i++)
            {
                DataGridViewRow a = dgv.Rows[i];
                if (BoQua(a, out DateTime batDauA, out DateTime ketThucA)) continue;

                for (int j = i + 1; j < rowCount - 1; j++)
                {
                    DataGridViewRow b = dgv.Rows[j];
                    if (BoQua(b, out DateTime batDauB, out DateTime ketThucB)) continue;

                    if (batDauA < ketThucB && batDauB < ketThucA)
                    {
                        sb.AppendLine($"STT {a.Cells["stt"].Value} | {a.Cells["tenbhyt"].Value} [{batDauA:HH:mm dd/MM/yyyy} - {ketThucA:HH:mm dd/MM/yyyy}] " +
                                      $"→ ❌ Thực hiện đồng thời với STT {b.Cells["stt"].Value} | {b.Cells["tenbhyt"].Value} [{batDauB:HH:mm dd/MM/yyyy} - {ketThucB:HH:mm dd/MM/yyyy}]");
                    }
                }
            }
            return sb.ToString();
        }

        // A row is left out when it may run alongside others, runs over days, or lacks a time.
        private static bool BoQua(DataGridViewRow row, out DateTime batDau, out DateTime ketThuc)
        {
            ketThuc = default;
            return !DateTime.TryParse(row.Cells["ngayth"].Value?.ToString(), out batDau)
                || !DateTime.TryParse(row.Cells["ngaytraKQ"].Value?.ToString(), out ketThuc)
                || row.Cells["cho_phep_dong_thoi"].Value?.ToString() == "1"
                || row.Cells["lam_dai_ngay"].Value?.ToString() == "1";
        }
    }
}
