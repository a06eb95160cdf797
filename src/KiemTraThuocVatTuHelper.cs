using System;
using System.Windows.Forms;

namespace KiemTraHoSoV6
{
    public class KiemTraThuocVatTuHelper
    {
        public string KiemTraThuocVatTu(DataGridView dgv, string connectionHIS, string dbGiamDinh, string ID_CPU, string makcb)
        {
            throw new NotImplementedException("issue #4");
        }
    }

    public static class KiemTraDongThoiHelper
    {
        public static string KiemTraDongThoi(DataGridView dgv)
        {
            throw new NotImplementedException("issue #4");
        }
    }
}
