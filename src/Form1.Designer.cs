using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KIemTraHoSoV6
{
    public partial class Form1 : Form
    {
        // Khai báo các điều khiển theo Designer
        private TabControl tabControlXemLoi;
        /// <summary>
        /// Tabs appear in the order they are added to tabControlXemLoi, not in TabIndex order. The
        /// Khám bệnh page has TabIndex 8 but is added second. Code that picks tabs by position
        /// depends on that add order.
        /// </summary>
        private TabPage tabPageThongtin;
        private TabPage tabPageThuoc;
        private TabPage tabPage_Kham;
        private TabPage tabPageVatTu;
        private TabPage tabPagePTTT;
        private TabPage tabPageCDHA;
        private TabPage tabPageTDCN;
        private TabPage tabPage_XetNghiem;
        private TabPage tabPage_Giuong;
        private TabPage tabPageTrichSao;
        private TabPage tabPage_dong_thoi;
        private TabPage tabPage_SauThanhToan;
        private TabPage tabPage_dang_ky_the;
        private TabPage tabPage_the_BH;
        private TabPage tabPageThietLap;
        private TabPage tabPage_may;
        private TabPage tabPage_ngay;
        private TabPage tabPage_CanBo;
        private TabPage tabPage_DienBien;
        private TabPage tabPage_ICD;

        private GroupBox groupBox_thongtin;
        private GroupBox groupBox_ver;

        /// <summary>
        /// Each error box sits below its grid on the same tab page. Most are anchored top, left and
        /// right only, so they keep their height when the form grows. richTextBox_loi,
        /// richTextBox_LOI_THE_BHYT and richTextBox_loi_4750 are also anchored to the bottom and
        /// stretch with the form.
        /// </summary>
        private RichTextBox richTextBox_loi;
        private RichTextBox richTextBox_loi_thuoc;
        private RichTextBox richTextBox_loi_dang_ky;
        private RichTextBox richTextBox_loi_kham_benh;
        private RichTextBox richTextBox_loi_vattu;
        private RichTextBox richTextBox_loi_pttt;
        private RichTextBox richTextBox_loi_cdha;
        private RichTextBox richTextBox_loi_tdcn;
        private RichTextBox richTextBox_loi_xn;
        private RichTextBox richTextBox_loi_giuong;
        private RichTextBox richTextBox_ra_vien;
        private RichTextBox richTextBox_dong_thoi;
        private RichTextBox txt_thongtin;
        private RichTextBox richTextBox_ketqua;
        private RichTextBox richTextBox_LOI_THE_BHYT;
        private RichTextBox richTextBox_loi_4750;
        private RichTextBox richTextBox_sql;
        private RichTextBox richTextBox_DienBien;

        /// <summary>
        /// dataGridView_LOG, dataGridView_May_CLS, dataGridView_xem_ngay and dataGridView_cls_cb
        /// declare their columns at design time. The other grids declare none here, so whatever is
        /// bound to them supplies all of their columns.
        /// </summary>
        private DataGridView dataGridView_kham;
        private DataGridView dataGridView_Thuoc;
        private DataGridView dataGridView_Vattu;
        private DataGridView dataGridView_PTTT;
        private DataGridView dataGridView_CDHA;
        private DataGridView dataGridView_TDCN;
        private DataGridView dataGridViewXetNghiem;
        private DataGridView dataGridView_GiuongKe;
        private DataGridView dataGridView_Giuong;
        private DataGridView dataGridView_hen_kham;
        private DataGridView dataGridView_cong_om;
        private DataGridView dataGridView_chuyen_vien;
        private DataGridView dataGridView_ravien;
        private DataGridView dataGridView_trich_sao;
        private DataGridView dataGridView_All;
        private DataGridView dgv_dang_kcb;
        private DataGridView dgv_lskiemtra;
        private DataGridView dgv_lskcb;
        private DataGridView dgv_trung_dot;
        private DataGridView dataGridView_dang_ky_the;
        private DataGridView dataGridView_LOG;
        private DataGridView dataGridView_May_CLS;
        private DataGridView dataGridView_xem_ngay;
        private DataGridView dataGridView_cls_cb;
        private DataGridView dataGridView_DienBien;
        private DataGridView dataGridView_ICD;

        /// <summary>
        /// label34 and label14 share label14_Click, so a click on either label runs the same code.
        /// </summary>
        private Label label1; private Label label2; private Label label3; private Label label4; private Label label5; private Label label6;
        private Label label7; private Label label8; private Label label9; private Label label10; private Label label11; private Label label12;
        private Label label13; private Label label14; private Label label15; private Label label16; private Label label17; private Label label18;
        private Label label19; private Label label20; private Label label21; private Label label22; private Label label23; private Label label24;
        private Label label25; private Label label26; private Label label27; private Label label28; private Label label29; private Label label30;
        private Label label31; private Label label32; private Label label33; private Label label34; private Label label35; private Label label36;
        private Label label37; private Label label38; private Label label39; private Label label40; private Label label41; private Label label42;
        private Label label43; private Label label44; private Label label45; private Label label46; private Label label47; private Label label48;
        private Label label49; private Label label50; private Label label51; private Label label52; private Label label53; private Label label54;
        private Label label55; private Label label56; private Label label57; private Label label58; private Label label59; private Label label60;
        private Label label61; private Label label62; private Label label63; private Label label64; private Label label65; private Label label66;
        private Label label67; private Label label68; private Label label69; private Label label70; private Label label71; private Label label72;
        private Label label73; private Label label74; private Label label75; private Label label76; private Label label77; private Label label78;
        private Label label79; private Label label80; private Label label81; private Label label93; private Label label100; private Label label102;
        private Label label103; private Label label105; private Label label106;

        private Label lbl_ngay_rv; private Label label_ten_khoa; private Label lbl_info;
        private Label lbl_dv; private Label lbl_ten_dv; private Label lbl_makcb; private Label lbl_makk_cb; private Label lbl_tong;
        private Label lbl_InstrumentID; private Label lbl_idtt_all; private Label lbl_idtt_cb; private Label lbl_mahh_all; private Label lbl_mahh_cb;
        private Label lbl_sophieu_all; private Label lbl_sophieu_cb; private Label lbl_gio_don_all; private Label lbl_ngay_cd_all; private Label lbl_ngay_cd_cb;
        private Label lbl_ma_ktv_all; private Label lbl_ma_ktv_cb; private Label lbl_makcb_all; private Label lbl_makcb_cb; private Label lbl_manv_all; private Label lbl_manv_cb;
        private Label lbl_st_nv_all; private Label lbl_st_nv_cb; private Label lbl_st; private Label lbl_stt_all; private Label lbl_ID_CPU; private Label lbl_ver_1; private Label lbl_ver_2;
        private Label lbl_giam_all; private Label lbl_ma_khoa; private Label label_tao_index;
        private Label label_diachi; private Label DT_gio_rv_all; private Label DT_gio_rv_cb;

        /// <summary>
        /// txt_tenkk_rv and txt_tenhtr share the txt_tenhtr_MouseClick handler. That handler has to
        /// work out which box raised it from sender, not from its own name.
        /// </summary>
        private TextBox txt_makcb; private TextBox txt_hoten; private TextBox txt_namsinh; private TextBox txt_mathe; private TextBox txt_hanthetu;
        private TextBox txt_hantheden; private TextBox txt_phai; private TextBox textBox3; private TextBox txt_doituong; private TextBox txt_iddoithuongkcb;
        private TextBox txt_noi_dk; private TextBox txt_tenNDK; private TextBox txt_mangt; private TextBox txt_tenngt; private TextBox txt_mahtr; private TextBox txt_tenhtr;
        private TextBox txt_maQuocTich; private TextBox txt_tenQuocTich; private TextBox txt_makqdt; private TextBox txt_tenkqdt;
        private TextBox txt_ngay_bd_kham; private TextBox txt_makk_rv; private TextBox txt_tenkk_rv; private TextBox txt_ma_loai_hinh_kcb; private TextBox txt_ten_loai_hinh_kcb;
        private TextBox txt_chan_doan; private TextBox txt_diachi; private TextBox txt_ngayKeDon; private TextBox txt_ma_bs_kham; private TextBox txt_ten_bs_kham;
        private TextBox txt_maICD; private TextBox txt_so_ngay_dt; private TextBox txt_ngay_rv;

        private TextBox txt_ma_benh_moi; private TextBox txt_ten_benh_moi; private TextBox txt_ma_benh_cu; private TextBox txt_ten_benh_cu;
        private TextBox txt_loai_chan_doan; private TextBox txt_ma_chan_doan; private TextBox txt_ngay_dk;
        private TextBox txt_macchn; private TextBox txt_ma_ktv_cb; private TextBox txt_ma_bs_cb; private TextBox txt_manv;

        private TextBox txt_makcb_DienBien; private TextBox txt_makcb_ICD; private TextBox txt_SoPhieuDienBien; private TextBox txt_ma_DienBien;
        private TextBox txt_stt_cb; private TextBox txt_stt_all; private TextBox txt_ma_ktv_all; private TextBox txt_ma_bs_all; private TextBox txt_ma_may_all; private TextBox txt_ma_may_cb;

        private TextBox textBox_data_HIS; private TextBox txt_data_giamdinh;
        /// <summary>
        /// txt_password_dv is masked only on screen by PasswordChar. Its Text still holds the plain
        /// value.
        /// </summary>
        private TextBox txt_makkHis; private TextBox txt_password_dv; private TextBox txt_user_dv; private TextBox txt_MaDonVi;
        private TextBox txt_ma_cskcb; private TextBox txt_hoTen_CB; private TextBox txt_so_CCCD_CB; private TextBox txt_loi_mn;

        /// <summary>
        /// A DateTimePicker throws ArgumentOutOfRangeException when Value is set outside
        /// MinDate..MaxDate. The DT_gio_* pickers accept only 2022-01-01 to 2030-12-31. The day and
        /// machine pickers start at 2020, and the post-payment log picker runs to 2050. A service
        /// time outside those bounds cannot be assigned without widening the range first.
        /// </summary>
        private DateTimePicker DT_gio_kt_all; private DateTimePicker DT_gio_bd_all;
        private DateTimePicker txt_ngay_cb; private DateTimePicker dateTimePicker_NgayMay; private DateTimePicker dateTimePicker_tu_ngay_xem; private DateTimePicker dateTimePicker_den_ngay_xem;
        private DateTimePicker DT_gio_kt_cb; private DateTimePicker DT_gio_bd_cb; private DateTimePicker dateTimePicker_ngay_log_4750; private DateTimePicker dateTimePicker_ngay_dk;

        /// <summary>
        /// Most per-check toggles on the day and staff tabs start checked, so a fresh run applies
        /// every check until a user clears one. chk_auto_save, checkBox_KiemTraThe, chk_khong_hoi
        /// and both "Đã ra viện" boxes start unchecked.
        /// </summary>
        private CheckBox chk_auto_save; private CheckBox checkBox_KiemTraThe; private CheckBox chkThieuThoiGian; private CheckBox chk_da_rv_all; private CheckBox chk_auto_check;
        private CheckBox chk_trung_gio_ngay; private CheckBox chk_dong_thoi_ngay; private CheckBox chk_thoi_gian_ngay; private CheckBox chk_mo_ta_ngay; private CheckBox chk_khong_hoi;
        /// <summary>
        /// chk_trung_cb is declared in the same statement as chk_mo_ta_cb. Edit this line with care
        /// so the second field is not lost.
        /// </summary>
        private CheckBox chk_da_rv_cb; private CheckBox chk_auto_check_cb; private CheckBox chk_dong_thoi_cb; private CheckBox chk_thoi_gian_cb; private CheckBox chk_mo_ta_cb, chk_trung_cb;
        private CheckBox checkBox1; private CheckBox checkBox2; private CheckBox checkBox3; private CheckBox checkBox4; private CheckBox checkBox5; private CheckBox checkBox6;

        /// <summary>
        /// btn_luu_sua_all, btn_luu_sua_cb and btn_loc_loi_all start disabled, so only code that
        /// enables them makes save and filter reachable. Btn_XemMay, bnt_nap_ngay and button1 carry
        /// trailing spaces in their text, which leaves blank room on the button face.
        /// </summary>
        private Button btn_luu_sua_all; private Button btn_luu_sua_cb; private Button bnt_nap_ngay; private Button btn_loc_loi_all; private Button btn_kiem_tra_ngay;
        private Button btn_luu_DienBien; private Button button_kt_cb; private Button button_xem_cb; private Button btnLuu; private Button btn_excel_log;
        private Button btn_nap_dk_the; private Button btn_kiem_tra_trang_thai; private Button btn_nap_loi; private Button Btn_XemMay; private Button button1; private Button btn_luu_icd;

        /// <summary>
        /// cbo_thang_xem and cbo_nam_thanh_toan start hidden at the same spot as cbo_trang_thai
        /// (113,30) on the check-in tab. comboBox1 and comboBox2 start hidden on top of the
        /// post-payment date picker. Whatever shows one of them must hide what sits underneath.
        /// </summary>
        private ComboBox cbo_ten_may_all; private ComboBox cbo_ten_ktv_all; private ComboBox cbo_ten_bs_all;
        private ComboBox Cbo_MayLam; private ComboBox cbo_khoa_all; private ComboBox cbo_loai_kt_all; private ComboBox comboBox1; private ComboBox comboBox2;
        private ComboBox cbo_ten_ktv_cb; private ComboBox cbo_ten_bs_cb; private ComboBox cbo_khoa_cb; private ComboBox cbo_ten_may_cb; private ComboBox cbo_hoten;
        private ComboBox cbo_dang_xem; private ComboBox cbo_khoa_rv; private ComboBox cbo_noi_dung_chi_tiet; private ComboBox cbo_loai_loi;
        private ComboBox cbo_trang_thai; private ComboBox cbo_nam_thanh_toan; private ComboBox cbo_thang_xem;

        /// <summary>
        /// The function menu items are added in this order: post-payment, check-in, day, staff,
        /// machine, progress note, ICD, then settings. NapTienToolStripMenuItem sits directly on
        /// the strip rather than in that drop-down.
        /// </summary>
        private MenuStrip menuStrip1; private ToolStripMenuItem hệThốngToolStripMenuItem; private ToolStripMenuItem ThietLapToolStripMenuItem; private ToolStripMenuItem suaDienBienToolStripMenuItem;
        private ToolStripMenuItem LoiSauThanhToanToolStripMenuItem; private ToolStripMenuItem kiemTraCheckinToolStripMenuItem; private ToolStripMenuItem locLoiTheoNgayToolStripMenuItem;
        private ToolStripMenuItem locLoiTheoCanBoToolStripMenuItem; private ToolStripMenuItem locLoiTheoMayCLSToolStripMenuItem; private ToolStripMenuItem suaMaBenhICDToolStripMenuItem; private ToolStripMenuItem NapTienToolStripMenuItem;

        /// <summary>
        /// These columns bind by DataPropertyName, not by their field name. LOI_4750 reads "LOI",
        /// dngay reads "ngay", and loi_trung_all reads "trung", while trunggio on the machine grid
        /// reads "trunggio". Renaming a source column, or these property names, leaves the cell
        /// empty without raising an error.
        /// </summary>
        private DataGridViewTextBoxColumn ngay_rv; private DataGridViewTextBoxColumn MA_LK; private DataGridViewTextBoxColumn khoa;
        private DataGridViewTextBoxColumn LOI_4750; private DataGridViewTextBoxColumn ngay_bo_loi; private DataGridViewTextBoxColumn dngay;
        private DataGridViewTextBoxColumn stt_may; private DataGridViewTextBoxColumn ngayth; private DataGridViewTextBoxColumn ngaygiobdmay; private DataGridViewTextBoxColumn ngaygioktmay;
        private DataGridViewTextBoxColumn makcb; private DataGridViewTextBoxColumn trunggio; private DataGridViewTextBoxColumn dongthoi; private DataGridViewTextBoxColumn ketqua;
        private DataGridViewTextBoxColumn MaMay; private DataGridViewTextBoxColumn TenMay; private DataGridViewTextBoxColumn tenbhyt;
        private DataGridViewTextBoxColumn stt_all; private DataGridViewTextBoxColumn ngaychidinh_all; private DataGridViewTextBoxColumn ngaygiobd_all; private DataGridViewTextBoxColumn ngaygiokt_all;
        private DataGridViewTextBoxColumn makcb_all; private DataGridViewTextBoxColumn tenhh_all; private DataGridViewTextBoxColumn loi_trung_all; private DataGridViewTextBoxColumn loi_dong_thoi_all; private DataGridViewTextBoxColumn ketqua_all;
        private DataGridViewTextBoxColumn stt01; private DataGridViewTextBoxColumn ngaygiocdcb; private DataGridViewTextBoxColumn ngaygiobdclscb; private DataGridViewTextBoxColumn ngaygioktclscb;
        private DataGridViewTextBoxColumn ket_qua_cls_cb; private DataGridViewTextBoxColumn tenhh01;

        /// <summary>
        /// Builds every control, sets its properties and wires its handlers. Each container's
        /// layout is suspended and each grid is wrapped in BeginInit/EndInit before properties are
        /// set, then resumed in the same nesting at the end. Keep new controls inside that bracket
        /// so grids and pages do not lay out half-configured. The form's Load, Shown and Resize
        /// handlers are attached here too.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.tabControlXemLoi = new TabControl();
            this.tabPageThongtin = new TabPage();
            this.richTextBox_loi = new RichTextBox();
            this.groupBox_thongtin = new GroupBox();
            this.label1 = new Label();
            this.label13 = new Label();
            this.txt_makcb = new TextBox();
            this.label28 = new Label();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label68 = new Label();
            this.label26 = new Label();
            this.label9 = new Label();
            this.txt_ten_bs_kham = new TextBox();
            this.txt_hoten = new TextBox();
            this.label8 = new Label();
            this.textBox3 = new TextBox();
            this.txt_ngay_rv = new TextBox();
            this.txt_ngayKeDon = new TextBox();
            this.txt_ngay_dk = new TextBox();
            this.txt_ngay_bd_kham = new TextBox();
            this.txt_namsinh = new TextBox();
            this.label7 = new Label();
            this.txt_doituong = new TextBox();
            this.label18 = new Label();
            this.lbl_ngay_rv = new Label();
            this.label67 = new Label();
            this.label17 = new Label();
            this.label29 = new Label();
            this.label16 = new Label();
            this.label4 = new Label();
            this.txt_mathe = new TextBox();
            this.label3 = new Label();
            this.txt_hanthetu = new TextBox();
            this.label22 = new Label();
            this.txt_chan_doan = new TextBox();
            this.label_diachi = new Label();
            this.txt_diachi = new TextBox();
            this.label6 = new Label();
            this.txt_hantheden = new TextBox();
            this.txt_tenngt = new TextBox();
            this.txt_so_ngay_dt = new TextBox();
            this.txt_ma_bs_kham = new TextBox();
            this.txt_phai = new TextBox();
            this.txt_makk_rv = new TextBox();
            this.txt_mahtr = new TextBox();
            this.label10 = new Label();
            this.txt_ma_loai_hinh_kcb = new TextBox();
            this.txt_tenkk_rv = new TextBox();
            this.txt_makqdt = new TextBox();
            this.txt_tenhtr = new TextBox();
            this.txt_maQuocTich = new TextBox();
            this.txt_tenkqdt = new TextBox();
            this.txt_ten_loai_hinh_kcb = new TextBox();
            this.txt_tenQuocTich = new TextBox();
            this.txt_noi_dk = new TextBox();
            this.txt_tenNDK = new TextBox();
            this.label15 = new Label();
            this.label2 = new Label();
            this.txt_iddoithuongkcb = new TextBox();
            this.txt_mangt = new TextBox();
            this.label12 = new Label();
            this.label11 = new Label();
            this.tabPage_Kham = new TabPage();
            this.label66 = new Label();
            this.label65 = new Label();
            this.richTextBox_loi_dang_ky = new RichTextBox();
            this.dataGridView_kham = new DataGridView();
            this.richTextBox_loi_kham_benh = new RichTextBox();
            this.tabPageThuoc = new TabPage();
            this.richTextBox_loi_thuoc = new RichTextBox();
            this.dataGridView_Thuoc = new DataGridView();
            this.tabPageVatTu = new TabPage();
            this.richTextBox_loi_vattu = new RichTextBox();
            this.dataGridView_Vattu = new DataGridView();
            this.tabPagePTTT = new TabPage();
            this.richTextBox_loi_pttt = new RichTextBox();
            this.dataGridView_PTTT = new DataGridView();
            this.tabPageCDHA = new TabPage();
            this.richTextBox_loi_cdha = new RichTextBox();
            this.dataGridView_CDHA = new DataGridView();
            this.tabPageTDCN = new TabPage();
            this.richTextBox_loi_tdcn = new RichTextBox();
            this.dataGridView_TDCN = new DataGridView();
            this.tabPage_XetNghiem = new TabPage();
            this.richTextBox_loi_xn = new RichTextBox();
            this.dataGridViewXetNghiem = new DataGridView();
            this.tabPage_Giuong = new TabPage();
            this.richTextBox_loi_giuong = new RichTextBox();
            this.dataGridView_GiuongKe = new DataGridView();
            this.dataGridView_Giuong = new DataGridView();
            this.tabPageTrichSao = new TabPage();
            this.label27 = new Label();
            this.label5 = new Label();
            this.dataGridView_hen_kham = new DataGridView();
            this.label21 = new Label();
            this.dataGridView_cong_om = new DataGridView();
            this.label20 = new Label();
            this.dataGridView_chuyen_vien = new DataGridView();
            this.label19 = new Label();
            this.dataGridView_ravien = new DataGridView();
            this.dataGridView_trich_sao = new DataGridView();
            this.richTextBox_ra_vien = new RichTextBox();
            this.tabPage_dong_thoi = new TabPage();
            this.dataGridView_All = new DataGridView();
            this.richTextBox_dong_thoi = new RichTextBox();
            this.tabPage_the_BH = new TabPage();
            this.label32 = new Label();
            this.label33 = new Label();
            this.label31 = new Label();
            this.label64 = new Label();
            this.label30 = new Label();
            this.txt_so_CCCD_CB = new TextBox();
            this.txt_makkHis = new TextBox();
            this.txt_password_dv = new TextBox();
            this.txt_user_dv = new TextBox();
            this.txt_hoTen_CB = new TextBox();
            this.txt_ma_cskcb = new TextBox();
            this.dgv_dang_kcb = new DataGridView();
            this.dgv_lskiemtra = new DataGridView();
            this.dgv_lskcb = new DataGridView();
            this.dgv_trung_dot = new DataGridView();
            this.txt_thongtin = new RichTextBox();
            this.richTextBox_ketqua = new RichTextBox();
            this.richTextBox_LOI_THE_BHYT = new RichTextBox();
            this.tabPage_dang_ky_the = new TabPage();
            this.label_tao_index = new Label();
            this.checkBox1 = new CheckBox();
            this.cbo_trang_thai = new ComboBox();
            this.dateTimePicker_ngay_dk = new DateTimePicker();
            this.cbo_nam_thanh_toan = new ComboBox();
            this.cbo_thang_xem = new ComboBox();
            this.label25 = new Label();
            this.label77 = new Label();
            this.btn_kiem_tra_trang_thai = new Button();
            this.btn_nap_dk_the = new Button();
            this.dataGridView_dang_ky_the = new DataGridView();
            this.tabPage_SauThanhToan = new TabPage();
            this.comboBox1 = new ComboBox();
            this.richTextBox_loi_4750 = new RichTextBox();
            this.label100 = new Label();
            this.comboBox2 = new ComboBox();
            this.cbo_dang_xem = new ComboBox();
            this.btn_excel_log = new Button();
            this.cbo_khoa_rv = new ComboBox();
            this.cbo_noi_dung_chi_tiet = new ComboBox();
            this.cbo_loai_loi = new ComboBox();
            this.label_ten_khoa = new Label();
            this.label102 = new Label();
            this.lbl_info = new Label();
            this.label103 = new Label();
            this.label105 = new Label();
            this.dataGridView_LOG = new DataGridView();
            this.ngay_rv = new DataGridViewTextBoxColumn();
            this.MA_LK = new DataGridViewTextBoxColumn();
            this.khoa = new DataGridViewTextBoxColumn();
            this.LOI_4750 = new DataGridViewTextBoxColumn();
            this.ngay_bo_loi = new DataGridViewTextBoxColumn();
            this.dngay = new DataGridViewTextBoxColumn();
            this.dateTimePicker_ngay_log_4750 = new DateTimePicker();
            this.btn_nap_loi = new Button();
            this.label106 = new Label();
            this.tabPageThietLap = new TabPage();
            this.richTextBox_sql = new RichTextBox();
            this.groupBox_ver = new GroupBox();
            this.chk_auto_save = new CheckBox();
            this.label69 = new Label();
            this.txt_loi_mn = new TextBox();
            this.txt_MaDonVi = new TextBox();
            this.checkBox_KiemTraThe = new CheckBox();
            this.lbl_ID_CPU = new Label();
            this.chkThieuThoiGian = new CheckBox();
            this.label34 = new Label();
            this.label14 = new Label();
            this.btnLuu = new Button();
            this.textBox_data_HIS = new TextBox();
            this.txt_data_giamdinh = new TextBox();
            this.tabPage_may = new TabPage();
            this.dataGridView_May_CLS = new DataGridView();
            this.stt_may = new DataGridViewTextBoxColumn();
            this.ngayth = new DataGridViewTextBoxColumn();
            this.ngaygiobdmay = new DataGridViewTextBoxColumn();
            this.ngaygioktmay = new DataGridViewTextBoxColumn();
            this.makcb = new DataGridViewTextBoxColumn();
            this.trunggio = new DataGridViewTextBoxColumn();
            this.dongthoi = new DataGridViewTextBoxColumn();
            this.ketqua = new DataGridViewTextBoxColumn();
            this.MaMay = new DataGridViewTextBoxColumn();
            this.TenMay = new DataGridViewTextBoxColumn();
            this.tenbhyt = new DataGridViewTextBoxColumn();
            this.label63 = new Label();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.Cbo_MayLam = new ComboBox();
            this.lbl_InstrumentID = new Label();
            this.label61 = new Label();
            this.label62 = new Label();
            this.checkBox6 = new CheckBox();
            this.button1 = new Button();
            this.dateTimePicker_NgayMay = new DateTimePicker();
            this.Btn_XemMay = new Button();
            this.tabPage_ngay = new TabPage();
            this.label93 = new Label();
            this.lbl_giam_all = new Label();
            this.chk_da_rv_all = new CheckBox();
            this.label35 = new Label();
            this.label45 = new Label();
            this.cbo_ten_may_all = new ComboBox();
            this.lbl_sophieu_all = new Label();
            this.lbl_ma_ktv_all = new Label();
            this.lbl_manv_all = new Label();
            this.label46 = new Label();
            this.cbo_ten_ktv_all = new ComboBox();
            this.txt_ma_may_all = new TextBox();
            this.cbo_ten_bs_all = new ComboBox();
            this.txt_ma_ktv_all = new TextBox();
            this.txt_ma_bs_all = new TextBox();
            this.btn_luu_sua_all = new Button();
            this.DT_gio_kt_all = new DateTimePicker();
            this.DT_gio_bd_all = new DateTimePicker();
            this.txt_stt_all = new TextBox();
            this.label36 = new Label();
            this.label37 = new Label();
            this.DT_gio_rv_all = new Label();
            this.lbl_gio_don_all = new Label();
            this.lbl_makcb_all = new Label();
            this.lbl_ver_1 = new Label();
            this.lbl_ngay_cd_all = new Label();
            this.lbl_mahh_all = new Label();
            this.lbl_idtt_all = new Label();
            this.lbl_stt_all = new Label();
            this.btn_loc_loi_all = new Button();
            this.chk_mo_ta_ngay = new CheckBox();
            this.chk_thoi_gian_ngay = new CheckBox();
            this.chk_dong_thoi_ngay = new CheckBox();
            this.chk_trung_gio_ngay = new CheckBox();
            this.cbo_khoa_all = new ComboBox();
            this.cbo_loai_kt_all = new ComboBox();
            this.label38 = new Label();
            this.label39 = new Label();
            this.label44 = new Label();
            this.lbl_ma_khoa = new Label();
            this.label40 = new Label();
            this.label43 = new Label();
            this.chk_auto_check = new CheckBox();
            this.lbl_st_nv_all = new Label();
            this.lbl_st = new Label();
            this.btn_kiem_tra_ngay = new Button();
            this.dataGridView_xem_ngay = new DataGridView();
            this.stt_all = new DataGridViewTextBoxColumn();
            this.ngaychidinh_all = new DataGridViewTextBoxColumn();
            this.ngaygiobd_all = new DataGridViewTextBoxColumn();
            this.ngaygiokt_all = new DataGridViewTextBoxColumn();
            this.makcb_all = new DataGridViewTextBoxColumn();
            this.tenhh_all = new DataGridViewTextBoxColumn();
            this.loi_trung_all = new DataGridViewTextBoxColumn();
            this.loi_dong_thoi_all = new DataGridViewTextBoxColumn();
            this.ketqua_all = new DataGridViewTextBoxColumn();
            this.dateTimePicker_den_ngay_xem = new DateTimePicker();
            this.dateTimePicker_tu_ngay_xem = new DateTimePicker();
            this.bnt_nap_ngay = new Button();
            this.tabPage_CanBo = new TabPage();
            this.chk_khong_hoi = new CheckBox();
            this.lbl_st_nv_cb = new Label();
            this.chk_da_rv_cb = new CheckBox();
            this.label47 = new Label();
            this.cbo_ten_may_cb = new ComboBox();
            this.txt_ma_may_cb = new TextBox();
            this.btn_luu_sua_cb = new Button();
            this.DT_gio_kt_cb = new DateTimePicker();
            this.DT_gio_bd_cb = new DateTimePicker();
            this.txt_stt_cb = new TextBox();
            this.label41 = new Label();
            this.label42 = new Label();
            this.DT_gio_rv_cb = new Label();
            this.lbl_makcb_cb = new Label();
            this.lbl_sophieu_cb = new Label();
            this.lbl_mahh_cb = new Label();
            this.lbl_ver_2 = new Label();
            this.lbl_ngay_cd_cb = new Label();
            this.lbl_idtt_cb = new Label();
            this.label48 = new Label();
            this.chk_trung_cb = new CheckBox();
            this.chk_mo_ta_cb = new CheckBox();
            this.chk_thoi_gian_cb = new CheckBox();
            this.chk_dong_thoi_cb = new CheckBox();
            this.chk_auto_check_cb = new CheckBox();
            this.label49 = new Label();
            this.button_xem_cb = new Button();
            this.button_kt_cb = new Button();
            this.label50 = new Label();
            this.lbl_ma_ktv_cb = new Label();
            this.lbl_manv_cb = new Label();
            this.label51 = new Label();
            this.lbl_tong = new Label();
            this.label52 = new Label();
            this.label53 = new Label();
            this.label54 = new Label();
            this.lbl_dv = new Label();
            this.lbl_ten_dv = new Label();
            this.label55 = new Label();
            this.cbo_ten_ktv_cb = new ComboBox();
            this.cbo_ten_bs_cb = new ComboBox();
            this.lbl_makk_cb = new Label();
            this.label56 = new Label();
            this.txt_macchn = new TextBox();
            this.txt_ma_ktv_cb = new TextBox();
            this.txt_ma_bs_cb = new TextBox();
            this.txt_manv = new TextBox();
            this.txt_ngay_cb = new DateTimePicker();
            this.dataGridView_cls_cb = new DataGridView();
            this.stt01 = new DataGridViewTextBoxColumn();
            this.ngaygiocdcb = new DataGridViewTextBoxColumn();
            this.ngaygiobdclscb = new DataGridViewTextBoxColumn();
            this.ngaygioktclscb = new DataGridViewTextBoxColumn();
            this.ket_qua_cls_cb = new DataGridViewTextBoxColumn();
            this.tenhh01 = new DataGridViewTextBoxColumn();
            this.cbo_hoten = new ComboBox();
            this.cbo_khoa_cb = new ComboBox();
            this.label57 = new Label();
            this.label58 = new Label();
            this.lbl_makcb = new Label();
            this.label59 = new Label();
            this.label60 = new Label();
            this.tabPage_DienBien = new TabPage();
            this.txt_SoPhieuDienBien = new TextBox();
            this.txt_ma_DienBien = new TextBox();
            this.btn_luu_DienBien = new Button();
            this.richTextBox_DienBien = new RichTextBox();
            this.dataGridView_DienBien = new DataGridView();
            this.label71 = new Label();
            this.label72 = new Label();
            this.label73 = new Label();
            this.label70 = new Label();
            this.txt_makcb_DienBien = new TextBox();
            this.tabPage_ICD = new TabPage();
            this.txt_ma_benh_moi = new TextBox();
            this.txt_ten_benh_moi = new TextBox();
            this.txt_ten_benh_cu = new TextBox();
            this.txt_ma_benh_cu = new TextBox();
            this.txt_maICD = new TextBox();
            this.txt_loai_chan_doan = new TextBox();
            this.txt_ma_chan_doan = new TextBox();
            this.btn_luu_icd = new Button();
            this.dataGridView_ICD = new DataGridView();
            this.label74 = new Label();
            this.label79 = new Label();
            this.label81 = new Label();
            this.label80 = new Label();
            this.label75 = new Label();
            this.label76 = new Label();
            this.label78 = new Label();
            this.txt_makcb_ICD = new TextBox();
            this.menuStrip1 = new MenuStrip();
            this.hệThốngToolStripMenuItem = new ToolStripMenuItem();
            this.LoiSauThanhToanToolStripMenuItem = new ToolStripMenuItem();
            this.kiemTraCheckinToolStripMenuItem = new ToolStripMenuItem();
            this.locLoiTheoNgayToolStripMenuItem = new ToolStripMenuItem();
            this.locLoiTheoCanBoToolStripMenuItem = new ToolStripMenuItem();
            this.locLoiTheoMayCLSToolStripMenuItem = new ToolStripMenuItem();
            this.suaDienBienToolStripMenuItem = new ToolStripMenuItem();
            this.suaMaBenhICDToolStripMenuItem = new ToolStripMenuItem();
            this.ThietLapToolStripMenuItem = new ToolStripMenuItem();
            this.NapTienToolStripMenuItem = new ToolStripMenuItem();
            this.tabControlXemLoi.SuspendLayout();
            this.tabPageThongtin.SuspendLayout();
            this.groupBox_thongtin.SuspendLayout();
            this.tabPage_Kham.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_kham).BeginInit();
            this.tabPageThuoc.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_Thuoc).BeginInit();
            this.tabPageVatTu.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_Vattu).BeginInit();
            this.tabPagePTTT.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_PTTT).BeginInit();
            this.tabPageCDHA.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_CDHA).BeginInit();
            this.tabPageTDCN.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_TDCN).BeginInit();
            this.tabPage_XetNghiem.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewXetNghiem).BeginInit();
            this.tabPage_Giuong.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_GiuongKe).BeginInit();
            ((ISupportInitialize)this.dataGridView_Giuong).BeginInit();
            this.tabPageTrichSao.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_hen_kham).BeginInit();
            ((ISupportInitialize)this.dataGridView_cong_om).BeginInit();
            ((ISupportInitialize)this.dataGridView_chuyen_vien).BeginInit();
            ((ISupportInitialize)this.dataGridView_ravien).BeginInit();
            ((ISupportInitialize)this.dataGridView_trich_sao).BeginInit();
            this.tabPage_dong_thoi.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_All).BeginInit();
            this.tabPage_the_BH.SuspendLayout();
            ((ISupportInitialize)this.dgv_dang_kcb).BeginInit();
            ((ISupportInitialize)this.dgv_lskiemtra).BeginInit();
            ((ISupportInitialize)this.dgv_lskcb).BeginInit();
            ((ISupportInitialize)this.dgv_trung_dot).BeginInit();
            this.tabPage_dang_ky_the.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_dang_ky_the).BeginInit();
            this.tabPage_SauThanhToan.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_LOG).BeginInit();
            this.tabPageThietLap.SuspendLayout();
            this.groupBox_ver.SuspendLayout();
            this.tabPage_may.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_May_CLS).BeginInit();
            this.tabPage_ngay.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_xem_ngay).BeginInit();
            this.tabPage_CanBo.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_cls_cb).BeginInit();
            this.tabPage_DienBien.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_DienBien).BeginInit();
            this.tabPage_ICD.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_ICD).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlXemLoi
            // 
            this.tabControlXemLoi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControlXemLoi.Controls.Add(this.tabPageThongtin);
            this.tabControlXemLoi.Controls.Add(this.tabPage_Kham);
            this.tabControlXemLoi.Controls.Add(this.tabPageThuoc);
            this.tabControlXemLoi.Controls.Add(this.tabPageVatTu);
            this.tabControlXemLoi.Controls.Add(this.tabPagePTTT);
            this.tabControlXemLoi.Controls.Add(this.tabPageCDHA);
            this.tabControlXemLoi.Controls.Add(this.tabPageTDCN);
            this.tabControlXemLoi.Controls.Add(this.tabPage_XetNghiem);
            this.tabControlXemLoi.Controls.Add(this.tabPage_Giuong);
            this.tabControlXemLoi.Controls.Add(this.tabPageTrichSao);
            this.tabControlXemLoi.Controls.Add(this.tabPage_dong_thoi);
            this.tabControlXemLoi.Controls.Add(this.tabPage_the_BH);
            this.tabControlXemLoi.Controls.Add(this.tabPage_dang_ky_the);
            this.tabControlXemLoi.Controls.Add(this.tabPage_SauThanhToan);
            this.tabControlXemLoi.Controls.Add(this.tabPageThietLap);
            this.tabControlXemLoi.Controls.Add(this.tabPage_may);
            this.tabControlXemLoi.Controls.Add(this.tabPage_ngay);
            this.tabControlXemLoi.Controls.Add(this.tabPage_CanBo);
            this.tabControlXemLoi.Controls.Add(this.tabPage_DienBien);
            this.tabControlXemLoi.Controls.Add(this.tabPage_ICD);
            this.tabControlXemLoi.Location = new Point(0, 21);
            this.tabControlXemLoi.Name = "tabControlXemLoi";
            this.tabControlXemLoi.SelectedIndex = 0;
            this.tabControlXemLoi.Size = new Size(1251, 714);
            this.tabControlXemLoi.TabIndex = 2;
            this.tabControlXemLoi.MouseDown += new MouseEventHandler(this.tabControlXemLoi_MouseDown);
            // 
            // tabPageThongtin
            // 
            this.tabPageThongtin.Controls.Add(this.richTextBox_loi);
            this.tabPageThongtin.Controls.Add(this.groupBox_thongtin);
            this.tabPageThongtin.Controls.Add(this.label12);
            this.tabPageThongtin.Controls.Add(this.label11);
            this.tabPageThongtin.Location = new Point(4, 22);
            this.tabPageThongtin.Name = "tabPageThongtin";
            this.tabPageThongtin.Padding = new Padding(3);
            this.tabPageThongtin.Size = new Size(1243, 688);
            this.tabPageThongtin.TabIndex = 0;
            this.tabPageThongtin.Text = "Thông tin";
            this.tabPageThongtin.UseVisualStyleBackColor = true;
            // 
            // richTextBox_loi
            // 
            this.richTextBox_loi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_loi.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.richTextBox_loi.Location = new Point(7, 250);
            this.richTextBox_loi.Name = "richTextBox_loi";
            this.richTextBox_loi.Size = new Size(1233, 433);
            this.richTextBox_loi.TabIndex = 3;
            this.richTextBox_loi.Text = "";
            // 
            // groupBox_thongtin
            // 
            this.groupBox_thongtin.Controls.Add(this.label1);
            this.groupBox_thongtin.Controls.Add(this.label13);
            this.groupBox_thongtin.Controls.Add(this.txt_makcb);
            this.groupBox_thongtin.Controls.Add(this.label28);
            this.groupBox_thongtin.Controls.Add(this.label23);
            this.groupBox_thongtin.Controls.Add(this.label24);
            this.groupBox_thongtin.Controls.Add(this.label68);
            this.groupBox_thongtin.Controls.Add(this.label26);
            this.groupBox_thongtin.Controls.Add(this.label9);
            this.groupBox_thongtin.Controls.Add(this.txt_ten_bs_kham);
            this.groupBox_thongtin.Controls.Add(this.txt_hoten);
            this.groupBox_thongtin.Controls.Add(this.label8);
            this.groupBox_thongtin.Controls.Add(this.textBox3);
            this.groupBox_thongtin.Controls.Add(this.txt_ngay_rv);
            this.groupBox_thongtin.Controls.Add(this.txt_ngayKeDon);
            this.groupBox_thongtin.Controls.Add(this.txt_ngay_dk);
            this.groupBox_thongtin.Controls.Add(this.txt_ngay_bd_kham);
            this.groupBox_thongtin.Controls.Add(this.txt_namsinh);
            this.groupBox_thongtin.Controls.Add(this.label7);
            this.groupBox_thongtin.Controls.Add(this.txt_doituong);
            this.groupBox_thongtin.Controls.Add(this.label18);
            this.groupBox_thongtin.Controls.Add(this.lbl_ngay_rv);
            this.groupBox_thongtin.Controls.Add(this.label67);
            this.groupBox_thongtin.Controls.Add(this.label17);
            this.groupBox_thongtin.Controls.Add(this.label29);
            this.groupBox_thongtin.Controls.Add(this.label16);
            this.groupBox_thongtin.Controls.Add(this.label4);
            this.groupBox_thongtin.Controls.Add(this.txt_mathe);
            this.groupBox_thongtin.Controls.Add(this.label3);
            this.groupBox_thongtin.Controls.Add(this.txt_hanthetu);
            this.groupBox_thongtin.Controls.Add(this.label22);
            this.groupBox_thongtin.Controls.Add(this.txt_chan_doan);
            this.groupBox_thongtin.Controls.Add(this.label_diachi);
            this.groupBox_thongtin.Controls.Add(this.txt_diachi);
            this.groupBox_thongtin.Controls.Add(this.label6);
            this.groupBox_thongtin.Controls.Add(this.txt_hantheden);
            this.groupBox_thongtin.Controls.Add(this.txt_tenngt);
            this.groupBox_thongtin.Controls.Add(this.txt_so_ngay_dt);
            this.groupBox_thongtin.Controls.Add(this.txt_ma_bs_kham);
            this.groupBox_thongtin.Controls.Add(this.txt_phai);
            this.groupBox_thongtin.Controls.Add(this.txt_makk_rv);
            this.groupBox_thongtin.Controls.Add(this.txt_mahtr);
            this.groupBox_thongtin.Controls.Add(this.label10);
            this.groupBox_thongtin.Controls.Add(this.txt_ma_loai_hinh_kcb);
            this.groupBox_thongtin.Controls.Add(this.txt_tenkk_rv);
            this.groupBox_thongtin.Controls.Add(this.txt_makqdt);
            this.groupBox_thongtin.Controls.Add(this.txt_tenhtr);
            this.groupBox_thongtin.Controls.Add(this.txt_maQuocTich);
            this.groupBox_thongtin.Controls.Add(this.txt_tenkqdt);
            this.groupBox_thongtin.Controls.Add(this.txt_ten_loai_hinh_kcb);
            this.groupBox_thongtin.Controls.Add(this.txt_tenQuocTich);
            this.groupBox_thongtin.Controls.Add(this.txt_noi_dk);
            this.groupBox_thongtin.Controls.Add(this.txt_tenNDK);
            this.groupBox_thongtin.Controls.Add(this.label15);
            this.groupBox_thongtin.Controls.Add(this.label2);
            this.groupBox_thongtin.Controls.Add(this.txt_iddoithuongkcb);
            this.groupBox_thongtin.Controls.Add(this.txt_mangt);
            this.groupBox_thongtin.Location = new Point(8, 39);
            this.groupBox_thongtin.Name = "groupBox_thongtin";
            this.groupBox_thongtin.Size = new Size(981, 182);
            this.groupBox_thongtin.TabIndex = 2;
            this.groupBox_thongtin.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(46, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Mã KCB";
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(344, 45);
            this.label13.Name = "label13";
            this.label13.Size = new Size(68, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "Nơi giới thiệu";
            this.label13.Click += new EventHandler(this.label13_Click);
            // 
            // txt_makcb
            // 
            this.txt_makcb.Location = new Point(50, 14);
            this.txt_makcb.Name = "txt_makcb";
            this.txt_makcb.Size = new Size(82, 20);
            this.txt_makcb.TabIndex = 0;
            this.txt_makcb.KeyPress += new KeyPressEventHandler(this.txt_makcb_KeyPress);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point(3, 156);
            this.label28.Name = "label28";
            this.label28.Size = new Size(67, 13);
            this.label28.TabIndex = 1;
            this.label28.Text = "Khoa ra viện";
            this.label28.Click += new EventHandler(this.label28_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(3, 128);
            this.label23.Name = "label23";
            this.label23.Size = new Size(88, 13);
            this.label23.TabIndex = 1;
            this.label23.Text = "Hình thức ra viện";
            this.label23.Click += new EventHandler(this.label23_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(604, 129);
            this.label24.Name = "label24";
            this.label24.Size = new Size(74, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "Loại hình KCB";
            this.label24.Click += new EventHandler(this.label24_Click);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new Point(480, 157);
            this.label68.Name = "label68";
            this.label68.Size = new Size(44, 13);
            this.label68.TabIndex = 1;
            this.label68.Text = "KQ Đ.trị";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(779, 45);
            this.label26.Name = "label26";
            this.label26.Size = new Size(53, 13);
            this.label26.TabIndex = 1;
            this.label26.Text = "Quốc tịch";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(3, 45);
            this.label9.Name = "label9";
            this.label9.Size = new Size(59, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Nơi ĐK thẻ";
            this.label9.Click += new EventHandler(this.label9_Click);
            // 
            // txt_ten_bs_kham
            // 
            this.txt_ten_bs_kham.Location = new Point(819, 96);
            this.txt_ten_bs_kham.Name = "txt_ten_bs_kham";
            this.txt_ten_bs_kham.Size = new Size(156, 20);
            this.txt_ten_bs_kham.TabIndex = 0;
            // 
            // txt_hoten
            // 
            this.txt_hoten.Location = new Point(172, 14);
            this.txt_hoten.Name = "txt_hoten";
            this.txt_hoten.Size = new Size(165, 20);
            this.txt_hoten.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(870, 19);
            this.label8.Name = "label8";
            this.label8.Size = new Size(26, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "đến";
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(618, 96);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(117, 20);
            this.textBox3.TabIndex = 0;
            // 
            // txt_ngay_rv
            // 
            this.txt_ngay_rv.Location = new Point(483, 125);
            this.txt_ngay_rv.Name = "txt_ngay_rv";
            this.txt_ngay_rv.Size = new Size(117, 20);
            this.txt_ngay_rv.TabIndex = 0;
            // 
            // txt_ngayKeDon
            // 
            this.txt_ngayKeDon.Location = new Point(423, 96);
            this.txt_ngayKeDon.Name = "txt_ngayKeDon";
            this.txt_ngayKeDon.Size = new Size(117, 20);
            this.txt_ngayKeDon.TabIndex = 0;
            // 
            // txt_ngay_dk
            // 
            this.txt_ngay_dk.Location = new Point(52, 96);
            this.txt_ngay_dk.Name = "txt_ngay_dk";
            this.txt_ngay_dk.Size = new Size(117, 20);
            this.txt_ngay_dk.TabIndex = 0;
            // 
            // txt_ngay_bd_kham
            // 
            this.txt_ngay_bd_kham.Location = new Point(234, 96);
            this.txt_ngay_bd_kham.Name = "txt_ngay_bd_kham";
            this.txt_ngay_bd_kham.Size = new Size(117, 20);
            this.txt_ngay_bd_kham.TabIndex = 0;
            // 
            // txt_namsinh
            // 
            this.txt_namsinh.Location = new Point(392, 15);
            this.txt_namsinh.Name = "txt_namsinh";
            this.txt_namsinh.Size = new Size(78, 20);
            this.txt_namsinh.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(733, 19);
            this.label7.Name = "label7";
            this.label7.Size = new Size(57, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Hạn thẻ từ";
            // 
            // txt_doituong
            // 
            this.txt_doituong.Location = new Point(109, 68);
            this.txt_doituong.Name = "txt_doituong";
            this.txt_doituong.Size = new Size(229, 20);
            this.txt_doituong.TabIndex = 0;
            this.txt_doituong.MouseClick += new MouseEventHandler(this.txt_doituong_MouseClick);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(543, 100);
            this.label18.Name = "label18";
            this.label18.Size = new Size(78, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Ngày KT khám";
            // 
            // lbl_ngay_rv
            // 
            this.lbl_ngay_rv.AutoSize = true;
            this.lbl_ngay_rv.Location = new Point(402, 129);
            this.lbl_ngay_rv.Name = "lbl_ngay_rv";
            this.lbl_ngay_rv.Size = new Size(84, 13);
            this.lbl_ngay_rv.TabIndex = 1;
            this.lbl_ngay_rv.Text = "Ngày giờ ra viện";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new Point(284, 157);
            this.label67.Name = "label67";
            this.label67.Size = new Size(64, 13);
            this.label67.TabIndex = 1;
            this.label67.Text = "Số ngày ĐT";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(356, 100);
            this.label17.Name = "label17";
            this.label17.Size = new Size(69, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "Ngày kê đơn";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(2, 100);
            this.label29.Name = "label29";
            this.label29.Size = new Size(50, 13);
            this.label29.TabIndex = 1;
            this.label29.Text = "Ngày ĐK";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(175, 100);
            this.label16.Name = "label16";
            this.label16.Size = new Size(61, 13);
            this.label16.TabIndex = 1;
            this.label16.Text = "Ngày khám";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(340, 18);
            this.label4.Name = "label4";
            this.label4.Size = new Size(54, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Ngày sinh";
            // 
            // txt_mathe
            // 
            this.txt_mathe.Location = new Point(612, 14);
            this.txt_mathe.Name = "txt_mathe";
            this.txt_mathe.Size = new Size(107, 20);
            this.txt_mathe.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(471, 19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(28, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Phái";
            // 
            // txt_hanthetu
            // 
            this.txt_hanthetu.Location = new Point(792, 15);
            this.txt_hanthetu.Name = "txt_hanthetu";
            this.txt_hanthetu.Size = new Size(78, 20);
            this.txt_hanthetu.TabIndex = 0;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(658, 72);
            this.label22.Name = "label22";
            this.label22.Size = new Size(60, 13);
            this.label22.TabIndex = 1;
            this.label22.Text = "Chẩn đoán";
            // 
            // txt_chan_doan
            // 
            this.txt_chan_doan.Location = new Point(718, 68);
            this.txt_chan_doan.Name = "txt_chan_doan";
            this.txt_chan_doan.Size = new Size(256, 20);
            this.txt_chan_doan.TabIndex = 0;
            // 
            // label_diachi
            // 
            this.label_diachi.AutoSize = true;
            this.label_diachi.Location = new Point(348, 72);
            this.label_diachi.Name = "label_diachi";
            this.label_diachi.Size = new Size(40, 13);
            this.label_diachi.TabIndex = 1;
            this.label_diachi.Text = "Địa chỉ";
            this.label_diachi.Click += new EventHandler(this.label_diachi_Click);
            // 
            // txt_diachi
            // 
            this.txt_diachi.Location = new Point(390, 68);
            this.txt_diachi.Name = "txt_diachi";
            this.txt_diachi.Size = new Size(263, 20);
            this.txt_diachi.TabIndex = 0;
            this.txt_diachi.MouseClick += new MouseEventHandler(this.txt_diachi_MouseClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(541, 18);
            this.label6.Name = "label6";
            this.label6.Size = new Size(70, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Số thẻ BHYT";
            // 
            // txt_hantheden
            // 
            this.txt_hantheden.Location = new Point(897, 15);
            this.txt_hantheden.Name = "txt_hantheden";
            this.txt_hantheden.Size = new Size(78, 20);
            this.txt_hantheden.TabIndex = 0;
            // 
            // txt_tenngt
            // 
            this.txt_tenngt.Location = new Point(449, 41);
            this.txt_tenngt.Name = "txt_tenngt";
            this.txt_tenngt.Size = new Size(324, 20);
            this.txt_tenngt.TabIndex = 0;
            this.txt_tenngt.MouseClick += new MouseEventHandler(this.txt_tenngt_MouseClick);
            // 
            // txt_so_ngay_dt
            // 
            this.txt_so_ngay_dt.Location = new Point(349, 153);
            this.txt_so_ngay_dt.Name = "txt_so_ngay_dt";
            this.txt_so_ngay_dt.Size = new Size(127, 20);
            this.txt_so_ngay_dt.TabIndex = 0;
            // 
            // txt_ma_bs_kham
            // 
            this.txt_ma_bs_kham.Location = new Point(786, 96);
            this.txt_ma_bs_kham.Name = "txt_ma_bs_kham";
            this.txt_ma_bs_kham.Size = new Size(36, 20);
            this.txt_ma_bs_kham.TabIndex = 0;
            // 
            // txt_phai
            // 
            this.txt_phai.Location = new Point(499, 15);
            this.txt_phai.Name = "txt_phai";
            this.txt_phai.Size = new Size(36, 20);
            this.txt_phai.TabIndex = 0;
            // 
            // txt_makk_rv
            // 
            this.txt_makk_rv.Location = new Point(73, 153);
            this.txt_makk_rv.Name = "txt_makk_rv";
            this.txt_makk_rv.Size = new Size(26, 20);
            this.txt_makk_rv.TabIndex = 0;
            this.txt_makk_rv.TextChanged += new EventHandler(this.txt_makk_rv_TextChanged);
            // 
            // txt_mahtr
            // 
            this.txt_mahtr.Location = new Point(92, 124);
            this.txt_mahtr.Name = "txt_mahtr";
            this.txt_mahtr.Size = new Size(26, 20);
            this.txt_mahtr.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(2, 72);
            this.label10.Name = "label10";
            this.label10.Size = new Size(77, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Đối tượng KCB";
            this.label10.Click += new EventHandler(this.label10_Click);
            // 
            // txt_ma_loai_hinh_kcb
            // 
            this.txt_ma_loai_hinh_kcb.Location = new Point(680, 125);
            this.txt_ma_loai_hinh_kcb.Name = "txt_ma_loai_hinh_kcb";
            this.txt_ma_loai_hinh_kcb.Size = new Size(28, 20);
            this.txt_ma_loai_hinh_kcb.TabIndex = 0;
            // 
            // txt_tenkk_rv
            // 
            this.txt_tenkk_rv.Location = new Point(96, 153);
            this.txt_tenkk_rv.Name = "txt_tenkk_rv";
            this.txt_tenkk_rv.Size = new Size(177, 20);
            this.txt_tenkk_rv.TabIndex = 0;
            this.txt_tenkk_rv.MouseClick += new MouseEventHandler(this.txt_tenhtr_MouseClick);
            // 
            // txt_makqdt
            // 
            this.txt_makqdt.Location = new Point(524, 153);
            this.txt_makqdt.Name = "txt_makqdt";
            this.txt_makqdt.Size = new Size(21, 20);
            this.txt_makqdt.TabIndex = 0;
            // 
            // txt_tenhtr
            // 
            this.txt_tenhtr.Location = new Point(116, 124);
            this.txt_tenhtr.Name = "txt_tenhtr";
            this.txt_tenhtr.Size = new Size(281, 20);
            this.txt_tenhtr.TabIndex = 0;
            this.txt_tenhtr.MouseClick += new MouseEventHandler(this.txt_tenhtr_MouseClick);
            // 
            // txt_maQuocTich
            // 
            this.txt_maQuocTich.Location = new Point(833, 41);
            this.txt_maQuocTich.Name = "txt_maQuocTich";
            this.txt_maQuocTich.Size = new Size(21, 20);
            this.txt_maQuocTich.TabIndex = 0;
            // 
            // txt_tenkqdt
            // 
            this.txt_tenkqdt.Location = new Point(544, 153);
            this.txt_tenkqdt.Name = "txt_tenkqdt";
            this.txt_tenkqdt.Size = new Size(122, 20);
            this.txt_tenkqdt.TabIndex = 0;
            // 
            // txt_ten_loai_hinh_kcb
            // 
            this.txt_ten_loai_hinh_kcb.Location = new Point(706, 125);
            this.txt_ten_loai_hinh_kcb.Name = "txt_ten_loai_hinh_kcb";
            this.txt_ten_loai_hinh_kcb.Size = new Size(269, 20);
            this.txt_ten_loai_hinh_kcb.TabIndex = 0;
            this.txt_ten_loai_hinh_kcb.MouseClick += new MouseEventHandler(this.txt_ten_loai_hinh_kcb_MouseClick);
            // 
            // txt_tenQuocTich
            // 
            this.txt_tenQuocTich.Location = new Point(853, 41);
            this.txt_tenQuocTich.Name = "txt_tenQuocTich";
            this.txt_tenQuocTich.Size = new Size(122, 20);
            this.txt_tenQuocTich.TabIndex = 0;
            // 
            // txt_noi_dk
            // 
            this.txt_noi_dk.Location = new Point(65, 41);
            this.txt_noi_dk.Name = "txt_noi_dk";
            this.txt_noi_dk.Size = new Size(37, 20);
            this.txt_noi_dk.TabIndex = 0;
            // 
            // txt_tenNDK
            // 
            this.txt_tenNDK.Location = new Point(99, 41);
            this.txt_tenNDK.Name = "txt_tenNDK";
            this.txt_tenNDK.Size = new Size(238, 20);
            this.txt_tenNDK.TabIndex = 0;
            this.txt_tenNDK.MouseClick += new MouseEventHandler(this.txt_tenNDK_MouseClick);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(738, 100);
            this.label15.Name = "label15";
            this.label15.Size = new Size(50, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "BS khám";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(134, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(39, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Họ tên";
            // 
            // txt_iddoithuongkcb
            // 
            this.txt_iddoithuongkcb.Location = new Point(83, 68);
            this.txt_iddoithuongkcb.Name = "txt_iddoithuongkcb";
            this.txt_iddoithuongkcb.Size = new Size(27, 20);
            this.txt_iddoithuongkcb.TabIndex = 0;
            // 
            // txt_mangt
            // 
            this.txt_mangt.Location = new Point(413, 41);
            this.txt_mangt.Name = "txt_mangt";
            this.txt_mangt.Size = new Size(38, 20);
            this.txt_mangt.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label12.ForeColor = Color.Red;
            this.label12.Location = new Point(4, 224);
            this.label12.Name = "label12";
            this.label12.Size = new Size(168, 24);
            this.label12.TabIndex = 1;
            this.label12.Text = "DANH SÁCH LỖI";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label11.ForeColor = Color.Blue;
            this.label11.Location = new Point(305, 12);
            this.label11.Name = "label11";
            this.label11.Size = new Size(386, 24);
            this.label11.TabIndex = 1;
            this.label11.Text = "THÔNG TIN HÀNH CHÍNH BỆNH NHÂN";
            // 
            // tabPage_Kham
            // 
            this.tabPage_Kham.Controls.Add(this.label66);
            this.tabPage_Kham.Controls.Add(this.label65);
            this.tabPage_Kham.Controls.Add(this.richTextBox_loi_dang_ky);
            this.tabPage_Kham.Controls.Add(this.dataGridView_kham);
            this.tabPage_Kham.Controls.Add(this.richTextBox_loi_kham_benh);
            this.tabPage_Kham.Location = new Point(4, 22);
            this.tabPage_Kham.Name = "tabPage_Kham";
            this.tabPage_Kham.Padding = new Padding(3);
            this.tabPage_Kham.Size = new Size(1243, 688);
            this.tabPage_Kham.TabIndex = 8;
            this.tabPage_Kham.Text = "Khám bệnh";
            this.tabPage_Kham.UseVisualStyleBackColor = true;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new Point(3, 355);
            this.label66.Name = "label66";
            this.label66.Size = new Size(77, 13);
            this.label66.TabIndex = 7;
            this.label66.Text = "Lỗi khám bệnh";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new Point(3, 110);
            this.label65.Name = "label65";
            this.label65.Size = new Size(63, 13);
            this.label65.TabIndex = 7;
            this.label65.Text = "Lỗi đăng ký";
            // 
            // richTextBox_loi_dang_ky
            // 
            this.richTextBox_loi_dang_ky.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_loi_dang_ky.Location = new Point(3, 124);
            this.richTextBox_loi_dang_ky.Name = "richTextBox_loi_dang_ky";
            this.richTextBox_loi_dang_ky.Size = new Size(1237, 228);
            this.richTextBox_loi_dang_ky.TabIndex = 6;
            this.richTextBox_loi_dang_ky.Text = "";
            // 
            // dataGridView_kham
            // 
            this.dataGridView_kham.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_kham.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_kham.Location = new Point(3, 6);
            this.dataGridView_kham.Name = "dataGridView_kham";
            this.dataGridView_kham.Size = new Size(1237, 101);
            this.dataGridView_kham.TabIndex = 5;
            // 
            // richTextBox_loi_kham_benh
            // 
            this.richTextBox_loi_kham_benh.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_loi_kham_benh.Location = new Point(3, 371);
            this.richTextBox_loi_kham_benh.Name = "richTextBox_loi_kham_benh";
            this.richTextBox_loi_kham_benh.Size = new Size(1237, 311);
            this.richTextBox_loi_kham_benh.TabIndex = 0;
            this.richTextBox_loi_kham_benh.Text = "";
            // 
            // tabPageThuoc
            // 
            this.tabPageThuoc.Controls.Add(this.richTextBox_loi_thuoc);
            this.tabPageThuoc.Controls.Add(this.dataGridView_Thuoc);
            this.tabPageThuoc.Location = new Point(4, 22);
            this.tabPageThuoc.Name = "tabPageThuoc";
            this.tabPageThuoc.Padding = new Padding(3);
            this.tabPageThuoc.Size = new Size(1243, 688);
            this.tabPageThuoc.TabIndex = 1;
            this.tabPageThuoc.Text = "Thuốc";
            this.tabPageThuoc.UseVisualStyleBackColor = true;
            // 
            // richTextBox_loi_thuoc
            // 
            this.richTextBox_loi_thuoc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_loi_thuoc.Location = new Point(4, 355);
            this.richTextBox_loi_thuoc.Name = "richTextBox_loi_thuoc";
            this.richTextBox_loi_thuoc.Size = new Size(1236, 330);
            this.richTextBox_loi_thuoc.TabIndex = 2;
            this.richTextBox_loi_thuoc.Text = "";
            // 
            // dataGridView_Thuoc
            // 
            this.dataGridView_Thuoc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_Thuoc.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Thuoc.Location = new Point(4, 3);
            this.dataGridView_Thuoc.Name = "dataGridView_Thuoc";
            this.dataGridView_Thuoc.Size = new Size(1236, 349);
            this.dataGridView_Thuoc.TabIndex = 0;
            // 
            // tabPageVatTu
            // 
            this.tabPageVatTu.Controls.Add(this.richTextBox_loi_vattu);
            this.tabPageVatTu.Controls.Add(this.dataGridView_Vattu);
            this.tabPageVatTu.Location = new Point(4, 22);
            this.tabPageVatTu.Name = "tabPageVatTu";
            this.tabPageVatTu.Padding = new Padding(3);
            this.tabPageVatTu.Size = new Size(1243, 688);
            this.tabPageVatTu.TabIndex = 6;
            this.tabPageVatTu.Text = "Vật tư";
            this.tabPageVatTu.UseVisualStyleBackColor = true;
            // 
            // richTextBox_loi_vattu
            // 
            this.richTextBox_loi_vattu.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_loi_vattu.Location = new Point(3, 373);
            this.richTextBox_loi_vattu.Name = "richTextBox_loi_vattu";
            this.richTextBox_loi_vattu.Size = new Size(1234, 318);
            this.richTextBox_loi_vattu.TabIndex = 3;
            this.richTextBox_loi_vattu.Text = "";
            // 
            // dataGridView_Vattu
            // 
            this.dataGridView_Vattu.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_Vattu.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Vattu.Location = new Point(2, 3);
            this.dataGridView_Vattu.Name = "dataGridView_Vattu";
            this.dataGridView_Vattu.Size = new Size(1239, 367);
            this.dataGridView_Vattu.TabIndex = 0;
            // 
            // tabPagePTTT
            // 
            this.tabPagePTTT.Controls.Add(this.richTextBox_loi_pttt);
            this.tabPagePTTT.Controls.Add(this.dataGridView_PTTT);
            this.tabPagePTTT.Location = new Point(4, 22);
            this.tabPagePTTT.Name = "tabPagePTTT";
            this.tabPagePTTT.Padding = new Padding(3);
            this.tabPagePTTT.Size = new Size(1243, 688);
            this.tabPagePTTT.TabIndex = 2;
            this.tabPagePTTT.Text = "PTTT";
            this.tabPagePTTT.UseVisualStyleBackColor = true;
            // 
            // richTextBox_loi_pttt
            // 
            this.richTextBox_loi_pttt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_loi_pttt.Location = new Point(3, 370);
            this.richTextBox_loi_pttt.Name = "richTextBox_loi_pttt";
            this.richTextBox_loi_pttt.Size = new Size(1234, 322);
            this.richTextBox_loi_pttt.TabIndex = 4;
            this.richTextBox_loi_pttt.Text = "";
            // 
            // dataGridView_PTTT
            // 
            this.dataGridView_PTTT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_PTTT.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_PTTT.Location = new Point(0, 3);
            this.dataGridView_PTTT.Name = "dataGridView_PTTT";
            this.dataGridView_PTTT.Size = new Size(1239, 367);
            this.dataGridView_PTTT.TabIndex = 1;
            // 
            // tabPageCDHA
            // 
            this.tabPageCDHA.Controls.Add(this.richTextBox_loi_cdha);
            this.tabPageCDHA.Controls.Add(this.dataGridView_CDHA);
            this.tabPageCDHA.Location = new Point(4, 22);
            this.tabPageCDHA.Name = "tabPageCDHA";
            this.tabPageCDHA.Padding = new Padding(3);
            this.tabPageCDHA.Size = new Size(1243, 688);
            this.tabPageCDHA.TabIndex = 3;
            this.tabPageCDHA.Text = "CĐHA";
            this.tabPageCDHA.UseVisualStyleBackColor = true;
            // 
            // richTextBox_loi_cdha
            // 
            this.richTextBox_loi_cdha.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_loi_cdha.Location = new Point(4, 367);
            this.richTextBox_loi_cdha.Name = "richTextBox_loi_cdha";
            this.richTextBox_loi_cdha.Size = new Size(1236, 327);
            this.richTextBox_loi_cdha.TabIndex = 4;
            this.richTextBox_loi_cdha.Text = "";
            // 
            // dataGridView_CDHA
            // 
            this.dataGridView_CDHA.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_CDHA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_CDHA.Location = new Point(0, 1);
            this.dataGridView_CDHA.Name = "dataGridView_CDHA";
            this.dataGridView_CDHA.Size = new Size(1241, 364);
            this.dataGridView_CDHA.TabIndex = 1;
            // 
            // tabPageTDCN
            // 
            this.tabPageTDCN.Controls.Add(this.richTextBox_loi_tdcn);
            this.tabPageTDCN.Controls.Add(this.dataGridView_TDCN);
            this.tabPageTDCN.Location = new Point(4, 22);
            this.tabPageTDCN.Name = "tabPageTDCN";
            this.tabPageTDCN.Padding = new Padding(3);
            this.tabPageTDCN.Size = new Size(1243, 688);
            this.tabPageTDCN.TabIndex = 4;
            this.tabPageTDCN.Text = "TDCN";
            this.tabPageTDCN.UseVisualStyleBackColor = true;
            // 
            // richTextBox_loi_tdcn
            // 
            this.richTextBox_loi_tdcn.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_loi_tdcn.Location = new Point(1, 367);
            this.richTextBox_loi_tdcn.Name = "richTextBox_loi_tdcn";
            this.richTextBox_loi_tdcn.Size = new Size(1239, 327);
            this.richTextBox_loi_tdcn.TabIndex = 4;
            this.richTextBox_loi_tdcn.Text = "";
            // 
            // dataGridView_TDCN
            // 
            this.dataGridView_TDCN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_TDCN.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_TDCN.Location = new Point(0, 0);
            this.dataGridView_TDCN.Name = "dataGridView_TDCN";
            this.dataGridView_TDCN.Size = new Size(1241, 367);
            this.dataGridView_TDCN.TabIndex = 1;
            // 
            // tabPage_XetNghiem
            // 
            this.tabPage_XetNghiem.Controls.Add(this.richTextBox_loi_xn);
            this.tabPage_XetNghiem.Controls.Add(this.dataGridViewXetNghiem);
            this.tabPage_XetNghiem.Location = new Point(4, 22);
            this.tabPage_XetNghiem.Name = "tabPage_XetNghiem";
            this.tabPage_XetNghiem.Padding = new Padding(3);
            this.tabPage_XetNghiem.Size = new Size(1243, 688);
            this.tabPage_XetNghiem.TabIndex = 5;
            this.tabPage_XetNghiem.Text = "Xét nghiệm";
            this.tabPage_XetNghiem.UseVisualStyleBackColor = true;
            // 
            // richTextBox_loi_xn
            // 
            this.richTextBox_loi_xn.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_loi_xn.Location = new Point(4, 367);
            this.richTextBox_loi_xn.Name = "richTextBox_loi_xn";
            this.richTextBox_loi_xn.Size = new Size(1236, 324);
            this.richTextBox_loi_xn.TabIndex = 4;
            this.richTextBox_loi_xn.Text = "";
            // 
            // dataGridViewXetNghiem
            // 
            this.dataGridViewXetNghiem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewXetNghiem.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewXetNghiem.Location = new Point(4, 0);
            this.dataGridViewXetNghiem.Name = "dataGridViewXetNghiem";
            this.dataGridViewXetNghiem.Size = new Size(1238, 367);
            this.dataGridViewXetNghiem.TabIndex = 1;
            // 
            // tabPage_Giuong
            // 
            this.tabPage_Giuong.Controls.Add(this.richTextBox_loi_giuong);
            this.tabPage_Giuong.Controls.Add(this.dataGridView_GiuongKe);
            this.tabPage_Giuong.Controls.Add(this.dataGridView_Giuong);
            this.tabPage_Giuong.Location = new Point(4, 22);
            this.tabPage_Giuong.Name = "tabPage_Giuong";
            this.tabPage_Giuong.Padding = new Padding(3);
            this.tabPage_Giuong.Size = new Size(1243, 688);
            this.tabPage_Giuong.TabIndex = 7;
            this.tabPage_Giuong.Text = "Giường";
            this.tabPage_Giuong.UseVisualStyleBackColor = true;
            // 
            // richTextBox_loi_giuong
            // 
            this.richTextBox_loi_giuong.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_loi_giuong.Location = new Point(3, 367);
            this.richTextBox_loi_giuong.Name = "richTextBox_loi_giuong";
            this.richTextBox_loi_giuong.Size = new Size(1237, 319);
            this.richTextBox_loi_giuong.TabIndex = 5;
            this.richTextBox_loi_giuong.Text = "";
            // 
            // dataGridView_GiuongKe
            // 
            this.dataGridView_GiuongKe.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_GiuongKe.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_GiuongKe.Location = new Point(4, 3);
            this.dataGridView_GiuongKe.Name = "dataGridView_GiuongKe";
            this.dataGridView_GiuongKe.Size = new Size(1237, 113);
            this.dataGridView_GiuongKe.TabIndex = 2;
            // 
            // dataGridView_Giuong
            // 
            this.dataGridView_Giuong.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_Giuong.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Giuong.Location = new Point(5, 122);
            this.dataGridView_Giuong.Name = "dataGridView_Giuong";
            this.dataGridView_Giuong.Size = new Size(1237, 239);
            this.dataGridView_Giuong.TabIndex = 2;
            // 
            // tabPageTrichSao
            // 
            this.tabPageTrichSao.Controls.Add(this.label27);
            this.tabPageTrichSao.Controls.Add(this.label5);
            this.tabPageTrichSao.Controls.Add(this.dataGridView_hen_kham);
            this.tabPageTrichSao.Controls.Add(this.label21);
            this.tabPageTrichSao.Controls.Add(this.dataGridView_cong_om);
            this.tabPageTrichSao.Controls.Add(this.label20);
            this.tabPageTrichSao.Controls.Add(this.dataGridView_chuyen_vien);
            this.tabPageTrichSao.Controls.Add(this.label19);
            this.tabPageTrichSao.Controls.Add(this.dataGridView_ravien);
            this.tabPageTrichSao.Controls.Add(this.dataGridView_trich_sao);
            this.tabPageTrichSao.Controls.Add(this.richTextBox_ra_vien);
            this.tabPageTrichSao.Location = new Point(4, 22);
            this.tabPageTrichSao.Name = "tabPageTrichSao";
            this.tabPageTrichSao.Padding = new Padding(3);
            this.tabPageTrichSao.Size = new Size(1243, 688);
            this.tabPageTrichSao.TabIndex = 10;
            this.tabPageTrichSao.Text = "Ra viện";
            this.tabPageTrichSao.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(3, 380);
            this.label27.Name = "label27";
            this.label27.Size = new Size(70, 13);
            this.label27.TabIndex = 8;
            this.label27.Text = "Hẹn tái khám";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(3, 291);
            this.label5.Name = "label5";
            this.label5.Size = new Size(49, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Công ốm";
            // 
            // dataGridView_hen_kham
            // 
            this.dataGridView_hen_kham.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_hen_kham.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_hen_kham.Location = new Point(3, 396);
            this.dataGridView_hen_kham.Name = "dataGridView_hen_kham";
            this.dataGridView_hen_kham.Size = new Size(1237, 65);
            this.dataGridView_hen_kham.TabIndex = 7;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(0, 198);
            this.label21.Name = "label21";
            this.label21.Size = new Size(66, 13);
            this.label21.TabIndex = 8;
            this.label21.Text = "Chuyển viện";
            // 
            // dataGridView_cong_om
            // 
            this.dataGridView_cong_om.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_cong_om.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_cong_om.Location = new Point(3, 307);
            this.dataGridView_cong_om.Name = "dataGridView_cong_om";
            this.dataGridView_cong_om.Size = new Size(1237, 65);
            this.dataGridView_cong_om.TabIndex = 7;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(1, 107);
            this.label20.Name = "label20";
            this.label20.Size = new Size(44, 13);
            this.label20.TabIndex = 8;
            this.label20.Text = "Ra viện";
            // 
            // dataGridView_chuyen_vien
            // 
            this.dataGridView_chuyen_vien.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_chuyen_vien.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_chuyen_vien.Location = new Point(2, 214);
            this.dataGridView_chuyen_vien.Name = "dataGridView_chuyen_vien";
            this.dataGridView_chuyen_vien.Size = new Size(1237, 65);
            this.dataGridView_chuyen_vien.TabIndex = 7;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(4, 16);
            this.label19.Name = "label19";
            this.label19.Size = new Size(53, 13);
            this.label19.TabIndex = 8;
            this.label19.Text = "Trích sao";
            // 
            // dataGridView_ravien
            // 
            this.dataGridView_ravien.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_ravien.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ravien.Location = new Point(2, 123);
            this.dataGridView_ravien.Name = "dataGridView_ravien";
            this.dataGridView_ravien.Size = new Size(1237, 65);
            this.dataGridView_ravien.TabIndex = 7;
            // 
            // dataGridView_trich_sao
            // 
            this.dataGridView_trich_sao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_trich_sao.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_trich_sao.Location = new Point(2, 33);
            this.dataGridView_trich_sao.Name = "dataGridView_trich_sao";
            this.dataGridView_trich_sao.Size = new Size(1237, 65);
            this.dataGridView_trich_sao.TabIndex = 7;
            // 
            // richTextBox_ra_vien
            // 
            this.richTextBox_ra_vien.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_ra_vien.Location = new Point(4, 467);
            this.richTextBox_ra_vien.Name = "richTextBox_ra_vien";
            this.richTextBox_ra_vien.Size = new Size(1236, 227);
            this.richTextBox_ra_vien.TabIndex = 6;
            this.richTextBox_ra_vien.Text = "";
            // 
            // tabPage_dong_thoi
            // 
            this.tabPage_dong_thoi.Controls.Add(this.dataGridView_All);
            this.tabPage_dong_thoi.Controls.Add(this.richTextBox_dong_thoi);
            this.tabPage_dong_thoi.Location = new Point(4, 22);
            this.tabPage_dong_thoi.Name = "tabPage_dong_thoi";
            this.tabPage_dong_thoi.Padding = new Padding(3);
            this.tabPage_dong_thoi.Size = new Size(1243, 688);
            this.tabPage_dong_thoi.TabIndex = 11;
            this.tabPage_dong_thoi.Text = "Đồng thời";
            this.tabPage_dong_thoi.UseVisualStyleBackColor = true;
            // 
            // dataGridView_All
            // 
            this.dataGridView_All.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_All.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_All.Location = new Point(2, 4);
            this.dataGridView_All.Name = "dataGridView_All";
            this.dataGridView_All.Size = new Size(1238, 367);
            this.dataGridView_All.TabIndex = 8;
            // 
            // richTextBox_dong_thoi
            // 
            this.richTextBox_dong_thoi.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_dong_thoi.Location = new Point(3, 373);
            this.richTextBox_dong_thoi.Name = "richTextBox_dong_thoi";
            this.richTextBox_dong_thoi.Size = new Size(1236, 324);
            this.richTextBox_dong_thoi.TabIndex = 7;
            this.richTextBox_dong_thoi.Text = "";
            // 
            // tabPage_the_BH
            // 
            this.tabPage_the_BH.Controls.Add(this.label32);
            this.tabPage_the_BH.Controls.Add(this.label33);
            this.tabPage_the_BH.Controls.Add(this.label31);
            this.tabPage_the_BH.Controls.Add(this.label64);
            this.tabPage_the_BH.Controls.Add(this.label30);
            this.tabPage_the_BH.Controls.Add(this.txt_so_CCCD_CB);
            this.tabPage_the_BH.Controls.Add(this.txt_makkHis);
            this.tabPage_the_BH.Controls.Add(this.txt_password_dv);
            this.tabPage_the_BH.Controls.Add(this.txt_user_dv);
            this.tabPage_the_BH.Controls.Add(this.txt_hoTen_CB);
            this.tabPage_the_BH.Controls.Add(this.txt_ma_cskcb);
            this.tabPage_the_BH.Controls.Add(this.dgv_dang_kcb);
            this.tabPage_the_BH.Controls.Add(this.dgv_lskiemtra);
            this.tabPage_the_BH.Controls.Add(this.dgv_lskcb);
            this.tabPage_the_BH.Controls.Add(this.dgv_trung_dot);
            this.tabPage_the_BH.Controls.Add(this.txt_thongtin);
            this.tabPage_the_BH.Controls.Add(this.richTextBox_ketqua);
            this.tabPage_the_BH.Controls.Add(this.richTextBox_LOI_THE_BHYT);
            this.tabPage_the_BH.Location = new Point(4, 22);
            this.tabPage_the_BH.Name = "tabPage_the_BH";
            this.tabPage_the_BH.Padding = new Padding(3);
            this.tabPage_the_BH.Size = new Size(1243, 688);
            this.tabPage_the_BH.TabIndex = 14;
            this.tabPage_the_BH.Text = "Kiểm tra thẻ BHYT";
            this.tabPage_the_BH.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(3, 9);
            this.label32.Name = "label32";
            this.label32.Size = new Size(102, 13);
            this.label32.TabIndex = 14;
            this.label32.Text = "Thông tin thẻ BHYT";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point(0, 70);
            this.label33.Name = "label33";
            this.label33.Size = new Size(157, 13);
            this.label33.TabIndex = 14;
            this.label33.Text = "Danh sách nơi trùng đợt điều trị";
            // 
            // label31
            // 
            this.label31.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label31.AutoSize = true;
            this.label31.Location = new Point(614, 70);
            this.label31.Name = "label31";
            this.label31.Size = new Size(187, 13);
            this.label31.TabIndex = 14;
            this.label31.Text = "Danh sách nơi đang khám chữa bệnh";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new Point(0, 360);
            this.label64.Name = "label64";
            this.label64.Size = new Size(143, 13);
            this.label64.TabIndex = 14;
            this.label64.Text = "Lịch sử kiểm tra thông tin thẻ";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(0, 175);
            this.label30.Name = "label30";
            this.label30.Size = new Size(124, 13);
            this.label30.TabIndex = 14;
            this.label30.Text = "Lịch sử khám chữa bệnh";
            // 
            // txt_so_CCCD_CB
            // 
            this.txt_so_CCCD_CB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txt_so_CCCD_CB.Location = new Point(903, 3);
            this.txt_so_CCCD_CB.Name = "txt_so_CCCD_CB";
            this.txt_so_CCCD_CB.Size = new Size(83, 20);
            this.txt_so_CCCD_CB.TabIndex = 13;
            // 
            // txt_makkHis
            // 
            this.txt_makkHis.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txt_makkHis.Location = new Point(990, 3);
            this.txt_makkHis.Name = "txt_makkHis";
            this.txt_makkHis.Size = new Size(46, 20);
            this.txt_makkHis.TabIndex = 13;
            this.txt_makkHis.TextChanged += new EventHandler(this.txt_makkHis_TextChanged);
            // 
            // txt_password_dv
            // 
            this.txt_password_dv.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txt_password_dv.Location = new Point(1109, 3);
            this.txt_password_dv.Name = "txt_password_dv";
            this.txt_password_dv.PasswordChar = '*';
            this.txt_password_dv.Size = new Size(80, 20);
            this.txt_password_dv.TabIndex = 13;
            // 
            // txt_user_dv
            // 
            this.txt_user_dv.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txt_user_dv.Location = new Point(1041, 3);
            this.txt_user_dv.Name = "txt_user_dv";
            this.txt_user_dv.Size = new Size(64, 20);
            this.txt_user_dv.TabIndex = 13;
            // 
            // txt_hoTen_CB
            // 
            this.txt_hoTen_CB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txt_hoTen_CB.Location = new Point(759, 3);
            this.txt_hoTen_CB.Name = "txt_hoTen_CB";
            this.txt_hoTen_CB.Size = new Size(139, 20);
            this.txt_hoTen_CB.TabIndex = 13;
            // 
            // txt_ma_cskcb
            // 
            this.txt_ma_cskcb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txt_ma_cskcb.Location = new Point(1193, 3);
            this.txt_ma_cskcb.Name = "txt_ma_cskcb";
            this.txt_ma_cskcb.Size = new Size(45, 20);
            this.txt_ma_cskcb.TabIndex = 13;
            // 
            // dgv_dang_kcb
            // 
            this.dgv_dang_kcb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dgv_dang_kcb.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_dang_kcb.Location = new Point(617, 86);
            this.dgv_dang_kcb.Name = "dgv_dang_kcb";
            this.dgv_dang_kcb.Size = new Size(622, 82);
            this.dgv_dang_kcb.TabIndex = 10;
            // 
            // dgv_lskiemtra
            // 
            this.dgv_lskiemtra.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv_lskiemtra.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_lskiemtra.Location = new Point(0, 376);
            this.dgv_lskiemtra.Name = "dgv_lskiemtra";
            this.dgv_lskiemtra.Size = new Size(1238, 163);
            this.dgv_lskiemtra.TabIndex = 10;
            // 
            // dgv_lskcb
            // 
            this.dgv_lskcb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv_lskcb.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_lskcb.Location = new Point(1, 190);
            this.dgv_lskcb.Name = "dgv_lskcb";
            this.dgv_lskcb.Size = new Size(1238, 163);
            this.dgv_lskcb.TabIndex = 10;
            // 
            // dgv_trung_dot
            // 
            this.dgv_trung_dot.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_trung_dot.Location = new Point(1, 86);
            this.dgv_trung_dot.Name = "dgv_trung_dot";
            this.dgv_trung_dot.Size = new Size(610, 82);
            this.dgv_trung_dot.TabIndex = 10;
            // 
            // txt_thongtin
            // 
            this.txt_thongtin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_thongtin.Location = new Point(2, 24);
            this.txt_thongtin.Name = "txt_thongtin";
            this.txt_thongtin.Size = new Size(1237, 44);
            this.txt_thongtin.TabIndex = 9;
            this.txt_thongtin.Text = "";
            // 
            // richTextBox_ketqua
            // 
            this.richTextBox_ketqua.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_ketqua.Location = new Point(2, 641);
            this.richTextBox_ketqua.Name = "richTextBox_ketqua";
            this.richTextBox_ketqua.Size = new Size(1237, 43);
            this.richTextBox_ketqua.TabIndex = 9;
            this.richTextBox_ketqua.Text = "";
            // 
            // richTextBox_LOI_THE_BHYT
            // 
            this.richTextBox_LOI_THE_BHYT.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_LOI_THE_BHYT.Location = new Point(2, 542);
            this.richTextBox_LOI_THE_BHYT.Name = "richTextBox_LOI_THE_BHYT";
            this.richTextBox_LOI_THE_BHYT.Size = new Size(1237, 95);
            this.richTextBox_LOI_THE_BHYT.TabIndex = 9;
            this.richTextBox_LOI_THE_BHYT.Text = "";
            // 
            // tabPage_dang_ky_the
            // 
            this.tabPage_dang_ky_the.Controls.Add(this.label_tao_index);
            this.tabPage_dang_ky_the.Controls.Add(this.checkBox1);
            this.tabPage_dang_ky_the.Controls.Add(this.cbo_trang_thai);
            this.tabPage_dang_ky_the.Controls.Add(this.dateTimePicker_ngay_dk);
            this.tabPage_dang_ky_the.Controls.Add(this.cbo_nam_thanh_toan);
            this.tabPage_dang_ky_the.Controls.Add(this.cbo_thang_xem);
            this.tabPage_dang_ky_the.Controls.Add(this.label25);
            this.tabPage_dang_ky_the.Controls.Add(this.label77);
            this.tabPage_dang_ky_the.Controls.Add(this.btn_kiem_tra_trang_thai);
            this.tabPage_dang_ky_the.Controls.Add(this.btn_nap_dk_the);
            this.tabPage_dang_ky_the.Controls.Add(this.dataGridView_dang_ky_the);
            this.tabPage_dang_ky_the.Location = new Point(4, 22);
            this.tabPage_dang_ky_the.Name = "tabPage_dang_ky_the";
            this.tabPage_dang_ky_the.Padding = new Padding(3);
            this.tabPage_dang_ky_the.Size = new Size(1243, 688);
            this.tabPage_dang_ky_the.TabIndex = 12;
            this.tabPage_dang_ky_the.Text = "Kiểm tra Checkin";
            this.tabPage_dang_ky_the.UseVisualStyleBackColor = true;
            // 
            // label_tao_index
            // 
            this.label_tao_index.AutoSize = true;
            this.label_tao_index.Location = new Point(917, 7);
            this.label_tao_index.Name = "label_tao_index";
            this.label_tao_index.Size = new Size(41, 13);
            this.label_tao_index.TabIndex = 123;
            this.label_tao_index.Text = "label29";
            this.label_tao_index.Click += new EventHandler(this.label_tao_index_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(820, 36);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(80, 17);
            this.checkBox1.TabIndex = 122;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // cbo_trang_thai
            // 
            this.cbo_trang_thai.FormattingEnabled = true;
            this.cbo_trang_thai.Items.AddRange(new object[] { "Chưa gửi", "Đã gửi", "Tất cả" });
            this.cbo_trang_thai.Location = new Point(113, 30);
            this.cbo_trang_thai.Name = "cbo_trang_thai";
            this.cbo_trang_thai.Size = new Size(115, 21);
            this.cbo_trang_thai.TabIndex = 121;
            // 
            // dateTimePicker_ngay_dk
            // 
            this.dateTimePicker_ngay_dk.Format = DateTimePickerFormat.Short;
            this.dateTimePicker_ngay_dk.Location = new Point(10, 30);
            this.dateTimePicker_ngay_dk.Name = "dateTimePicker_ngay_dk";
            this.dateTimePicker_ngay_dk.Size = new Size(97, 20);
            this.dateTimePicker_ngay_dk.TabIndex = 120;
            // 
            // cbo_nam_thanh_toan
            // 
            this.cbo_nam_thanh_toan.FormattingEnabled = true;
            this.cbo_nam_thanh_toan.Items.AddRange(new object[] { "2024", "2025" });
            this.cbo_nam_thanh_toan.Location = new Point(160, 30);
            this.cbo_nam_thanh_toan.Name = "cbo_nam_thanh_toan";
            this.cbo_nam_thanh_toan.Size = new Size(50, 21);
            this.cbo_nam_thanh_toan.TabIndex = 118;
            this.cbo_nam_thanh_toan.Visible = false;
            // 
            // cbo_thang_xem
            // 
            this.cbo_thang_xem.FormattingEnabled = true;
            this.cbo_thang_xem.Items.AddRange(new object[] { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12" });
            this.cbo_thang_xem.Location = new Point(113, 30);
            this.cbo_thang_xem.Name = "cbo_thang_xem";
            this.cbo_thang_xem.Size = new Size(46, 21);
            this.cbo_thang_xem.TabIndex = 119;
            this.cbo_thang_xem.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(112, 14);
            this.label25.Name = "label25";
            this.label25.Size = new Size(55, 13);
            this.label25.TabIndex = 117;
            this.label25.Text = "Trạng thái";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new Point(8, 14);
            this.label77.Name = "label77";
            this.label77.Size = new Size(74, 13);
            this.label77.TabIndex = 117;
            this.label77.Text = "Ngày đăng ký";
            // 
            // btn_kiem_tra_trang_thai
            // 
            this.btn_kiem_tra_trang_thai.Location = new Point(332, 29);
            this.btn_kiem_tra_trang_thai.Name = "btn_kiem_tra_trang_thai";
            this.btn_kiem_tra_trang_thai.Size = new Size(63, 23);
            this.btn_kiem_tra_trang_thai.TabIndex = 4;
            this.btn_kiem_tra_trang_thai.Text = "Kiểm tra";
            this.btn_kiem_tra_trang_thai.UseVisualStyleBackColor = true;
            this.btn_kiem_tra_trang_thai.Click += new EventHandler(this.btn_kiem_tra_trang_thai_Click);
            // 
            // btn_nap_dk_the
            // 
            this.btn_nap_dk_the.Location = new Point(234, 29);
            this.btn_nap_dk_the.Name = "btn_nap_dk_the";
            this.btn_nap_dk_the.Size = new Size(92, 23);
            this.btn_nap_dk_the.TabIndex = 4;
            this.btn_nap_dk_the.Text = "Nạp danh sách";
            this.btn_nap_dk_the.UseVisualStyleBackColor = true;
            this.btn_nap_dk_the.Click += new EventHandler(this.btn_nap_dk_the_Click);
            // 
            // dataGridView_dang_ky_the
            // 
            this.dataGridView_dang_ky_the.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_dang_ky_the.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_dang_ky_the.Location = new Point(1, 59);
            this.dataGridView_dang_ky_the.Name = "dataGridView_dang_ky_the";
            this.dataGridView_dang_ky_the.Size = new Size(1239, 635);
            this.dataGridView_dang_ky_the.TabIndex = 3;
            // 
            // tabPage_SauThanhToan
            // 
            this.tabPage_SauThanhToan.Controls.Add(this.comboBox1);
            this.tabPage_SauThanhToan.Controls.Add(this.richTextBox_loi_4750);
            this.tabPage_SauThanhToan.Controls.Add(this.label100);
            this.tabPage_SauThanhToan.Controls.Add(this.comboBox2);
            this.tabPage_SauThanhToan.Controls.Add(this.cbo_dang_xem);
            this.tabPage_SauThanhToan.Controls.Add(this.btn_excel_log);
            this.tabPage_SauThanhToan.Controls.Add(this.cbo_khoa_rv);
            this.tabPage_SauThanhToan.Controls.Add(this.cbo_noi_dung_chi_tiet);
            this.tabPage_SauThanhToan.Controls.Add(this.cbo_loai_loi);
            this.tabPage_SauThanhToan.Controls.Add(this.label_ten_khoa);
            this.tabPage_SauThanhToan.Controls.Add(this.label102);
            this.tabPage_SauThanhToan.Controls.Add(this.lbl_info);
            this.tabPage_SauThanhToan.Controls.Add(this.label103);
            this.tabPage_SauThanhToan.Controls.Add(this.label105);
            this.tabPage_SauThanhToan.Controls.Add(this.dataGridView_LOG);
            this.tabPage_SauThanhToan.Controls.Add(this.dateTimePicker_ngay_log_4750);
            this.tabPage_SauThanhToan.Controls.Add(this.btn_nap_loi);
            this.tabPage_SauThanhToan.Controls.Add(this.label106);
            this.tabPage_SauThanhToan.Location = new Point(4, 22);
            this.tabPage_SauThanhToan.Name = "tabPage_SauThanhToan";
            this.tabPage_SauThanhToan.Padding = new Padding(3);
            this.tabPage_SauThanhToan.Size = new Size(1243, 688);
            this.tabPage_SauThanhToan.TabIndex = 13;
            this.tabPage_SauThanhToan.Text = "Lỗi sau thanh toán";
            this.tabPage_SauThanhToan.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "2024", "2025" });
            this.comboBox1.Location = new Point(156, 21);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(58, 21);
            this.comboBox1.TabIndex = 162;
            this.comboBox1.Visible = false;
            // 
            // richTextBox_loi_4750
            // 
            this.richTextBox_loi_4750.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_loi_4750.Location = new Point(13, 311);
            this.richTextBox_loi_4750.Name = "richTextBox_loi_4750";
            this.richTextBox_loi_4750.Size = new Size(1224, 395);
            this.richTextBox_loi_4750.TabIndex = 161;
            this.richTextBox_loi_4750.Text = "";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new Point(12, 4);
            this.label100.Name = "label100";
            this.label100.Size = new Size(52, 13);
            this.label100.TabIndex = 160;
            this.label100.Text = "Xem theo";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12" });
            this.comboBox2.Location = new Point(116, 21);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(41, 21);
            this.comboBox2.TabIndex = 157;
            this.comboBox2.Visible = false;
            // 
            // cbo_dang_xem
            // 
            this.cbo_dang_xem.FormattingEnabled = true;
            this.cbo_dang_xem.Items.AddRange(new object[] { "Xem theo ngày", "Xem theo tháng" });
            this.cbo_dang_xem.Location = new Point(13, 21);
            this.cbo_dang_xem.Name = "cbo_dang_xem";
            this.cbo_dang_xem.Size = new Size(99, 21);
            this.cbo_dang_xem.TabIndex = 156;
            this.cbo_dang_xem.SelectedIndexChanged += new EventHandler(this.cbo_dang_xem_SelectedIndexChanged);
            // 
            // btn_excel_log
            // 
            this.btn_excel_log.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_excel_log.Location = new Point(1170, 21);
            this.btn_excel_log.Name = "btn_excel_log";
            this.btn_excel_log.Size = new Size(66, 23);
            this.btn_excel_log.TabIndex = 154;
            this.btn_excel_log.Text = "Xuất Excel";
            this.btn_excel_log.UseVisualStyleBackColor = true;
            // 
            // cbo_khoa_rv
            // 
            this.cbo_khoa_rv.FormattingEnabled = true;
            this.cbo_khoa_rv.Location = new Point(217, 21);
            this.cbo_khoa_rv.Name = "cbo_khoa_rv";
            this.cbo_khoa_rv.Size = new Size(157, 21);
            this.cbo_khoa_rv.TabIndex = 151;
            // 
            // cbo_noi_dung_chi_tiet
            // 
            this.cbo_noi_dung_chi_tiet.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbo_noi_dung_chi_tiet.FormattingEnabled = true;
            this.cbo_noi_dung_chi_tiet.Items.AddRange(new object[] { "Checkin", "Checkout", "Chi tiết thuốc", "Vật tư", "Trùng", "Đồng thời", "$" });
            this.cbo_noi_dung_chi_tiet.Location = new Point(378, 21);
            this.cbo_noi_dung_chi_tiet.Name = "cbo_noi_dung_chi_tiet";
            this.cbo_noi_dung_chi_tiet.Size = new Size(255, 21);
            this.cbo_noi_dung_chi_tiet.TabIndex = 153;
            // 
            // cbo_loai_loi
            // 
            this.cbo_loai_loi.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbo_loai_loi.FormattingEnabled = true;
            this.cbo_loai_loi.Items.AddRange(new object[] { "Chưa sửa", "Đã bỏ qua", "Tất cả" });
            this.cbo_loai_loi.Location = new Point(639, 21);
            this.cbo_loai_loi.Name = "cbo_loai_loi";
            this.cbo_loai_loi.Size = new Size(477, 21);
            this.cbo_loai_loi.TabIndex = 152;
            // 
            // label_ten_khoa
            // 
            this.label_ten_khoa.AutoSize = true;
            this.label_ten_khoa.Location = new Point(283, 5);
            this.label_ten_khoa.Name = "label_ten_khoa";
            this.label_ten_khoa.Size = new Size(34, 13);
            this.label_ten_khoa.TabIndex = 143;
            this.label_ten_khoa.Text = "mahis";
            this.label_ten_khoa.Visible = false;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new Point(216, 5);
            this.label102.Name = "label102";
            this.label102.Size = new Size(67, 13);
            this.label102.TabIndex = 144;
            this.label102.Text = "Khoa ra viện";
            // 
            // lbl_info
            // 
            this.lbl_info.AutoSize = true;
            this.lbl_info.Location = new Point(843, 31);
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.Size = new Size(0, 13);
            this.lbl_info.TabIndex = 145;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new Point(375, 5);
            this.label103.Name = "label103";
            this.label103.Size = new Size(47, 13);
            this.label103.TabIndex = 147;
            this.label103.Text = "Có chứa";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new Point(115, 4);
            this.label105.Name = "label105";
            this.label105.Size = new Size(86, 13);
            this.label105.TabIndex = 150;
            this.label105.Text = "Ngày thanh toán";
            // 
            // dataGridView_LOG
            // 
            this.dataGridView_LOG.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView_LOG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_LOG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_LOG.Columns.AddRange(new DataGridViewColumn[] { this.ngay_rv, this.MA_LK, this.khoa, this.LOI_4750, this.ngay_bo_loi, this.dngay });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView_LOG.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_LOG.Location = new Point(12, 49);
            this.dataGridView_LOG.Name = "dataGridView_LOG";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridView_LOG.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_LOG.RowHeadersWidth = 51;
            this.dataGridView_LOG.Size = new Size(1225, 264);
            this.dataGridView_LOG.TabIndex = 142;
            this.dataGridView_LOG.CellClick += new DataGridViewCellEventHandler(this.dataGridView_LOG_CellClick);
            // 
            // ngay_rv
            // 
            this.ngay_rv.DataPropertyName = "ngay_rv";
            this.ngay_rv.HeaderText = "Ngày RV";
            this.ngay_rv.MinimumWidth = 6;
            this.ngay_rv.Name = "ngay_rv";
            // 
            // MA_LK
            // 
            this.MA_LK.DataPropertyName = "MA_LK";
            this.MA_LK.HeaderText = "Mã KCB";
            this.MA_LK.MinimumWidth = 6;
            this.MA_LK.Name = "MA_LK";
            this.MA_LK.Width = 90;
            // 
            // khoa
            // 
            this.khoa.DataPropertyName = "khoa";
            this.khoa.HeaderText = "Khoa RV";
            this.khoa.Name = "khoa";
            // 
            // LOI_4750
            // 
            this.LOI_4750.DataPropertyName = "LOI";
            this.LOI_4750.HeaderText = "Nội dung";
            this.LOI_4750.MinimumWidth = 6;
            this.LOI_4750.Name = "LOI_4750";
            this.LOI_4750.Width = 600;
            // 
            // ngay_bo_loi
            // 
            this.ngay_bo_loi.DataPropertyName = "ngay_bo_loi";
            this.ngay_bo_loi.HeaderText = "Ngày bỏ lỗi";
            this.ngay_bo_loi.Name = "ngay_bo_loi";
            // 
            // dngay
            // 
            this.dngay.DataPropertyName = "ngay";
            this.dngay.HeaderText = "Ngày kiểm tra";
            this.dngay.Name = "dngay";
            // 
            // dateTimePicker_ngay_log_4750
            // 
            this.dateTimePicker_ngay_log_4750.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker_ngay_log_4750.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_ngay_log_4750.Location = new Point(117, 22);
            this.dateTimePicker_ngay_log_4750.MaxDate = new DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker_ngay_log_4750.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker_ngay_log_4750.Name = "dateTimePicker_ngay_log_4750";
            this.dateTimePicker_ngay_log_4750.Size = new Size(97, 20);
            this.dateTimePicker_ngay_log_4750.TabIndex = 141;
            this.dateTimePicker_ngay_log_4750.Value = new DateTime(2021, 3, 9, 0, 0, 0, 0);
            // 
            // btn_nap_loi
            // 
            this.btn_nap_loi.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_nap_loi.Location = new Point(1122, 21);
            this.btn_nap_loi.Name = "btn_nap_loi";
            this.btn_nap_loi.Size = new Size(43, 23);
            this.btn_nap_loi.TabIndex = 140;
            this.btn_nap_loi.Text = "Nạp";
            this.btn_nap_loi.UseVisualStyleBackColor = true;
            this.btn_nap_loi.Click += new EventHandler(this.btn_nap_loi_Click);
            // 
            // label106
            // 
            this.label106.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label106.AutoSize = true;
            this.label106.Location = new Point(645, 5);
            this.label106.Name = "label106";
            this.label106.Size = new Size(40, 13);
            this.label106.TabIndex = 149;
            this.label106.Text = "Loại lỗi";
            // 
            // tabPageThietLap
            // 
            this.tabPageThietLap.Controls.Add(this.richTextBox_sql);
            this.tabPageThietLap.Controls.Add(this.groupBox_ver);
            this.tabPageThietLap.Location = new Point(4, 22);
            this.tabPageThietLap.Name = "tabPageThietLap";
            this.tabPageThietLap.Padding = new Padding(3);
            this.tabPageThietLap.Size = new Size(1243, 688);
            this.tabPageThietLap.TabIndex = 9;
            this.tabPageThietLap.Text = "Thiết lập";
            this.tabPageThietLap.UseVisualStyleBackColor = true;
            // 
            // richTextBox_sql
            // 
            this.richTextBox_sql.Location = new Point(9, 161);
            this.richTextBox_sql.Name = "richTextBox_sql";
            this.richTextBox_sql.Size = new Size(1228, 148);
            this.richTextBox_sql.TabIndex = 8;
            this.richTextBox_sql.Text = "";
            // 
            // groupBox_ver
            // 
            this.groupBox_ver.Controls.Add(this.chk_auto_save);
            this.groupBox_ver.Controls.Add(this.label69);
            this.groupBox_ver.Controls.Add(this.txt_loi_mn);
            this.groupBox_ver.Controls.Add(this.txt_MaDonVi);
            this.groupBox_ver.Controls.Add(this.checkBox_KiemTraThe);
            this.groupBox_ver.Controls.Add(this.lbl_ID_CPU);
            this.groupBox_ver.Controls.Add(this.chkThieuThoiGian);
            this.groupBox_ver.Controls.Add(this.label34);
            this.groupBox_ver.Controls.Add(this.label14);
            this.groupBox_ver.Controls.Add(this.btnLuu);
            this.groupBox_ver.Controls.Add(this.textBox_data_HIS);
            this.groupBox_ver.Controls.Add(this.txt_data_giamdinh);
            this.groupBox_ver.Location = new Point(8, 6);
            this.groupBox_ver.Name = "groupBox_ver";
            this.groupBox_ver.Size = new Size(1229, 148);
            this.groupBox_ver.TabIndex = 7;
            this.groupBox_ver.TabStop = false;
            this.groupBox_ver.Text = "Ver: 25.12.1";
            // 
            // chk_auto_save
            // 
            this.chk_auto_save.AutoSize = true;
            this.chk_auto_save.Location = new Point(1143, 19);
            this.chk_auto_save.Name = "chk_auto_save";
            this.chk_auto_save.Size = new Size(76, 17);
            this.chk_auto_save.TabIndex = 10;
            this.chk_auto_save.Text = "Auto Save";
            this.chk_auto_save.UseVisualStyleBackColor = true;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new Point(278, 19);
            this.label69.Name = "label69";
            this.label69.Size = new Size(60, 13);
            this.label69.TabIndex = 11;
            this.label69.Text = "Mã CSKCB";
            // 
            // txt_loi_mn
            // 
            this.txt_loi_mn.Location = new Point(941, 16);
            this.txt_loi_mn.Name = "txt_loi_mn";
            this.txt_loi_mn.Size = new Size(185, 20);
            this.txt_loi_mn.TabIndex = 9;
            // 
            // txt_MaDonVi
            // 
            this.txt_MaDonVi.Location = new Point(281, 35);
            this.txt_MaDonVi.Name = "txt_MaDonVi";
            this.txt_MaDonVi.ReadOnly = true;
            this.txt_MaDonVi.Size = new Size(52, 20);
            this.txt_MaDonVi.TabIndex = 10;
            // 
            // checkBox_KiemTraThe
            // 
            this.checkBox_KiemTraThe.AutoSize = true;
            this.checkBox_KiemTraThe.Location = new Point(5, 82);
            this.checkBox_KiemTraThe.Name = "checkBox_KiemTraThe";
            this.checkBox_KiemTraThe.Size = new Size(126, 17);
            this.checkBox_KiemTraThe.TabIndex = 9;
            this.checkBox_KiemTraThe.Text = "Kiểm tra thông tin thẻ";
            this.checkBox_KiemTraThe.UseVisualStyleBackColor = true;
            // 
            // lbl_ID_CPU
            // 
            this.lbl_ID_CPU.AutoSize = true;
            this.lbl_ID_CPU.Location = new Point(87, 124);
            this.lbl_ID_CPU.Name = "lbl_ID_CPU";
            this.lbl_ID_CPU.Size = new Size(29, 13);
            this.lbl_ID_CPU.TabIndex = 8;
            this.lbl_ID_CPU.Text = "CPU";
            // 
            // chkThieuThoiGian
            // 
            this.chkThieuThoiGian.AutoSize = true;
            this.chkThieuThoiGian.Checked = true;
            this.chkThieuThoiGian.CheckState = CheckState.Checked;
            this.chkThieuThoiGian.Location = new Point(5, 62);
            this.chkThieuThoiGian.Name = "chkThieuThoiGian";
            this.chkThieuThoiGian.Size = new Size(218, 17);
            this.chkThieuThoiGian.TabIndex = 7;
            this.chkThieuThoiGian.Text = "Kiểm tra thời gian thực hiện dịch vụ thiếu";
            this.chkThieuThoiGian.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new Point(114, 19);
            this.label34.Name = "label34";
            this.label34.Size = new Size(25, 13);
            this.label34.TabIndex = 6;
            this.label34.Text = "HIS";
            this.label34.Click += new EventHandler(this.label14_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(6, 19);
            this.label14.Name = "label14";
            this.label14.Size = new Size(55, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "Giám định";
            this.label14.Click += new EventHandler(this.label14_Click);
            // 
            // btnLuu
            // 
            this.btnLuu.Location = new Point(6, 119);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new Size(75, 23);
            this.btnLuu.TabIndex = 5;
            this.btnLuu.Text = "Lưu thiết lập";
            this.btnLuu.UseVisualStyleBackColor = true;
            this.btnLuu.Click += new EventHandler(this.btnLuu_Click);
            // 
            // textBox_data_HIS
            // 
            this.textBox_data_HIS.Location = new Point(113, 35);
            this.textBox_data_HIS.Name = "textBox_data_HIS";
            this.textBox_data_HIS.Size = new Size(162, 20);
            this.textBox_data_HIS.TabIndex = 4;
            // 
            // txt_data_giamdinh
            // 
            this.txt_data_giamdinh.Location = new Point(5, 35);
            this.txt_data_giamdinh.Name = "txt_data_giamdinh";
            this.txt_data_giamdinh.Size = new Size(104, 20);
            this.txt_data_giamdinh.TabIndex = 4;
            // 
            // tabPage_may
            // 
            this.tabPage_may.Controls.Add(this.dataGridView_May_CLS);
            this.tabPage_may.Controls.Add(this.label63);
            this.tabPage_may.Controls.Add(this.checkBox2);
            this.tabPage_may.Controls.Add(this.checkBox3);
            this.tabPage_may.Controls.Add(this.checkBox4);
            this.tabPage_may.Controls.Add(this.checkBox5);
            this.tabPage_may.Controls.Add(this.Cbo_MayLam);
            this.tabPage_may.Controls.Add(this.lbl_InstrumentID);
            this.tabPage_may.Controls.Add(this.label61);
            this.tabPage_may.Controls.Add(this.label62);
            this.tabPage_may.Controls.Add(this.checkBox6);
            this.tabPage_may.Controls.Add(this.button1);
            this.tabPage_may.Controls.Add(this.dateTimePicker_NgayMay);
            this.tabPage_may.Controls.Add(this.Btn_XemMay);
            this.tabPage_may.Location = new Point(4, 22);
            this.tabPage_may.Name = "tabPage_may";
            this.tabPage_may.Padding = new Padding(3);
            this.tabPage_may.Size = new Size(1243, 688);
            this.tabPage_may.TabIndex = 15;
            this.tabPage_may.Text = "Máy CLS";
            this.tabPage_may.UseVisualStyleBackColor = true;
            // 
            // dataGridView_May_CLS
            // 
            this.dataGridView_May_CLS.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dataGridView_May_CLS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_May_CLS.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_May_CLS.Columns.AddRange(new DataGridViewColumn[] { this.stt_may, this.ngayth, this.ngaygiobdmay, this.ngaygioktmay, this.makcb, this.trunggio, this.dongthoi, this.ketqua, this.MaMay, this.TenMay, this.tenbhyt });
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.dataGridView_May_CLS.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_May_CLS.Location = new Point(6, 91);
            this.dataGridView_May_CLS.Name = "dataGridView_May_CLS";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.dataGridView_May_CLS.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView_May_CLS.Size = new Size(1230, 594);
            this.dataGridView_May_CLS.TabIndex = 135;
            // 
            // stt_may
            // 
            this.stt_may.DataPropertyName = "stt";
            this.stt_may.HeaderText = "STT";
            this.stt_may.Name = "stt_may";
            this.stt_may.Width = 40;
            // 
            // ngayth
            // 
            this.ngayth.DataPropertyName = "ngayth";
            this.ngayth.HeaderText = "Ngày thực hiện";
            this.ngayth.Name = "ngayth";
            this.ngayth.Width = 110;
            // 
            // ngaygiobdmay
            // 
            this.ngaygiobdmay.DataPropertyName = "ngaygiobdmay";
            this.ngaygiobdmay.HeaderText = "Ngày bắt đầu";
            this.ngaygiobdmay.Name = "ngaygiobdmay";
            this.ngaygiobdmay.Width = 110;
            // 
            // ngaygioktmay
            // 
            this.ngaygioktmay.DataPropertyName = "ngaygioktmay";
            this.ngaygioktmay.HeaderText = "Ngày kết thúc";
            this.ngaygioktmay.Name = "ngaygioktmay";
            this.ngaygioktmay.Width = 110;
            // 
            // makcb
            // 
            this.makcb.DataPropertyName = "makcb";
            this.makcb.HeaderText = "Mã KCB";
            this.makcb.Name = "makcb";
            this.makcb.Width = 80;
            // 
            // trunggio
            // 
            this.trunggio.DataPropertyName = "trunggio";
            this.trunggio.HeaderText = "Trùng giờ";
            this.trunggio.Name = "trunggio";
            this.trunggio.Width = 170;
            // 
            // dongthoi
            // 
            this.dongthoi.DataPropertyName = "dongthoi";
            this.dongthoi.HeaderText = "Thực hiện đồng thời";
            this.dongthoi.Name = "dongthoi";
            this.dongthoi.Width = 170;
            // 
            // ketqua
            // 
            this.ketqua.DataPropertyName = "ketqua";
            this.ketqua.HeaderText = "Lỗi khác";
            this.ketqua.Name = "ketqua";
            this.ketqua.Width = 170;
            // 
            // MaMay
            // 
            this.MaMay.DataPropertyName = "MaMay";
            this.MaMay.HeaderText = "Mã máy";
            this.MaMay.Name = "MaMay";
            // 
            // TenMay
            // 
            this.TenMay.DataPropertyName = "TenMay";
            this.TenMay.HeaderText = "Tên máy";
            this.TenMay.Name = "TenMay";
            // 
            // tenbhyt
            // 
            this.tenbhyt.DataPropertyName = "tenbhyt";
            this.tenbhyt.HeaderText = "Tên dịch vụ";
            this.tenbhyt.Name = "tenbhyt";
            this.tenbhyt.Width = 250;
            // 
            // label63
            // 
            this.label63.Anchor = AnchorStyles.Top;
            this.label63.AutoSize = true;
            this.label63.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label63.ForeColor = Color.FromArgb(0, 0, 192);
            this.label63.Location = new Point(332, 12);
            this.label63.Name = "label63";
            this.label63.Size = new Size(449, 24);
            this.label63.TabIndex = 134;
            this.label63.Text = "DANH SÁCH THỰC HIỆN DỊCH VỤ THEO MÁY";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = CheckState.Checked;
            this.checkBox2.Location = new Point(989, 64);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(15, 14);
            this.checkBox2.TabIndex = 133;
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = CheckState.Checked;
            this.checkBox3.Location = new Point(971, 64);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(15, 14);
            this.checkBox3.TabIndex = 132;
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = CheckState.Checked;
            this.checkBox4.Location = new Point(954, 64);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new Size(15, 14);
            this.checkBox4.TabIndex = 131;
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = CheckState.Checked;
            this.checkBox5.Location = new Point(937, 64);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new Size(15, 14);
            this.checkBox5.TabIndex = 130;
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // Cbo_MayLam
            // 
            this.Cbo_MayLam.FormattingEnabled = true;
            this.Cbo_MayLam.Items.AddRange(new object[] { "Tất cả", "CĐHA-TDCN", "Phẫu thuật - Thủ thuật" });
            this.Cbo_MayLam.Location = new Point(113, 61);
            this.Cbo_MayLam.Name = "Cbo_MayLam";
            this.Cbo_MayLam.Size = new Size(486, 21);
            this.Cbo_MayLam.TabIndex = 129;
            this.Cbo_MayLam.TextChanged += new EventHandler(this.Cbo_MayLam_TextChanged);
            // 
            // lbl_InstrumentID
            // 
            this.lbl_InstrumentID.AutoSize = true;
            this.lbl_InstrumentID.Location = new Point(8, 20);
            this.lbl_InstrumentID.Name = "lbl_InstrumentID";
            this.lbl_InstrumentID.Size = new Size(74, 13);
            this.lbl_InstrumentID.TabIndex = 128;
            this.lbl_InstrumentID.Text = "Thông tin máy";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new Point(110, 45);
            this.label61.Name = "label61";
            this.label61.Size = new Size(74, 13);
            this.label61.TabIndex = 128;
            this.label61.Text = "Thông tin máy";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new Point(8, 48);
            this.label62.Name = "label62";
            this.label62.Size = new Size(79, 13);
            this.label62.TabIndex = 127;
            this.label62.Text = "Ngày thực hiện";
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = CheckState.Checked;
            this.checkBox6.Location = new Point(858, 64);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new Size(15, 14);
            this.checkBox6.TabIndex = 126;
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new Point(889, 59);
            this.button1.Name = "button1";
            this.button1.Size = new Size(119, 23);
            this.button1.TabIndex = 125;
            this.button1.Text = "Kiểm tra                      ";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // dateTimePicker_NgayMay
            // 
            this.dateTimePicker_NgayMay.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker_NgayMay.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_NgayMay.Location = new Point(11, 62);
            this.dateTimePicker_NgayMay.MaxDate = new DateTime(2030, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker_NgayMay.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker_NgayMay.Name = "dateTimePicker_NgayMay";
            this.dateTimePicker_NgayMay.Size = new Size(97, 20);
            this.dateTimePicker_NgayMay.TabIndex = 124;
            this.dateTimePicker_NgayMay.Value = new DateTime(2020, 12, 31, 0, 0, 0, 0);
            // 
            // Btn_XemMay
            // 
            this.Btn_XemMay.Location = new Point(804, 59);
            this.Btn_XemMay.Name = "Btn_XemMay";
            this.Btn_XemMay.Size = new Size(75, 23);
            this.Btn_XemMay.TabIndex = 123;
            this.Btn_XemMay.Text = "Xem lịch     ";
            this.Btn_XemMay.UseVisualStyleBackColor = true;
            this.Btn_XemMay.Click += new EventHandler(this.Btn_XemMay_Click);
            // 
            // tabPage_ngay
            // 
            this.tabPage_ngay.Controls.Add(this.label93);
            this.tabPage_ngay.Controls.Add(this.lbl_giam_all);
            this.tabPage_ngay.Controls.Add(this.chk_da_rv_all);
            this.tabPage_ngay.Controls.Add(this.label35);
            this.tabPage_ngay.Controls.Add(this.label45);
            this.tabPage_ngay.Controls.Add(this.cbo_ten_may_all);
            this.tabPage_ngay.Controls.Add(this.lbl_sophieu_all);
            this.tabPage_ngay.Controls.Add(this.lbl_ma_ktv_all);
            this.tabPage_ngay.Controls.Add(this.lbl_manv_all);
            this.tabPage_ngay.Controls.Add(this.label46);
            this.tabPage_ngay.Controls.Add(this.cbo_ten_ktv_all);
            this.tabPage_ngay.Controls.Add(this.txt_ma_may_all);
            this.tabPage_ngay.Controls.Add(this.cbo_ten_bs_all);
            this.tabPage_ngay.Controls.Add(this.txt_ma_ktv_all);
            this.tabPage_ngay.Controls.Add(this.txt_ma_bs_all);
            this.tabPage_ngay.Controls.Add(this.btn_luu_sua_all);
            this.tabPage_ngay.Controls.Add(this.DT_gio_kt_all);
            this.tabPage_ngay.Controls.Add(this.DT_gio_bd_all);
            this.tabPage_ngay.Controls.Add(this.txt_stt_all);
            this.tabPage_ngay.Controls.Add(this.label36);
            this.tabPage_ngay.Controls.Add(this.label37);
            this.tabPage_ngay.Controls.Add(this.DT_gio_rv_all);
            this.tabPage_ngay.Controls.Add(this.lbl_gio_don_all);
            this.tabPage_ngay.Controls.Add(this.lbl_makcb_all);
            this.tabPage_ngay.Controls.Add(this.lbl_ver_1);
            this.tabPage_ngay.Controls.Add(this.lbl_ngay_cd_all);
            this.tabPage_ngay.Controls.Add(this.lbl_mahh_all);
            this.tabPage_ngay.Controls.Add(this.lbl_idtt_all);
            this.tabPage_ngay.Controls.Add(this.lbl_stt_all);
            this.tabPage_ngay.Controls.Add(this.btn_loc_loi_all);
            this.tabPage_ngay.Controls.Add(this.chk_mo_ta_ngay);
            this.tabPage_ngay.Controls.Add(this.chk_thoi_gian_ngay);
            this.tabPage_ngay.Controls.Add(this.chk_dong_thoi_ngay);
            this.tabPage_ngay.Controls.Add(this.chk_trung_gio_ngay);
            this.tabPage_ngay.Controls.Add(this.cbo_khoa_all);
            this.tabPage_ngay.Controls.Add(this.cbo_loai_kt_all);
            this.tabPage_ngay.Controls.Add(this.label38);
            this.tabPage_ngay.Controls.Add(this.label39);
            this.tabPage_ngay.Controls.Add(this.label44);
            this.tabPage_ngay.Controls.Add(this.lbl_ma_khoa);
            this.tabPage_ngay.Controls.Add(this.label40);
            this.tabPage_ngay.Controls.Add(this.label43);
            this.tabPage_ngay.Controls.Add(this.chk_auto_check);
            this.tabPage_ngay.Controls.Add(this.lbl_st_nv_all);
            this.tabPage_ngay.Controls.Add(this.lbl_st);
            this.tabPage_ngay.Controls.Add(this.btn_kiem_tra_ngay);
            this.tabPage_ngay.Controls.Add(this.dataGridView_xem_ngay);
            this.tabPage_ngay.Controls.Add(this.dateTimePicker_den_ngay_xem);
            this.tabPage_ngay.Controls.Add(this.dateTimePicker_tu_ngay_xem);
            this.tabPage_ngay.Controls.Add(this.bnt_nap_ngay);
            this.tabPage_ngay.Location = new Point(4, 22);
            this.tabPage_ngay.Name = "tabPage_ngay";
            this.tabPage_ngay.Padding = new Padding(3);
            this.tabPage_ngay.Size = new Size(1243, 688);
            this.tabPage_ngay.TabIndex = 16;
            this.tabPage_ngay.Text = "Xem ngày";
            this.tabPage_ngay.UseVisualStyleBackColor = true;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label93.Location = new Point(254, 82);
            this.label93.Name = "label93";
            this.label93.Size = new Size(19, 20);
            this.label93.TabIndex = 152;
            this.label93.Text = "+";
            // 
            // lbl_giam_all
            // 
            this.lbl_giam_all.AutoSize = true;
            this.lbl_giam_all.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl_giam_all.Location = new Point(232, 81);
            this.lbl_giam_all.Name = "lbl_giam_all";
            this.lbl_giam_all.Size = new Size(15, 20);
            this.lbl_giam_all.TabIndex = 151;
            this.lbl_giam_all.Text = "-";
            // 
            // chk_da_rv_all
            // 
            this.chk_da_rv_all.AutoSize = true;
            this.chk_da_rv_all.Location = new Point(1134, 102);
            this.chk_da_rv_all.Name = "chk_da_rv_all";
            this.chk_da_rv_all.Size = new Size(75, 17);
            this.chk_da_rv_all.TabIndex = 150;
            this.chk_da_rv_all.Text = "Đã ra viện";
            this.chk_da_rv_all.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new Point(776, 85);
            this.label35.Name = "label35";
            this.label35.Size = new Size(74, 13);
            this.label35.TabIndex = 145;
            this.label35.Text = "Máy thực hiện";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new Point(545, 85);
            this.label45.Name = "label45";
            this.label45.Size = new Size(69, 13);
            this.label45.TabIndex = 144;
            this.label45.Text = "Kỹ thuật viên";
            // 
            // cbo_ten_may_all
            // 
            this.cbo_ten_may_all.FormattingEnabled = true;
            this.cbo_ten_may_all.Location = new Point(779, 100);
            this.cbo_ten_may_all.Name = "cbo_ten_may_all";
            this.cbo_ten_may_all.Size = new Size(172, 21);
            this.cbo_ten_may_all.TabIndex = 142;
            // 
            // lbl_sophieu_all
            // 
            this.lbl_sophieu_all.AutoSize = true;
            this.lbl_sophieu_all.Location = new Point(1144, 24);
            this.lbl_sophieu_all.Name = "lbl_sophieu_all";
            this.lbl_sophieu_all.Size = new Size(76, 13);
            this.lbl_sophieu_all.TabIndex = 149;
            this.lbl_sophieu_all.Text = "lbl_sophieu_all";
            // 
            // lbl_ma_ktv_all
            // 
            this.lbl_ma_ktv_all.AutoSize = true;
            this.lbl_ma_ktv_all.Location = new Point(716, 88);
            this.lbl_ma_ktv_all.Name = "lbl_ma_ktv_all";
            this.lbl_ma_ktv_all.Size = new Size(22, 13);
            this.lbl_ma_ktv_all.TabIndex = 148;
            this.lbl_ma_ktv_all.Text = "Mã";
            // 
            // lbl_manv_all
            // 
            this.lbl_manv_all.AutoSize = true;
            this.lbl_manv_all.Location = new Point(489, 87);
            this.lbl_manv_all.Name = "lbl_manv_all";
            this.lbl_manv_all.Size = new Size(22, 13);
            this.lbl_manv_all.TabIndex = 147;
            this.lbl_manv_all.Text = "Mã";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new Point(321, 86);
            this.label46.Name = "label46";
            this.label46.Size = new Size(39, 13);
            this.label46.TabIndex = 146;
            this.label46.Text = "Bác sĩ";
            // 
            // cbo_ten_ktv_all
            // 
            this.cbo_ten_ktv_all.FormattingEnabled = true;
            this.cbo_ten_ktv_all.Location = new Point(548, 101);
            this.cbo_ten_ktv_all.Name = "cbo_ten_ktv_all";
            this.cbo_ten_ktv_all.Size = new Size(172, 21);
            this.cbo_ten_ktv_all.TabIndex = 141;
            // 
            // txt_ma_may_all
            // 
            this.txt_ma_may_all.Location = new Point(950, 100);
            this.txt_ma_may_all.Name = "txt_ma_may_all";
            this.txt_ma_may_all.Size = new Size(106, 20);
            this.txt_ma_may_all.TabIndex = 138;
            // 
            // cbo_ten_bs_all
            // 
            this.cbo_ten_bs_all.FormattingEnabled = true;
            this.cbo_ten_bs_all.Location = new Point(321, 101);
            this.cbo_ten_bs_all.Name = "cbo_ten_bs_all";
            this.cbo_ten_bs_all.Size = new Size(169, 21);
            this.cbo_ten_bs_all.TabIndex = 143;
            // 
            // txt_ma_ktv_all
            // 
            this.txt_ma_ktv_all.Location = new Point(719, 102);
            this.txt_ma_ktv_all.Name = "txt_ma_ktv_all";
            this.txt_ma_ktv_all.Size = new Size(51, 20);
            this.txt_ma_ktv_all.TabIndex = 139;
            // 
            // txt_ma_bs_all
            // 
            this.txt_ma_bs_all.Location = new Point(489, 102);
            this.txt_ma_bs_all.Name = "txt_ma_bs_all";
            this.txt_ma_bs_all.Size = new Size(51, 20);
            this.txt_ma_bs_all.TabIndex = 140;
            // 
            // btn_luu_sua_all
            // 
            this.btn_luu_sua_all.Enabled = false;
            this.btn_luu_sua_all.Location = new Point(1067, 99);
            this.btn_luu_sua_all.Name = "btn_luu_sua_all";
            this.btn_luu_sua_all.Size = new Size(65, 23);
            this.btn_luu_sua_all.TabIndex = 137;
            this.btn_luu_sua_all.Text = "Lưu";
            this.btn_luu_sua_all.UseVisualStyleBackColor = true;
            // 
            // DT_gio_kt_all
            // 
            this.DT_gio_kt_all.CustomFormat = "dd/MM/yyyy HH:mm";
            this.DT_gio_kt_all.Format = DateTimePickerFormat.Custom;
            this.DT_gio_kt_all.Location = new Point(188, 102);
            this.DT_gio_kt_all.MaxDate = new DateTime(2030, 12, 31, 0, 0, 0, 0);
            this.DT_gio_kt_all.MinDate = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            this.DT_gio_kt_all.Name = "DT_gio_kt_all";
            this.DT_gio_kt_all.Size = new Size(125, 20);
            this.DT_gio_kt_all.TabIndex = 136;
            this.DT_gio_kt_all.Value = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            // 
            // DT_gio_bd_all
            // 
            this.DT_gio_bd_all.CustomFormat = "dd/MM/yyyy HH:mm";
            this.DT_gio_bd_all.Format = DateTimePickerFormat.Custom;
            this.DT_gio_bd_all.Location = new Point(53, 102);
            this.DT_gio_bd_all.MaxDate = new DateTime(2030, 12, 31, 0, 0, 0, 0);
            this.DT_gio_bd_all.MinDate = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            this.DT_gio_bd_all.Name = "DT_gio_bd_all";
            this.DT_gio_bd_all.Size = new Size(126, 20);
            this.DT_gio_bd_all.TabIndex = 135;
            this.DT_gio_bd_all.Value = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            // 
            // txt_stt_all
            // 
            this.txt_stt_all.Location = new Point(10, 102);
            this.txt_stt_all.Name = "txt_stt_all";
            this.txt_stt_all.ReadOnly = true;
            this.txt_stt_all.Size = new Size(34, 20);
            this.txt_stt_all.TabIndex = 134;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new Point(185, 88);
            this.label36.Name = "label36";
            this.label36.Size = new Size(40, 13);
            this.label36.TabIndex = 132;
            this.label36.Text = "Giờ KT";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(50, 88);
            this.label37.Name = "label37";
            this.label37.Size = new Size(41, 13);
            this.label37.TabIndex = 131;
            this.label37.Text = "Giờ BĐ";
            // 
            // DT_gio_rv_all
            // 
            this.DT_gio_rv_all.AutoSize = true;
            this.DT_gio_rv_all.Location = new Point(1151, 120);
            this.DT_gio_rv_all.Name = "DT_gio_rv_all";
            this.DT_gio_rv_all.Size = new Size(73, 13);
            this.DT_gio_rv_all.TabIndex = 130;
            this.DT_gio_rv_all.Text = "DT_gio_rv_all";
            // 
            // lbl_gio_don_all
            // 
            this.lbl_gio_don_all.AutoSize = true;
            this.lbl_gio_don_all.Location = new Point(1144, 82);
            this.lbl_gio_don_all.Name = "lbl_gio_don_all";
            this.lbl_gio_don_all.Size = new Size(77, 13);
            this.lbl_gio_don_all.TabIndex = 129;
            this.lbl_gio_don_all.Text = "lbl_gio_don_all";
            // 
            // lbl_makcb_all
            // 
            this.lbl_makcb_all.AutoSize = true;
            this.lbl_makcb_all.Location = new Point(1144, 67);
            this.lbl_makcb_all.Name = "lbl_makcb_all";
            this.lbl_makcb_all.Size = new Size(71, 13);
            this.lbl_makcb_all.TabIndex = 133;
            this.lbl_makcb_all.Text = "lbl_makcb_all";
            // 
            // lbl_ver_1
            // 
            this.lbl_ver_1.AutoSize = true;
            this.lbl_ver_1.Location = new Point(8, 7);
            this.lbl_ver_1.Name = "lbl_ver_1";
            this.lbl_ver_1.Size = new Size(80, 13);
            this.lbl_ver_1.TabIndex = 128;
            this.lbl_ver_1.Text = "lbl_ngay_cd_all";
            // 
            // lbl_ngay_cd_all
            // 
            this.lbl_ngay_cd_all.AutoSize = true;
            this.lbl_ngay_cd_all.Location = new Point(1144, 11);
            this.lbl_ngay_cd_all.Name = "lbl_ngay_cd_all";
            this.lbl_ngay_cd_all.Size = new Size(80, 13);
            this.lbl_ngay_cd_all.TabIndex = 127;
            this.lbl_ngay_cd_all.Text = "lbl_ngay_cd_all";
            // 
            // lbl_mahh_all
            // 
            this.lbl_mahh_all.AutoSize = true;
            this.lbl_mahh_all.Location = new Point(1144, 52);
            this.lbl_mahh_all.Name = "lbl_mahh_all";
            this.lbl_mahh_all.Size = new Size(65, 13);
            this.lbl_mahh_all.TabIndex = 126;
            this.lbl_mahh_all.Text = "lbl_mahh_all";
            // 
            // lbl_idtt_all
            // 
            this.lbl_idtt_all.AutoSize = true;
            this.lbl_idtt_all.Location = new Point(1144, 38);
            this.lbl_idtt_all.Name = "lbl_idtt_all";
            this.lbl_idtt_all.Size = new Size(53, 13);
            this.lbl_idtt_all.TabIndex = 125;
            this.lbl_idtt_all.Text = "lbl_idtt_all";
            // 
            // lbl_stt_all
            // 
            this.lbl_stt_all.AutoSize = true;
            this.lbl_stt_all.Location = new Point(8, 87);
            this.lbl_stt_all.Name = "lbl_stt_all";
            this.lbl_stt_all.Size = new Size(28, 13);
            this.lbl_stt_all.TabIndex = 124;
            this.lbl_stt_all.Text = "STT";
            // 
            // btn_loc_loi_all
            // 
            this.btn_loc_loi_all.Enabled = false;
            this.btn_loc_loi_all.Location = new Point(818, 58);
            this.btn_loc_loi_all.Name = "btn_loc_loi_all";
            this.btn_loc_loi_all.Size = new Size(63, 23);
            this.btn_loc_loi_all.TabIndex = 123;
            this.btn_loc_loi_all.Text = "Lọc lỗi";
            this.btn_loc_loi_all.UseVisualStyleBackColor = true;
            this.btn_loc_loi_all.Click += new EventHandler(this.btn_loc_loi_all_Click);
            // 
            // chk_mo_ta_ngay
            // 
            this.chk_mo_ta_ngay.AutoSize = true;
            this.chk_mo_ta_ngay.Checked = true;
            this.chk_mo_ta_ngay.CheckState = CheckState.Checked;
            this.chk_mo_ta_ngay.Location = new Point(597, 63);
            this.chk_mo_ta_ngay.Name = "chk_mo_ta_ngay";
            this.chk_mo_ta_ngay.Size = new Size(15, 14);
            this.chk_mo_ta_ngay.TabIndex = 122;
            this.chk_mo_ta_ngay.UseVisualStyleBackColor = true;
            // 
            // chk_thoi_gian_ngay
            // 
            this.chk_thoi_gian_ngay.AutoSize = true;
            this.chk_thoi_gian_ngay.Checked = true;
            this.chk_thoi_gian_ngay.CheckState = CheckState.Checked;
            this.chk_thoi_gian_ngay.Location = new Point(579, 63);
            this.chk_thoi_gian_ngay.Name = "chk_thoi_gian_ngay";
            this.chk_thoi_gian_ngay.Size = new Size(15, 14);
            this.chk_thoi_gian_ngay.TabIndex = 121;
            this.chk_thoi_gian_ngay.UseVisualStyleBackColor = true;
            // 
            // chk_dong_thoi_ngay
            // 
            this.chk_dong_thoi_ngay.AutoSize = true;
            this.chk_dong_thoi_ngay.Checked = true;
            this.chk_dong_thoi_ngay.CheckState = CheckState.Checked;
            this.chk_dong_thoi_ngay.Location = new Point(562, 63);
            this.chk_dong_thoi_ngay.Name = "chk_dong_thoi_ngay";
            this.chk_dong_thoi_ngay.Size = new Size(15, 14);
            this.chk_dong_thoi_ngay.TabIndex = 120;
            this.chk_dong_thoi_ngay.UseVisualStyleBackColor = true;
            // 
            // chk_trung_gio_ngay
            // 
            this.chk_trung_gio_ngay.AutoSize = true;
            this.chk_trung_gio_ngay.Checked = true;
            this.chk_trung_gio_ngay.CheckState = CheckState.Checked;
            this.chk_trung_gio_ngay.Location = new Point(545, 63);
            this.chk_trung_gio_ngay.Name = "chk_trung_gio_ngay";
            this.chk_trung_gio_ngay.Size = new Size(15, 14);
            this.chk_trung_gio_ngay.TabIndex = 119;
            this.chk_trung_gio_ngay.UseVisualStyleBackColor = true;
            // 
            // cbo_khoa_all
            // 
            this.cbo_khoa_all.FormattingEnabled = true;
            this.cbo_khoa_all.Location = new Point(640, 59);
            this.cbo_khoa_all.Name = "cbo_khoa_all";
            this.cbo_khoa_all.Size = new Size(170, 21);
            this.cbo_khoa_all.TabIndex = 117;
            // 
            // cbo_loai_kt_all
            // 
            this.cbo_loai_kt_all.FormattingEnabled = true;
            this.cbo_loai_kt_all.Items.AddRange(new object[] { "Tất cả", "CĐHA-TDCN", "Phẫu thuật - Thủ thuật" });
            this.cbo_loai_kt_all.Location = new Point(236, 59);
            this.cbo_loai_kt_all.Name = "cbo_loai_kt_all";
            this.cbo_loai_kt_all.Size = new Size(170, 21);
            this.cbo_loai_kt_all.TabIndex = 118;
            // 
            // label38
            // 
            this.label38.Anchor = AnchorStyles.Top;
            this.label38.AutoSize = true;
            this.label38.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label38.ForeColor = Color.FromArgb(0, 0, 192);
            this.label38.Location = new Point(313, 17);
            this.label38.Name = "label38";
            this.label38.Size = new Size(463, 24);
            this.label38.TabIndex = 116;
            this.label38.Text = "DANH SÁCH THỰC HIỆN DỊCH VỤ HÀNG NGÀY";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new Point(233, 43);
            this.label39.Name = "label39";
            this.label39.Size = new Size(67, 13);
            this.label39.TabIndex = 112;
            this.label39.Text = "Loại kiểm tra";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new Point(121, 46);
            this.label44.Name = "label44";
            this.label44.Size = new Size(53, 13);
            this.label44.TabIndex = 111;
            this.label44.Text = "Đến ngày";
            // 
            // lbl_ma_khoa
            // 
            this.lbl_ma_khoa.AutoSize = true;
            this.lbl_ma_khoa.Location = new Point(682, 44);
            this.lbl_ma_khoa.Name = "lbl_ma_khoa";
            this.lbl_ma_khoa.Size = new Size(13, 13);
            this.lbl_ma_khoa.TabIndex = 115;
            this.lbl_ma_khoa.Text = "0";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new Point(637, 44);
            this.label40.Name = "label40";
            this.label40.Size = new Size(47, 13);
            this.label40.TabIndex = 114;
            this.label40.Text = "Khoa kê";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new Point(7, 44);
            this.label43.Name = "label43";
            this.label43.Size = new Size(46, 13);
            this.label43.TabIndex = 113;
            this.label43.Text = "Từ ngày";
            // 
            // chk_auto_check
            // 
            this.chk_auto_check.AutoSize = true;
            this.chk_auto_check.Checked = true;
            this.chk_auto_check.CheckState = CheckState.Checked;
            this.chk_auto_check.Location = new Point(466, 63);
            this.chk_auto_check.Name = "chk_auto_check";
            this.chk_auto_check.Size = new Size(15, 14);
            this.chk_auto_check.TabIndex = 110;
            this.chk_auto_check.UseVisualStyleBackColor = true;
            // 
            // lbl_st_nv_all
            // 
            this.lbl_st_nv_all.AutoSize = true;
            this.lbl_st_nv_all.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl_st_nv_all.ForeColor = Color.FromArgb(255, 128, 0);
            this.lbl_st_nv_all.Location = new Point(485, 130);
            this.lbl_st_nv_all.Name = "lbl_st_nv_all";
            this.lbl_st_nv_all.Size = new Size(19, 20);
            this.lbl_st_nv_all.TabIndex = 109;
            this.lbl_st_nv_all.Text = "?";
            // 
            // lbl_st
            // 
            this.lbl_st.AutoSize = true;
            this.lbl_st.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl_st.ForeColor = Color.Blue;
            this.lbl_st.Location = new Point(6, 130);
            this.lbl_st.Name = "lbl_st";
            this.lbl_st.Size = new Size(31, 20);
            this.lbl_st.TabIndex = 108;
            this.lbl_st.Text = "ST";
            // 
            // btn_kiem_tra_ngay
            // 
            this.btn_kiem_tra_ngay.Location = new Point(497, 58);
            this.btn_kiem_tra_ngay.Name = "btn_kiem_tra_ngay";
            this.btn_kiem_tra_ngay.Size = new Size(119, 23);
            this.btn_kiem_tra_ngay.TabIndex = 107;
            this.btn_kiem_tra_ngay.Text = "Kiểm tra                      ";
            this.btn_kiem_tra_ngay.UseVisualStyleBackColor = true;
            this.btn_kiem_tra_ngay.Click += new EventHandler(this.btn_kiem_tra_ngay_Click);
            // 
            // dataGridView_xem_ngay
            // 
            this.dataGridView_xem_ngay.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.dataGridView_xem_ngay.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView_xem_ngay.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_xem_ngay.Columns.AddRange(new DataGridViewColumn[] { this.stt_all, this.ngaychidinh_all, this.ngaygiobd_all, this.ngaygiokt_all, this.makcb_all, this.tenhh_all, this.loi_trung_all, this.loi_dong_thoi_all, this.ketqua_all });
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            this.dataGridView_xem_ngay.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView_xem_ngay.Location = new Point(8, 153);
            this.dataGridView_xem_ngay.Name = "dataGridView_xem_ngay";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.dataGridView_xem_ngay.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridView_xem_ngay.Size = new Size(1230, 529);
            this.dataGridView_xem_ngay.TabIndex = 106;
            this.dataGridView_xem_ngay.RowEnter += new DataGridViewCellEventHandler(this.dataGridView_xem_ngay_RowEnter);
            this.dataGridView_xem_ngay.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView_xem_ngay_RowHeaderMouseClick);
            // 
            // stt_all
            // 
            this.stt_all.DataPropertyName = "stt";
            this.stt_all.HeaderText = "STT";
            this.stt_all.Name = "stt_all";
            this.stt_all.Width = 40;
            // 
            // ngaychidinh_all
            // 
            this.ngaychidinh_all.DataPropertyName = "ngaychidinh";
            this.ngaychidinh_all.HeaderText = "Ngày chỉ định";
            this.ngaychidinh_all.Name = "ngaychidinh_all";
            this.ngaychidinh_all.Width = 110;
            // 
            // ngaygiobd_all
            // 
            this.ngaygiobd_all.DataPropertyName = "ngaygiobd";
            this.ngaygiobd_all.HeaderText = "Ngày bắt đầu";
            this.ngaygiobd_all.Name = "ngaygiobd_all";
            this.ngaygiobd_all.Width = 110;
            // 
            // ngaygiokt_all
            // 
            this.ngaygiokt_all.DataPropertyName = "ngaygiokt";
            this.ngaygiokt_all.HeaderText = "Ngày kết thúc";
            this.ngaygiokt_all.Name = "ngaygiokt_all";
            this.ngaygiokt_all.Width = 110;
            // 
            // makcb_all
            // 
            this.makcb_all.DataPropertyName = "makcb";
            this.makcb_all.HeaderText = "Mã KCB";
            this.makcb_all.Name = "makcb_all";
            this.makcb_all.Width = 80;
            // 
            // tenhh_all
            // 
            this.tenhh_all.DataPropertyName = "tenhh";
            this.tenhh_all.HeaderText = "Tên dịch vụ";
            this.tenhh_all.Name = "tenhh_all";
            this.tenhh_all.Width = 250;
            // 
            // loi_trung_all
            // 
            this.loi_trung_all.DataPropertyName = "trung";
            this.loi_trung_all.HeaderText = "Trùng giờ";
            this.loi_trung_all.Name = "loi_trung_all";
            this.loi_trung_all.Width = 170;
            // 
            // loi_dong_thoi_all
            // 
            this.loi_dong_thoi_all.DataPropertyName = "dongthoi";
            this.loi_dong_thoi_all.HeaderText = "Thực hiện đồng thời";
            this.loi_dong_thoi_all.Name = "loi_dong_thoi_all";
            this.loi_dong_thoi_all.Width = 170;
            // 
            // ketqua_all
            // 
            this.ketqua_all.DataPropertyName = "ketqua";
            this.ketqua_all.HeaderText = "Lỗi khác";
            this.ketqua_all.Name = "ketqua_all";
            this.ketqua_all.Width = 170;
            // 
            // dateTimePicker_den_ngay_xem
            // 
            this.dateTimePicker_den_ngay_xem.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker_den_ngay_xem.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_den_ngay_xem.Location = new Point(124, 60);
            this.dateTimePicker_den_ngay_xem.MaxDate = new DateTime(2030, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker_den_ngay_xem.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker_den_ngay_xem.Name = "dateTimePicker_den_ngay_xem";
            this.dateTimePicker_den_ngay_xem.Size = new Size(97, 20);
            this.dateTimePicker_den_ngay_xem.TabIndex = 104;
            this.dateTimePicker_den_ngay_xem.Value = new DateTime(2020, 12, 31, 0, 0, 0, 0);
            // 
            // dateTimePicker_tu_ngay_xem
            // 
            this.dateTimePicker_tu_ngay_xem.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker_tu_ngay_xem.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_tu_ngay_xem.Location = new Point(10, 60);
            this.dateTimePicker_tu_ngay_xem.MaxDate = new DateTime(2030, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker_tu_ngay_xem.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker_tu_ngay_xem.Name = "dateTimePicker_tu_ngay_xem";
            this.dateTimePicker_tu_ngay_xem.Size = new Size(97, 20);
            this.dateTimePicker_tu_ngay_xem.TabIndex = 105;
            this.dateTimePicker_tu_ngay_xem.Value = new DateTime(2020, 12, 31, 0, 0, 0, 0);
            // 
            // bnt_nap_ngay
            // 
            this.bnt_nap_ngay.Location = new Point(412, 58);
            this.bnt_nap_ngay.Name = "bnt_nap_ngay";
            this.bnt_nap_ngay.Size = new Size(75, 23);
            this.bnt_nap_ngay.TabIndex = 103;
            this.bnt_nap_ngay.Text = "Xem lịch     ";
            this.bnt_nap_ngay.UseVisualStyleBackColor = true;
            this.bnt_nap_ngay.Click += new EventHandler(this.bnt_nap_ngay_Click);
            // 
            // tabPage_CanBo
            // 
            this.tabPage_CanBo.Controls.Add(this.chk_khong_hoi);
            this.tabPage_CanBo.Controls.Add(this.lbl_st_nv_cb);
            this.tabPage_CanBo.Controls.Add(this.chk_da_rv_cb);
            this.tabPage_CanBo.Controls.Add(this.label47);
            this.tabPage_CanBo.Controls.Add(this.cbo_ten_may_cb);
            this.tabPage_CanBo.Controls.Add(this.txt_ma_may_cb);
            this.tabPage_CanBo.Controls.Add(this.btn_luu_sua_cb);
            this.tabPage_CanBo.Controls.Add(this.DT_gio_kt_cb);
            this.tabPage_CanBo.Controls.Add(this.DT_gio_bd_cb);
            this.tabPage_CanBo.Controls.Add(this.txt_stt_cb);
            this.tabPage_CanBo.Controls.Add(this.label41);
            this.tabPage_CanBo.Controls.Add(this.label42);
            this.tabPage_CanBo.Controls.Add(this.DT_gio_rv_cb);
            this.tabPage_CanBo.Controls.Add(this.lbl_makcb_cb);
            this.tabPage_CanBo.Controls.Add(this.lbl_sophieu_cb);
            this.tabPage_CanBo.Controls.Add(this.lbl_mahh_cb);
            this.tabPage_CanBo.Controls.Add(this.lbl_ver_2);
            this.tabPage_CanBo.Controls.Add(this.lbl_ngay_cd_cb);
            this.tabPage_CanBo.Controls.Add(this.lbl_idtt_cb);
            this.tabPage_CanBo.Controls.Add(this.label48);
            this.tabPage_CanBo.Controls.Add(this.chk_trung_cb);
            this.tabPage_CanBo.Controls.Add(this.chk_mo_ta_cb);
            this.tabPage_CanBo.Controls.Add(this.chk_thoi_gian_cb);
            this.tabPage_CanBo.Controls.Add(this.chk_dong_thoi_cb);
            this.tabPage_CanBo.Controls.Add(this.chk_auto_check_cb);
            this.tabPage_CanBo.Controls.Add(this.label49);
            this.tabPage_CanBo.Controls.Add(this.button_xem_cb);
            this.tabPage_CanBo.Controls.Add(this.button_kt_cb);
            this.tabPage_CanBo.Controls.Add(this.label50);
            this.tabPage_CanBo.Controls.Add(this.lbl_ma_ktv_cb);
            this.tabPage_CanBo.Controls.Add(this.lbl_manv_cb);
            this.tabPage_CanBo.Controls.Add(this.label51);
            this.tabPage_CanBo.Controls.Add(this.lbl_tong);
            this.tabPage_CanBo.Controls.Add(this.label52);
            this.tabPage_CanBo.Controls.Add(this.label53);
            this.tabPage_CanBo.Controls.Add(this.label54);
            this.tabPage_CanBo.Controls.Add(this.lbl_dv);
            this.tabPage_CanBo.Controls.Add(this.lbl_ten_dv);
            this.tabPage_CanBo.Controls.Add(this.label55);
            this.tabPage_CanBo.Controls.Add(this.cbo_ten_ktv_cb);
            this.tabPage_CanBo.Controls.Add(this.cbo_ten_bs_cb);
            this.tabPage_CanBo.Controls.Add(this.lbl_makk_cb);
            this.tabPage_CanBo.Controls.Add(this.label56);
            this.tabPage_CanBo.Controls.Add(this.txt_macchn);
            this.tabPage_CanBo.Controls.Add(this.txt_ma_ktv_cb);
            this.tabPage_CanBo.Controls.Add(this.txt_ma_bs_cb);
            this.tabPage_CanBo.Controls.Add(this.txt_manv);
            this.tabPage_CanBo.Controls.Add(this.txt_ngay_cb);
            this.tabPage_CanBo.Controls.Add(this.dataGridView_cls_cb);
            this.tabPage_CanBo.Controls.Add(this.cbo_hoten);
            this.tabPage_CanBo.Controls.Add(this.cbo_khoa_cb);
            this.tabPage_CanBo.Controls.Add(this.label57);
            this.tabPage_CanBo.Controls.Add(this.label58);
            this.tabPage_CanBo.Controls.Add(this.lbl_makcb);
            this.tabPage_CanBo.Controls.Add(this.label59);
            this.tabPage_CanBo.Controls.Add(this.label60);
            this.tabPage_CanBo.Location = new Point(4, 22);
            this.tabPage_CanBo.Name = "tabPage_CanBo";
            this.tabPage_CanBo.Padding = new Padding(3);
            this.tabPage_CanBo.Size = new Size(1243, 688);
            this.tabPage_CanBo.TabIndex = 17;
            this.tabPage_CanBo.Text = "Cán bộ";
            this.tabPage_CanBo.UseVisualStyleBackColor = true;
            // 
            // chk_khong_hoi
            // 
            this.chk_khong_hoi.AutoSize = true;
            this.chk_khong_hoi.Location = new Point(978, 56);
            this.chk_khong_hoi.Name = "chk_khong_hoi";
            this.chk_khong_hoi.Size = new Size(86, 17);
            this.chk_khong_hoi.TabIndex = 158;
            this.chk_khong_hoi.Text = "Bỏ hỏi lọc lỗi";
            this.chk_khong_hoi.UseVisualStyleBackColor = true;
            // 
            // lbl_st_nv_cb
            // 
            this.lbl_st_nv_cb.AutoSize = true;
            this.lbl_st_nv_cb.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl_st_nv_cb.ForeColor = Color.FromArgb(255, 128, 0);
            this.lbl_st_nv_cb.Location = new Point(489, 114);
            this.lbl_st_nv_cb.Name = "lbl_st_nv_cb";
            this.lbl_st_nv_cb.Size = new Size(19, 20);
            this.lbl_st_nv_cb.TabIndex = 157;
            this.lbl_st_nv_cb.Text = "?";
            // 
            // chk_da_rv_cb
            // 
            this.chk_da_rv_cb.AutoSize = true;
            this.chk_da_rv_cb.Location = new Point(1143, 92);
            this.chk_da_rv_cb.Name = "chk_da_rv_cb";
            this.chk_da_rv_cb.Size = new Size(75, 17);
            this.chk_da_rv_cb.TabIndex = 156;
            this.chk_da_rv_cb.Text = "Đã ra viện";
            this.chk_da_rv_cb.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new Point(779, 75);
            this.label47.Name = "label47";
            this.label47.Size = new Size(74, 13);
            this.label47.TabIndex = 155;
            this.label47.Text = "Máy thực hiện";
            // 
            // cbo_ten_may_cb
            // 
            this.cbo_ten_may_cb.FormattingEnabled = true;
            this.cbo_ten_may_cb.Location = new Point(782, 90);
            this.cbo_ten_may_cb.Name = "cbo_ten_may_cb";
            this.cbo_ten_may_cb.Size = new Size(172, 21);
            this.cbo_ten_may_cb.TabIndex = 154;
            // 
            // txt_ma_may_cb
            // 
            this.txt_ma_may_cb.Location = new Point(953, 90);
            this.txt_ma_may_cb.Name = "txt_ma_may_cb";
            this.txt_ma_may_cb.Size = new Size(106, 20);
            this.txt_ma_may_cb.TabIndex = 153;
            // 
            // btn_luu_sua_cb
            // 
            this.btn_luu_sua_cb.Enabled = false;
            this.btn_luu_sua_cb.Location = new Point(1070, 88);
            this.btn_luu_sua_cb.Name = "btn_luu_sua_cb";
            this.btn_luu_sua_cb.Size = new Size(71, 23);
            this.btn_luu_sua_cb.TabIndex = 152;
            this.btn_luu_sua_cb.Text = "Lưu";
            this.btn_luu_sua_cb.UseVisualStyleBackColor = true;
            // 
            // DT_gio_kt_cb
            // 
            this.DT_gio_kt_cb.CustomFormat = "dd/MM/yyyy HH:mm";
            this.DT_gio_kt_cb.Format = DateTimePickerFormat.Custom;
            this.DT_gio_kt_cb.Location = new Point(189, 91);
            this.DT_gio_kt_cb.MaxDate = new DateTime(2030, 12, 31, 0, 0, 0, 0);
            this.DT_gio_kt_cb.MinDate = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            this.DT_gio_kt_cb.Name = "DT_gio_kt_cb";
            this.DT_gio_kt_cb.Size = new Size(125, 20);
            this.DT_gio_kt_cb.TabIndex = 150;
            this.DT_gio_kt_cb.Value = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            // 
            // DT_gio_bd_cb
            // 
            this.DT_gio_bd_cb.CustomFormat = "dd/MM/yyyy HH:mm";
            this.DT_gio_bd_cb.Format = DateTimePickerFormat.Custom;
            this.DT_gio_bd_cb.Location = new Point(52, 91);
            this.DT_gio_bd_cb.MaxDate = new DateTime(2030, 12, 31, 0, 0, 0, 0);
            this.DT_gio_bd_cb.MinDate = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            this.DT_gio_bd_cb.Name = "DT_gio_bd_cb";
            this.DT_gio_bd_cb.Size = new Size(126, 20);
            this.DT_gio_bd_cb.TabIndex = 151;
            this.DT_gio_bd_cb.Value = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            // 
            // txt_stt_cb
            // 
            this.txt_stt_cb.Location = new Point(6, 91);
            this.txt_stt_cb.Name = "txt_stt_cb";
            this.txt_stt_cb.ReadOnly = true;
            this.txt_stt_cb.Size = new Size(38, 20);
            this.txt_stt_cb.TabIndex = 149;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new Point(186, 75);
            this.label41.Name = "label41";
            this.label41.Size = new Size(40, 13);
            this.label41.TabIndex = 139;
            this.label41.Text = "Giờ KT";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new Point(50, 76);
            this.label42.Name = "label42";
            this.label42.Size = new Size(41, 13);
            this.label42.TabIndex = 140;
            this.label42.Text = "Giờ BĐ";
            // 
            // DT_gio_rv_cb
            // 
            this.DT_gio_rv_cb.AutoSize = true;
            this.DT_gio_rv_cb.Location = new Point(1143, 112);
            this.DT_gio_rv_cb.Name = "DT_gio_rv_cb";
            this.DT_gio_rv_cb.Size = new Size(75, 13);
            this.DT_gio_rv_cb.TabIndex = 143;
            this.DT_gio_rv_cb.Text = "DT_gio_rv_cb";
            // 
            // lbl_makcb_cb
            // 
            this.lbl_makcb_cb.AutoSize = true;
            this.lbl_makcb_cb.Location = new Point(1149, 61);
            this.lbl_makcb_cb.Name = "lbl_makcb_cb";
            this.lbl_makcb_cb.Size = new Size(73, 13);
            this.lbl_makcb_cb.TabIndex = 141;
            this.lbl_makcb_cb.Text = "lbl_makcb_cb";
            // 
            // lbl_sophieu_cb
            // 
            this.lbl_sophieu_cb.AutoSize = true;
            this.lbl_sophieu_cb.Location = new Point(1149, 34);
            this.lbl_sophieu_cb.Name = "lbl_sophieu_cb";
            this.lbl_sophieu_cb.Size = new Size(78, 13);
            this.lbl_sophieu_cb.TabIndex = 142;
            this.lbl_sophieu_cb.Text = "lbl_sophieu_cb";
            // 
            // lbl_mahh_cb
            // 
            this.lbl_mahh_cb.AutoSize = true;
            this.lbl_mahh_cb.Location = new Point(1149, 19);
            this.lbl_mahh_cb.Name = "lbl_mahh_cb";
            this.lbl_mahh_cb.Size = new Size(67, 13);
            this.lbl_mahh_cb.TabIndex = 147;
            this.lbl_mahh_cb.Text = "lbl_mahh_cb";
            // 
            // lbl_ver_2
            // 
            this.lbl_ver_2.AutoSize = true;
            this.lbl_ver_2.Location = new Point(-1, -2);
            this.lbl_ver_2.Name = "lbl_ver_2";
            this.lbl_ver_2.Size = new Size(82, 13);
            this.lbl_ver_2.TabIndex = 144;
            this.lbl_ver_2.Text = "lbl_ngay_cd_cb";
            // 
            // lbl_ngay_cd_cb
            // 
            this.lbl_ngay_cd_cb.AutoSize = true;
            this.lbl_ngay_cd_cb.Location = new Point(1149, 6);
            this.lbl_ngay_cd_cb.Name = "lbl_ngay_cd_cb";
            this.lbl_ngay_cd_cb.Size = new Size(82, 13);
            this.lbl_ngay_cd_cb.TabIndex = 145;
            this.lbl_ngay_cd_cb.Text = "lbl_ngay_cd_cb";
            // 
            // lbl_idtt_cb
            // 
            this.lbl_idtt_cb.AutoSize = true;
            this.lbl_idtt_cb.Location = new Point(1149, 47);
            this.lbl_idtt_cb.Name = "lbl_idtt_cb";
            this.lbl_idtt_cb.Size = new Size(55, 13);
            this.lbl_idtt_cb.TabIndex = 146;
            this.lbl_idtt_cb.Text = "lbl_idtt_cb";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new Point(5, 75);
            this.label48.Name = "label48";
            this.label48.Size = new Size(28, 13);
            this.label48.TabIndex = 148;
            this.label48.Text = "STT";
            // 
            // chk_trung_cb
            // 
            this.chk_trung_cb.AutoSize = true;
            this.chk_trung_cb.Checked = true;
            this.chk_trung_cb.CheckState = CheckState.Checked;
            this.chk_trung_cb.Location = new Point(842, 56);
            this.chk_trung_cb.Name = "chk_trung_cb";
            this.chk_trung_cb.Size = new Size(15, 14);
            this.chk_trung_cb.TabIndex = 138;
            this.chk_trung_cb.UseVisualStyleBackColor = true;
            // 
            // chk_mo_ta_cb
            // 
            this.chk_mo_ta_cb.AutoSize = true;
            this.chk_mo_ta_cb.Checked = true;
            this.chk_mo_ta_cb.CheckState = CheckState.Checked;
            this.chk_mo_ta_cb.Location = new Point(895, 56);
            this.chk_mo_ta_cb.Name = "chk_mo_ta_cb";
            this.chk_mo_ta_cb.Size = new Size(15, 14);
            this.chk_mo_ta_cb.TabIndex = 137;
            this.chk_mo_ta_cb.UseVisualStyleBackColor = true;
            // 
            // chk_thoi_gian_cb
            // 
            this.chk_thoi_gian_cb.AutoSize = true;
            this.chk_thoi_gian_cb.Checked = true;
            this.chk_thoi_gian_cb.CheckState = CheckState.Checked;
            this.chk_thoi_gian_cb.Location = new Point(878, 56);
            this.chk_thoi_gian_cb.Name = "chk_thoi_gian_cb";
            this.chk_thoi_gian_cb.Size = new Size(15, 14);
            this.chk_thoi_gian_cb.TabIndex = 136;
            this.chk_thoi_gian_cb.UseVisualStyleBackColor = true;
            // 
            // chk_dong_thoi_cb
            // 
            this.chk_dong_thoi_cb.AutoSize = true;
            this.chk_dong_thoi_cb.Checked = true;
            this.chk_dong_thoi_cb.CheckState = CheckState.Checked;
            this.chk_dong_thoi_cb.Location = new Point(860, 56);
            this.chk_dong_thoi_cb.Name = "chk_dong_thoi_cb";
            this.chk_dong_thoi_cb.Size = new Size(15, 14);
            this.chk_dong_thoi_cb.TabIndex = 135;
            this.chk_dong_thoi_cb.UseVisualStyleBackColor = true;
            // 
            // chk_auto_check_cb
            // 
            this.chk_auto_check_cb.AutoSize = true;
            this.chk_auto_check_cb.Checked = true;
            this.chk_auto_check_cb.CheckState = CheckState.Checked;
            this.chk_auto_check_cb.Location = new Point(760, 56);
            this.chk_auto_check_cb.Name = "chk_auto_check_cb";
            this.chk_auto_check_cb.Size = new Size(15, 14);
            this.chk_auto_check_cb.TabIndex = 134;
            this.chk_auto_check_cb.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            this.label49.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label49.AutoSize = true;
            this.label49.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label49.ForeColor = Color.FromArgb(0, 0, 192);
            this.label49.Location = new Point(412, 6);
            this.label49.Name = "label49";
            this.label49.Size = new Size(419, 24);
            this.label49.TabIndex = 133;
            this.label49.Text = "DANH SÁCH THỰC HIỆN DỊCH VỤ CÁN BỘ";
            // 
            // button_xem_cb
            // 
            this.button_xem_cb.Location = new Point(704, 51);
            this.button_xem_cb.Name = "button_xem_cb";
            this.button_xem_cb.Size = new Size(75, 23);
            this.button_xem_cb.TabIndex = 131;
            this.button_xem_cb.Text = "Xem lịch    ";
            this.button_xem_cb.UseVisualStyleBackColor = true;
            // 
            // button_kt_cb
            // 
            this.button_kt_cb.Location = new Point(790, 51);
            this.button_kt_cb.Name = "button_kt_cb";
            this.button_kt_cb.Size = new Size(123, 23);
            this.button_kt_cb.TabIndex = 132;
            this.button_kt_cb.Text = "Kiểm tra                      ";
            this.button_kt_cb.UseVisualStyleBackColor = true;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new Point(551, 75);
            this.label50.Name = "label50";
            this.label50.Size = new Size(28, 13);
            this.label50.TabIndex = 130;
            this.label50.Text = "KTV";
            // 
            // lbl_ma_ktv_cb
            // 
            this.lbl_ma_ktv_cb.AutoSize = true;
            this.lbl_ma_ktv_cb.Location = new Point(720, 76);
            this.lbl_ma_ktv_cb.Name = "lbl_ma_ktv_cb";
            this.lbl_ma_ktv_cb.Size = new Size(22, 13);
            this.lbl_ma_ktv_cb.TabIndex = 129;
            this.lbl_ma_ktv_cb.Text = "Mã";
            // 
            // lbl_manv_cb
            // 
            this.lbl_manv_cb.AutoSize = true;
            this.lbl_manv_cb.Location = new Point(493, 75);
            this.lbl_manv_cb.Name = "lbl_manv_cb";
            this.lbl_manv_cb.Size = new Size(22, 13);
            this.lbl_manv_cb.TabIndex = 128;
            this.lbl_manv_cb.Text = "Mã";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new Point(321, 75);
            this.label51.Name = "label51";
            this.label51.Size = new Size(21, 13);
            this.label51.TabIndex = 127;
            this.label51.Text = "BS";
            // 
            // lbl_tong
            // 
            this.lbl_tong.AutoSize = true;
            this.lbl_tong.Location = new Point(916, 56);
            this.lbl_tong.Name = "lbl_tong";
            this.lbl_tong.Size = new Size(32, 13);
            this.lbl_tong.TabIndex = 126;
            this.lbl_tong.Text = "Tổng";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new Point(587, 35);
            this.label52.Name = "label52";
            this.label52.Size = new Size(79, 13);
            this.label52.TabIndex = 125;
            this.label52.Text = "Ngày thực hiện";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new Point(477, 35);
            this.label53.Name = "label53";
            this.label53.Size = new Size(55, 13);
            this.label53.TabIndex = 124;
            this.label53.Text = "Mã CCHN";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new Point(399, 36);
            this.label54.Name = "label54";
            this.label54.Size = new Size(40, 13);
            this.label54.TabIndex = 123;
            this.label54.Text = "Mã NV";
            // 
            // lbl_dv
            // 
            this.lbl_dv.AutoSize = true;
            this.lbl_dv.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lbl_dv.ForeColor = Color.Red;
            this.lbl_dv.Location = new Point(5, 119);
            this.lbl_dv.Name = "lbl_dv";
            this.lbl_dv.Size = new Size(59, 16);
            this.lbl_dv.TabIndex = 122;
            this.lbl_dv.Text = "Dịch vụ";
            // 
            // lbl_ten_dv
            // 
            this.lbl_ten_dv.AutoSize = true;
            this.lbl_ten_dv.Location = new Point(186, 119);
            this.lbl_ten_dv.Name = "lbl_ten_dv";
            this.lbl_ten_dv.Size = new Size(44, 13);
            this.lbl_ten_dv.TabIndex = 121;
            this.lbl_ten_dv.Text = "Tên DV";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new Point(207, 36);
            this.label55.Name = "label55";
            this.label55.Size = new Size(42, 13);
            this.label55.TabIndex = 120;
            this.label55.Text = "Họ tên ";
            // 
            // cbo_ten_ktv_cb
            // 
            this.cbo_ten_ktv_cb.FormattingEnabled = true;
            this.cbo_ten_ktv_cb.Location = new Point(552, 90);
            this.cbo_ten_ktv_cb.Name = "cbo_ten_ktv_cb";
            this.cbo_ten_ktv_cb.Size = new Size(172, 21);
            this.cbo_ten_ktv_cb.TabIndex = 116;
            // 
            // cbo_ten_bs_cb
            // 
            this.cbo_ten_bs_cb.FormattingEnabled = true;
            this.cbo_ten_bs_cb.Location = new Point(325, 90);
            this.cbo_ten_bs_cb.Name = "cbo_ten_bs_cb";
            this.cbo_ten_bs_cb.Size = new Size(169, 21);
            this.cbo_ten_bs_cb.TabIndex = 117;
            // 
            // lbl_makk_cb
            // 
            this.lbl_makk_cb.AutoSize = true;
            this.lbl_makk_cb.Location = new Point(35, 37);
            this.lbl_makk_cb.Name = "lbl_makk_cb";
            this.lbl_makk_cb.Size = new Size(13, 13);
            this.lbl_makk_cb.TabIndex = 119;
            this.lbl_makk_cb.Text = "0";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new Point(6, 37);
            this.label56.Name = "label56";
            this.label56.Size = new Size(32, 13);
            this.label56.TabIndex = 118;
            this.label56.Text = "Khoa";
            // 
            // txt_macchn
            // 
            this.txt_macchn.Location = new Point(478, 52);
            this.txt_macchn.Name = "txt_macchn";
            this.txt_macchn.Size = new Size(100, 20);
            this.txt_macchn.TabIndex = 115;
            // 
            // txt_ma_ktv_cb
            // 
            this.txt_ma_ktv_cb.Location = new Point(723, 91);
            this.txt_ma_ktv_cb.Name = "txt_ma_ktv_cb";
            this.txt_ma_ktv_cb.Size = new Size(46, 20);
            this.txt_ma_ktv_cb.TabIndex = 114;
            // 
            // txt_ma_bs_cb
            // 
            this.txt_ma_bs_cb.Location = new Point(493, 90);
            this.txt_ma_bs_cb.Name = "txt_ma_bs_cb";
            this.txt_ma_bs_cb.Size = new Size(46, 20);
            this.txt_ma_bs_cb.TabIndex = 113;
            // 
            // txt_manv
            // 
            this.txt_manv.Location = new Point(400, 52);
            this.txt_manv.Name = "txt_manv";
            this.txt_manv.Size = new Size(69, 20);
            this.txt_manv.TabIndex = 112;
            // 
            // txt_ngay_cb
            // 
            this.txt_ngay_cb.CustomFormat = "dd/MM/yyyy";
            this.txt_ngay_cb.Format = DateTimePickerFormat.Custom;
            this.txt_ngay_cb.Location = new Point(589, 52);
            this.txt_ngay_cb.MaxDate = new DateTime(2030, 12, 31, 0, 0, 0, 0);
            this.txt_ngay_cb.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.txt_ngay_cb.Name = "txt_ngay_cb";
            this.txt_ngay_cb.Size = new Size(97, 20);
            this.txt_ngay_cb.TabIndex = 111;
            this.txt_ngay_cb.Value = new DateTime(2021, 12, 31, 0, 0, 0, 0);
            // 
            // dataGridView_cls_cb
            // 
            this.dataGridView_cls_cb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = SystemColors.Control;
            dataGridViewCellStyle10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            this.dataGridView_cls_cb.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridView_cls_cb.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_cls_cb.Columns.AddRange(new DataGridViewColumn[] { this.stt01, this.ngaygiocdcb, this.ngaygiobdclscb, this.ngaygioktclscb, this.ket_qua_cls_cb, this.tenhh01 });
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = SystemColors.Window;
            dataGridViewCellStyle11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle11.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.False;
            this.dataGridView_cls_cb.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridView_cls_cb.Location = new Point(5, 137);
            this.dataGridView_cls_cb.Name = "dataGridView_cls_cb";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = SystemColors.Control;
            dataGridViewCellStyle12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle12.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            this.dataGridView_cls_cb.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridView_cls_cb.Size = new Size(1234, 554);
            this.dataGridView_cls_cb.TabIndex = 110;
            // 
            // stt01
            // 
            this.stt01.DataPropertyName = "stt";
            this.stt01.HeaderText = "STT";
            this.stt01.Name = "stt01";
            this.stt01.Width = 40;
            // 
            // ngaygiocdcb
            // 
            this.ngaygiocdcb.DataPropertyName = "ngaychidinh";
            this.ngaygiocdcb.HeaderText = "Ngày chỉ định";
            this.ngaygiocdcb.Name = "ngaygiocdcb";
            this.ngaygiocdcb.Width = 110;
            // 
            // ngaygiobdclscb
            // 
            this.ngaygiobdclscb.DataPropertyName = "ngaygiobd";
            this.ngaygiobdclscb.HeaderText = "Ngày bắt đầu";
            this.ngaygiobdclscb.Name = "ngaygiobdclscb";
            this.ngaygiobdclscb.Width = 110;
            // 
            // ngaygioktclscb
            // 
            this.ngaygioktclscb.DataPropertyName = "ngaygiokt";
            this.ngaygioktclscb.HeaderText = "Ngày kết thúc";
            this.ngaygioktclscb.Name = "ngaygioktclscb";
            this.ngaygioktclscb.Width = 110;
            // 
            // ket_qua_cls_cb
            // 
            this.ket_qua_cls_cb.DataPropertyName = "ketqua";
            this.ket_qua_cls_cb.HeaderText = "Kết quả kiểm tra";
            this.ket_qua_cls_cb.Name = "ket_qua_cls_cb";
            this.ket_qua_cls_cb.Width = 600;
            // 
            // tenhh01
            // 
            this.tenhh01.DataPropertyName = "tenhh";
            this.tenhh01.HeaderText = "Tên dịch vụ";
            this.tenhh01.Name = "tenhh01";
            this.tenhh01.Width = 300;
            // 
            // cbo_hoten
            // 
            this.cbo_hoten.FormattingEnabled = true;
            this.cbo_hoten.Location = new Point(206, 52);
            this.cbo_hoten.Name = "cbo_hoten";
            this.cbo_hoten.Size = new Size(185, 21);
            this.cbo_hoten.TabIndex = 109;
            // 
            // cbo_khoa_cb
            // 
            this.cbo_khoa_cb.FormattingEnabled = true;
            this.cbo_khoa_cb.Location = new Point(5, 52);
            this.cbo_khoa_cb.Name = "cbo_khoa_cb";
            this.cbo_khoa_cb.Size = new Size(187, 21);
            this.cbo_khoa_cb.TabIndex = 108;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new Point(586, 34);
            this.label57.Name = "label57";
            this.label57.Size = new Size(0, 13);
            this.label57.TabIndex = 106;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new Point(475, 34);
            this.label58.Name = "label58";
            this.label58.Size = new Size(0, 13);
            this.label58.TabIndex = 105;
            // 
            // lbl_makcb
            // 
            this.lbl_makcb.AutoSize = true;
            this.lbl_makcb.Location = new Point(837, 55);
            this.lbl_makcb.Name = "lbl_makcb";
            this.lbl_makcb.Size = new Size(0, 13);
            this.lbl_makcb.TabIndex = 104;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new Point(450, 34);
            this.label59.Name = "label59";
            this.label59.Size = new Size(0, 13);
            this.label59.TabIndex = 107;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new Point(221, 36);
            this.label60.Name = "label60";
            this.label60.Size = new Size(0, 13);
            this.label60.TabIndex = 103;
            // 
            // tabPage_DienBien
            // 
            this.tabPage_DienBien.Controls.Add(this.txt_SoPhieuDienBien);
            this.tabPage_DienBien.Controls.Add(this.txt_ma_DienBien);
            this.tabPage_DienBien.Controls.Add(this.btn_luu_DienBien);
            this.tabPage_DienBien.Controls.Add(this.richTextBox_DienBien);
            this.tabPage_DienBien.Controls.Add(this.dataGridView_DienBien);
            this.tabPage_DienBien.Controls.Add(this.label71);
            this.tabPage_DienBien.Controls.Add(this.label72);
            this.tabPage_DienBien.Controls.Add(this.label73);
            this.tabPage_DienBien.Controls.Add(this.label70);
            this.tabPage_DienBien.Controls.Add(this.txt_makcb_DienBien);
            this.tabPage_DienBien.Location = new Point(4, 22);
            this.tabPage_DienBien.Name = "tabPage_DienBien";
            this.tabPage_DienBien.Padding = new Padding(3);
            this.tabPage_DienBien.Size = new Size(1243, 688);
            this.tabPage_DienBien.TabIndex = 18;
            this.tabPage_DienBien.Text = "Diễn biến";
            this.tabPage_DienBien.UseVisualStyleBackColor = true;
            // 
            // txt_SoPhieuDienBien
            // 
            this.txt_SoPhieuDienBien.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txt_SoPhieuDienBien.Enabled = false;
            this.txt_SoPhieuDienBien.Location = new Point(1054, 55);
            this.txt_SoPhieuDienBien.Name = "txt_SoPhieuDienBien";
            this.txt_SoPhieuDienBien.ReadOnly = true;
            this.txt_SoPhieuDienBien.Size = new Size(100, 20);
            this.txt_SoPhieuDienBien.TabIndex = 7;
            // 
            // txt_ma_DienBien
            // 
            this.txt_ma_DienBien.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txt_ma_DienBien.Enabled = false;
            this.txt_ma_DienBien.Location = new Point(861, 56);
            this.txt_ma_DienBien.Name = "txt_ma_DienBien";
            this.txt_ma_DienBien.ReadOnly = true;
            this.txt_ma_DienBien.Size = new Size(100, 20);
            this.txt_ma_DienBien.TabIndex = 7;
            // 
            // btn_luu_DienBien
            // 
            this.btn_luu_DienBien.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_luu_DienBien.Location = new Point(1160, 53);
            this.btn_luu_DienBien.Name = "btn_luu_DienBien";
            this.btn_luu_DienBien.Size = new Size(75, 23);
            this.btn_luu_DienBien.TabIndex = 6;
            this.btn_luu_DienBien.Text = "Lưu lại";
            this.btn_luu_DienBien.UseVisualStyleBackColor = true;
            this.btn_luu_DienBien.Click += new EventHandler(this.btn_luu_DienBien_Click);
            // 
            // richTextBox_DienBien
            // 
            this.richTextBox_DienBien.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.richTextBox_DienBien.Location = new Point(795, 78);
            this.richTextBox_DienBien.Name = "richTextBox_DienBien";
            this.richTextBox_DienBien.Size = new Size(440, 604);
            this.richTextBox_DienBien.TabIndex = 5;
            this.richTextBox_DienBien.Text = "";
            // 
            // dataGridView_DienBien
            // 
            this.dataGridView_DienBien.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_DienBien.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_DienBien.Location = new Point(9, 78);
            this.dataGridView_DienBien.Name = "dataGridView_DienBien";
            this.dataGridView_DienBien.Size = new Size(780, 604);
            this.dataGridView_DienBien.TabIndex = 4;
            this.dataGridView_DienBien.CellClick += new DataGridViewCellEventHandler(this.dataGridView_DienBien_CellClick);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label71.ForeColor = Color.Blue;
            this.label71.Location = new Point(498, 7);
            this.label71.Name = "label71";
            this.label71.Size = new Size(199, 29);
            this.label71.TabIndex = 3;
            this.label71.Text = "SỬA DIỄN BIẾN";
            // 
            // label72
            // 
            this.label72.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label72.AutoSize = true;
            this.label72.Location = new Point(1003, 58);
            this.label72.Name = "label72";
            this.label72.Size = new Size(49, 13);
            this.label72.TabIndex = 3;
            this.label72.Text = "Số phiếu";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new Point(8, 59);
            this.label73.Name = "label73";
            this.label73.Size = new Size(46, 13);
            this.label73.TabIndex = 3;
            this.label73.Text = "Mã KCB";
            // 
            // label70
            // 
            this.label70.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label70.AutoSize = true;
            this.label70.Location = new Point(792, 59);
            this.label70.Name = "label70";
            this.label70.Size = new Size(68, 13);
            this.label70.TabIndex = 3;
            this.label70.Text = "Mã diễn biến";
            // 
            // txt_makcb_DienBien
            // 
            this.txt_makcb_DienBien.Location = new Point(55, 55);
            this.txt_makcb_DienBien.Name = "txt_makcb_DienBien";
            this.txt_makcb_DienBien.Size = new Size(82, 20);
            this.txt_makcb_DienBien.TabIndex = 2;
            this.txt_makcb_DienBien.KeyPress += new KeyPressEventHandler(this.txt_makcb_DienBien_KeyPress);
            // 
            // tabPage_ICD
            // 
            this.tabPage_ICD.Controls.Add(this.txt_ma_benh_moi);
            this.tabPage_ICD.Controls.Add(this.txt_ten_benh_moi);
            this.tabPage_ICD.Controls.Add(this.txt_ten_benh_cu);
            this.tabPage_ICD.Controls.Add(this.txt_ma_benh_cu);
            this.tabPage_ICD.Controls.Add(this.txt_maICD);
            this.tabPage_ICD.Controls.Add(this.txt_loai_chan_doan);
            this.tabPage_ICD.Controls.Add(this.txt_ma_chan_doan);
            this.tabPage_ICD.Controls.Add(this.btn_luu_icd);
            this.tabPage_ICD.Controls.Add(this.dataGridView_ICD);
            this.tabPage_ICD.Controls.Add(this.label74);
            this.tabPage_ICD.Controls.Add(this.label79);
            this.tabPage_ICD.Controls.Add(this.label81);
            this.tabPage_ICD.Controls.Add(this.label80);
            this.tabPage_ICD.Controls.Add(this.label75);
            this.tabPage_ICD.Controls.Add(this.label76);
            this.tabPage_ICD.Controls.Add(this.label78);
            this.tabPage_ICD.Controls.Add(this.txt_makcb_ICD);
            this.tabPage_ICD.Location = new Point(4, 22);
            this.tabPage_ICD.Name = "tabPage_ICD";
            this.tabPage_ICD.Padding = new Padding(3);
            this.tabPage_ICD.Size = new Size(1243, 688);
            this.tabPage_ICD.TabIndex = 19;
            this.tabPage_ICD.Text = "ICD 10";
            this.tabPage_ICD.UseVisualStyleBackColor = true;
            this.tabPage_ICD.Click += new EventHandler(this.tabPage_ICD_Click);
            // 
            // txt_ma_benh_moi
            // 
            this.txt_ma_benh_moi.Location = new Point(718, 51);
            this.txt_ma_benh_moi.Name = "txt_ma_benh_moi";
            this.txt_ma_benh_moi.Size = new Size(36, 20);
            this.txt_ma_benh_moi.TabIndex = 19;
            this.txt_ma_benh_moi.TextChanged += new EventHandler(this.txt_ma_benh_moi_TextChanged);
            // 
            // txt_ten_benh_moi
            // 
            this.txt_ten_benh_moi.Enabled = false;
            this.txt_ten_benh_moi.Location = new Point(753, 51);
            this.txt_ten_benh_moi.Name = "txt_ten_benh_moi";
            this.txt_ten_benh_moi.Size = new Size(402, 20);
            this.txt_ten_benh_moi.TabIndex = 17;
            this.txt_ten_benh_moi.TextChanged += new EventHandler(this.txt_ten_benh_moi_TextChanged);
            // 
            // txt_ten_benh_cu
            // 
            this.txt_ten_benh_cu.Enabled = false;
            this.txt_ten_benh_cu.Location = new Point(321, 51);
            this.txt_ten_benh_cu.Name = "txt_ten_benh_cu";
            this.txt_ten_benh_cu.Size = new Size(390, 20);
            this.txt_ten_benh_cu.TabIndex = 17;
            // 
            // txt_ma_benh_cu
            // 
            this.txt_ma_benh_cu.Enabled = false;
            this.txt_ma_benh_cu.Location = new Point(287, 51);
            this.txt_ma_benh_cu.Name = "txt_ma_benh_cu";
            this.txt_ma_benh_cu.Size = new Size(35, 20);
            this.txt_ma_benh_cu.TabIndex = 17;
            this.txt_ma_benh_cu.TextChanged += new EventHandler(this.txt_ma_benh_cu_TextChanged);
            // 
            // txt_maICD
            // 
            this.txt_maICD.Enabled = false;
            this.txt_maICD.Location = new Point(240, 51);
            this.txt_maICD.Name = "txt_maICD";
            this.txt_maICD.ReadOnly = true;
            this.txt_maICD.Size = new Size(36, 20);
            this.txt_maICD.TabIndex = 17;
            // 
            // txt_loai_chan_doan
            // 
            this.txt_loai_chan_doan.Enabled = false;
            this.txt_loai_chan_doan.Location = new Point(193, 51);
            this.txt_loai_chan_doan.Name = "txt_loai_chan_doan";
            this.txt_loai_chan_doan.ReadOnly = true;
            this.txt_loai_chan_doan.Size = new Size(36, 20);
            this.txt_loai_chan_doan.TabIndex = 17;
            // 
            // txt_ma_chan_doan
            // 
            this.txt_ma_chan_doan.Enabled = false;
            this.txt_ma_chan_doan.Location = new Point(113, 51);
            this.txt_ma_chan_doan.Name = "txt_ma_chan_doan";
            this.txt_ma_chan_doan.ReadOnly = true;
            this.txt_ma_chan_doan.Size = new Size(74, 20);
            this.txt_ma_chan_doan.TabIndex = 18;
            // 
            // btn_luu_icd
            // 
            this.btn_luu_icd.Location = new Point(1161, 49);
            this.btn_luu_icd.Name = "btn_luu_icd";
            this.btn_luu_icd.Size = new Size(75, 23);
            this.btn_luu_icd.TabIndex = 16;
            this.btn_luu_icd.Text = "Lưu lại";
            this.btn_luu_icd.UseVisualStyleBackColor = true;
            this.btn_luu_icd.Click += new EventHandler(this.btn_luu_icd_Click);
            // 
            // dataGridView_ICD
            // 
            this.dataGridView_ICD.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_ICD.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ICD.Location = new Point(7, 75);
            this.dataGridView_ICD.Name = "dataGridView_ICD";
            this.dataGridView_ICD.Size = new Size(1228, 610);
            this.dataGridView_ICD.TabIndex = 14;
            this.dataGridView_ICD.CellClick += new DataGridViewCellEventHandler(this.dataGridView_ICD_CellClick);
            this.dataGridView_ICD.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_ICD_CellContentClick);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label74.ForeColor = Color.Blue;
            this.label74.Location = new Point(498, 6);
            this.label74.Name = "label74";
            this.label74.Size = new Size(186, 29);
            this.label74.TabIndex = 10;
            this.label74.Text = "SỬA MÃ BỆNH";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new Point(237, 36);
            this.label79.Name = "label79";
            this.label79.Size = new Size(22, 13);
            this.label79.TabIndex = 11;
            this.label79.Text = "Mã";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new Point(715, 36);
            this.label81.Name = "label81";
            this.label81.Size = new Size(73, 13);
            this.label81.TabIndex = 11;
            this.label81.Text = "Bệnh thay thế";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new Point(284, 36);
            this.label80.Name = "label80";
            this.label80.Size = new Size(69, 13);
            this.label80.TabIndex = 11;
            this.label80.Text = "Bệnh hiện tại";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new Point(191, 36);
            this.label75.Name = "label75";
            this.label75.Size = new Size(27, 13);
            this.label75.TabIndex = 11;
            this.label75.Text = "Loại";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new Point(6, 35);
            this.label76.Name = "label76";
            this.label76.Size = new Size(46, 13);
            this.label76.TabIndex = 12;
            this.label76.Text = "Mã KCB";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new Point(110, 36);
            this.label78.Name = "label78";
            this.label78.Size = new Size(77, 13);
            this.label78.TabIndex = 13;
            this.label78.Text = "Mã chẩn đoán";
            // 
            // txt_makcb_ICD
            // 
            this.txt_makcb_ICD.Location = new Point(7, 52);
            this.txt_makcb_ICD.Name = "txt_makcb_ICD";
            this.txt_makcb_ICD.Size = new Size(82, 20);
            this.txt_makcb_ICD.TabIndex = 9;
            this.txt_makcb_ICD.KeyPress += new KeyPressEventHandler(this.txt_makcb_ICD_KeyPress);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.hệThốngToolStripMenuItem, this.NapTienToolStripMenuItem });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1251, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // hệThốngToolStripMenuItem
            // 
            this.hệThốngToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.LoiSauThanhToanToolStripMenuItem, this.kiemTraCheckinToolStripMenuItem, this.locLoiTheoNgayToolStripMenuItem, this.locLoiTheoCanBoToolStripMenuItem, this.locLoiTheoMayCLSToolStripMenuItem, this.suaDienBienToolStripMenuItem, this.suaMaBenhICDToolStripMenuItem, this.ThietLapToolStripMenuItem });
            this.hệThốngToolStripMenuItem.Name = "hệThốngToolStripMenuItem";
            this.hệThốngToolStripMenuItem.Size = new Size(96, 20);
            this.hệThốngToolStripMenuItem.Text = "Mở chức năng";
            // 
            // LoiSauThanhToanToolStripMenuItem
            // 
            this.LoiSauThanhToanToolStripMenuItem.Name = "LoiSauThanhToanToolStripMenuItem";
            this.LoiSauThanhToanToolStripMenuItem.Size = new Size(185, 22);
            this.LoiSauThanhToanToolStripMenuItem.Text = "Lỗi sau thanh toán";
            this.LoiSauThanhToanToolStripMenuItem.Click += new EventHandler(this.LoiSauThanhToanToolStripMenuItem_Click);
            // 
            // kiemTraCheckinToolStripMenuItem
            // 
            this.kiemTraCheckinToolStripMenuItem.Name = "kiemTraCheckinToolStripMenuItem";
            this.kiemTraCheckinToolStripMenuItem.Size = new Size(185, 22);
            this.kiemTraCheckinToolStripMenuItem.Text = "Kiểm tra checkin";
            this.kiemTraCheckinToolStripMenuItem.Click += new EventHandler(this.kiemTraCheckinToolStripMenuItem_Click);
            // 
            // locLoiTheoNgayToolStripMenuItem
            // 
            this.locLoiTheoNgayToolStripMenuItem.Name = "locLoiTheoNgayToolStripMenuItem";
            this.locLoiTheoNgayToolStripMenuItem.Size = new Size(185, 22);
            this.locLoiTheoNgayToolStripMenuItem.Text = "Lọc lỗi theo ngày";
            this.locLoiTheoNgayToolStripMenuItem.Click += new EventHandler(this.locLoiTheoNgayToolStripMenuItem_Click);
            // 
            // locLoiTheoCanBoToolStripMenuItem
            // 
            this.locLoiTheoCanBoToolStripMenuItem.Name = "locLoiTheoCanBoToolStripMenuItem";
            this.locLoiTheoCanBoToolStripMenuItem.Size = new Size(185, 22);
            this.locLoiTheoCanBoToolStripMenuItem.Text = "Lọc lỗi theo cán bộ";
            this.locLoiTheoCanBoToolStripMenuItem.Click += new EventHandler(this.locLoiTheoCanBoToolStripMenuItem_Click);
            // 
            // locLoiTheoMayCLSToolStripMenuItem
            // 
            this.locLoiTheoMayCLSToolStripMenuItem.Name = "locLoiTheoMayCLSToolStripMenuItem";
            this.locLoiTheoMayCLSToolStripMenuItem.Size = new Size(185, 22);
            this.locLoiTheoMayCLSToolStripMenuItem.Text = "Lọc lỗi theo máy CLS";
            this.locLoiTheoMayCLSToolStripMenuItem.Click += new EventHandler(this.locLoiTheoMayCLSToolStripMenuItem_Click);
            // 
            // suaDienBienToolStripMenuItem
            // 
            this.suaDienBienToolStripMenuItem.Name = "suaDienBienToolStripMenuItem";
            this.suaDienBienToolStripMenuItem.Size = new Size(185, 22);
            this.suaDienBienToolStripMenuItem.Text = "Sửa diễn biến";
            this.suaDienBienToolStripMenuItem.Click += new EventHandler(this.suaDienBienToolStripMenuItem_Click);
            // 
            // suaMaBenhICDToolStripMenuItem
            // 
            this.suaMaBenhICDToolStripMenuItem.Name = "suaMaBenhICDToolStripMenuItem";
            this.suaMaBenhICDToolStripMenuItem.Size = new Size(185, 22);
            this.suaMaBenhICDToolStripMenuItem.Text = "Sửa mã bệnh ICD";
            this.suaMaBenhICDToolStripMenuItem.Click += new EventHandler(this.suaMaBenhICDToolStripMenuItem_Click);
            // 
            // ThietLapToolStripMenuItem
            // 
            this.ThietLapToolStripMenuItem.Name = "ThietLapToolStripMenuItem";
            this.ThietLapToolStripMenuItem.Size = new Size(185, 22);
            this.ThietLapToolStripMenuItem.Text = "Thiết lập";
            this.ThietLapToolStripMenuItem.Click += new EventHandler(this.ThietLapToolStripMenuItem_Click);
            // 
            // NapTienToolStripMenuItem
            // 
            this.NapTienToolStripMenuItem.Name = "NapTienToolStripMenuItem";
            this.NapTienToolStripMenuItem.Size = new Size(64, 20);
            this.NapTienToolStripMenuItem.Text = "Nạp tiền";
            this.NapTienToolStripMenuItem.Click += new EventHandler(this.NapTienToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1251, 740);
            this.Controls.Add(this.tabControlXemLoi);
            this.Controls.Add(this.menuStrip1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new Size(1020, 760);
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Xem lỗi hồ sơ KCB";
            this.Load += new EventHandler(this.Form1_Load);
            this.Shown += new EventHandler(this.Form1_Shown);
            this.Resize += new EventHandler(this.Form1_Resize);
            this.tabControlXemLoi.ResumeLayout(false);
            this.tabPageThongtin.ResumeLayout(false);
            this.tabPageThongtin.PerformLayout();
            this.groupBox_thongtin.ResumeLayout(false);
            this.groupBox_thongtin.PerformLayout();
            this.tabPage_Kham.ResumeLayout(false);
            this.tabPage_Kham.PerformLayout();
            ((ISupportInitialize)this.dataGridView_kham).EndInit();
            this.tabPageThuoc.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView_Thuoc).EndInit();
            this.tabPageVatTu.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView_Vattu).EndInit();
            this.tabPagePTTT.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView_PTTT).EndInit();
            this.tabPageCDHA.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView_CDHA).EndInit();
            this.tabPageTDCN.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView_TDCN).EndInit();
            this.tabPage_XetNghiem.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridViewXetNghiem).EndInit();
            this.tabPage_Giuong.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView_GiuongKe).EndInit();
            ((ISupportInitialize)this.dataGridView_Giuong).EndInit();
            this.tabPageTrichSao.ResumeLayout(false);
            this.tabPageTrichSao.PerformLayout();
            ((ISupportInitialize)this.dataGridView_hen_kham).EndInit();
            ((ISupportInitialize)this.dataGridView_cong_om).EndInit();
            ((ISupportInitialize)this.dataGridView_chuyen_vien).EndInit();
            ((ISupportInitialize)this.dataGridView_ravien).EndInit();
            ((ISupportInitialize)this.dataGridView_trich_sao).EndInit();
            this.tabPage_dong_thoi.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView_All).EndInit();
            this.tabPage_the_BH.ResumeLayout(false);
            this.tabPage_the_BH.PerformLayout();
            ((ISupportInitialize)this.dgv_dang_kcb).EndInit();
            ((ISupportInitialize)this.dgv_lskiemtra).EndInit();
            ((ISupportInitialize)this.dgv_lskcb).EndInit();
            ((ISupportInitialize)this.dgv_trung_dot).EndInit();
            this.tabPage_dang_ky_the.ResumeLayout(false);
            this.tabPage_dang_ky_the.PerformLayout();
            ((ISupportInitialize)this.dataGridView_dang_ky_the).EndInit();
            this.tabPage_SauThanhToan.ResumeLayout(false);
            this.tabPage_SauThanhToan.PerformLayout();
            ((ISupportInitialize)this.dataGridView_LOG).EndInit();
            this.tabPageThietLap.ResumeLayout(false);
            this.groupBox_ver.ResumeLayout(false);
            this.groupBox_ver.PerformLayout();
            this.tabPage_may.ResumeLayout(false);
            this.tabPage_may.PerformLayout();
            ((ISupportInitialize)this.dataGridView_May_CLS).EndInit();
            this.tabPage_ngay.ResumeLayout(false);
            this.tabPage_ngay.PerformLayout();
            ((ISupportInitialize)this.dataGridView_xem_ngay).EndInit();
            this.tabPage_CanBo.ResumeLayout(false);
            this.tabPage_CanBo.PerformLayout();
            ((ISupportInitialize)this.dataGridView_cls_cb).EndInit();
            this.tabPage_DienBien.ResumeLayout(false);
            this.tabPage_DienBien.PerformLayout();
            ((ISupportInitialize)this.dataGridView_DienBien).EndInit();
            this.tabPage_ICD.ResumeLayout(false);
            this.tabPage_ICD.PerformLayout();
            ((ISupportInitialize)this.dataGridView_ICD).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
