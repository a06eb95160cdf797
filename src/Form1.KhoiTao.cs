using System;
using System.ComponentModel;
using System.Windows.Forms;
using KiemTraHoSoV6;

namespace KIemTraHoSoV6
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Eight-byte initialization vector, shared by every instance of the form.
        /// </summary>
        private static byte[] IV = new byte[8] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
        private static byte[] key = Array.Empty<byte>();

        private IContainer components = new Container();
        private ConfigManager config = new ConfigManager();
        private KiemTraMaBenh _ktBenh;

        // Chuỗi kết nối HIS (DB1) và CSDL giám định; server, user, mật khẩu của DB1
        private string connectstringHIS = "";
        private string connectstringgiamdinh = "";
        private string DB_GiamDinh = "";
        private string serverHIS = "", userHIS = "", matkhauHIS = "";

        private int so_dong = 0;
        // 1 khi tra cứu thẻ BHYT đã xong (hoặc được bỏ qua); ThongKeLoi chờ cờ này
        private int hoanthanhtracuu = 0;

        public Form1()
        {
            InitializeComponent();
            // "Cán bộ": Xem lịch loads the day in txt_ngay_cb and shows txt_manv's rows; Kiểm tra checks them
            button_xem_cb.Click += (s, e) => { nap_ngay("CB"); dua_ra_dataGridView("CB"); };
            button_kt_cb.Click += (s, e) => kiem_tra("CB");
            // loc_loi filters "Xem ngày" by the chosen department's code ("" while none is chosen)
            cbo_khoa_all.SelectedIndexChanged += (s, e) => lbl_ma_khoa.Text = Convert.ToString(cbo_khoa_all.SelectedValue);
            // "Lỗi sau thanh toán" filters by the department name that DS_HS_LOI.Khoa holds
            cbo_khoa_rv.SelectedIndexChanged += (s, e) => label_ten_khoa.Text = Convert.ToString(cbo_khoa_rv.SelectedValue);
        }
    }
}
