using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;

namespace KiemTraHoSoV6
{
    /// <summary>
    /// Holds no state or members.
    /// </summary>
    internal class API_KiemTraThe
    {
        public API_KiemTraThe()
        {
        }
    }

    /// <summary>
    /// Shape of the login response: the tokens sit inside the nested APIKey object.
    /// APIKey is null when the portal refuses the login (maKetQua then says why).
    /// </summary>
    public class EgwLoginResult
    {
        public string maKetQua { get; set; }
        public APIKey APIKey { get; set; }
    }
    public class APIKey
    {
        public string access_token { get; set; }
        public string id_token { get; set; }
    }
    /// <summary>
    /// dsLichSuKT2018 is null when the JSON lacks that field.
    /// </summary>
    public class RootKT2018
    {
        public List<LichSuKT2018> dsLichSuKT2018 { get; set; }
    }
    public class LichSuKT2018
    {
        public string userKT { get; set; }
        public string TenDonViKT { get; set; }
        public string thoiGianKT { get; set; }
        public string thongBao { get; set; }
        public string maLoi { get; set; }
    }
    /// <summary>
    /// Kết quả tra cứu thẻ: mã kết quả ("000" = thẻ đúng), ghi chú và lịch sử KCB.
    /// </summary>
    public class KQTheBHYT2025
    {
        public string maKetQua { get; set; }
        public string ghiChu { get; set; }
        public List<LichSuKCB2025> dsLichSuKCB2018 { get; set; }

        public class LichSuKCB2025
        {
            public string maHoSo { get; set; }
            public string maCSKCB { get; set; }
            public string tenCSKCB { get; set; }
            public string ngayVao { get; set; }
            public string ngayRa { get; set; }
            public string tinhTrang { get; set; }
            public string kqDieuTri { get; set; }
            public string lyDoVV { get; set; }
        }
    }
    /// <summary>
    /// Thông tin thẻ do cổng trả về, so với thông tin trên HIS.
    /// </summary>
    public class ThongTinTheBHYT2025
    {
        public string hoTen { get; set; }
        public string maThe { get; set; }
        public string ngaySinh { get; set; }
        public string gioiTinh { get; set; }
        public string maDKBD { get; set; }
        public string gtTheTu { get; set; }
        public string gtTheDen { get; set; }
        public string ghiChu { get; set; }
    }
    /// <summary>
    /// Trả lời lệnh check-in: mã kết quả ("000" = cổng đã nhận), mã giao dịch và thông báo.
    /// </summary>
    public class KQCheckin
    {
        public string maKetQua { get; set; }
        public string maGiaoDich { get; set; }
        public string thongBao { get; set; }
    }
}
