-- Review database ("giám định"): catalogues and logs the program reads beside HIS.
-- Per-machine working tables (CPU, CPU_BS, TEMP_CPU) are created by the program itself.

-- Service rules: minutes, may run alongside others / over days, rule class, machine required, allowed machine prefixes
CREATE TABLE DM_DICH_VU_SU_DUNG (MA_DV varchar(50) NOT NULL PRIMARY KEY, TEN_DV nvarchar(500) NULL, thoi_gian_lam int NULL, cho_phep_dong_thoi int NOT NULL DEFAULT 0, lam_dai_ngay int NOT NULL DEFAULT 0, PHAN_LOAI varchar(10) NULL, BAT_BUOC_CO_MAY int NOT NULL DEFAULT 1, MA_MAY_LAM varchar(100) NULL);

-- Rule classes
CREATE TABLE DM_PHAN_LOAI_BAT_LOI (MA_PHAN_LOAI varchar(10) NOT NULL PRIMARY KEY, Ghi_chu nvarchar(200) NULL);

-- Staff list: certificate, name, CCCD, department, leave days (yyyyMMdd;...), card-lookup officer of the department (1)
CREATE TABLE DM_Nhan_Vien (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, MANV varchar(20) NULL, MACCHN varchar(50) NULL, HO_TEN nvarchar(200) NULL, SO_CCCD varchar(20) NULL, MA_KHOA varchar(10) NULL, NGAY_XIN_NGHI nvarchar(max) NULL, CB_TRA_CUU_THE int NOT NULL DEFAULT 0);

-- Schedule rules per insurance service code: group, clash mode (0 none, 1 overlap, 2 same start), minimum minutes
CREATE TABLE DM_TT39 (ma_dv varchar(50) NOT NULL PRIMARY KEY, ten_dv nvarchar(500) NULL, MN_5937 varchar(5) NULL, bat_loi_trung varchar(5) NULL, so_phut_lam int NULL);

-- Errors found after payment: record, discharge time as text 'yyyy-MM-dd HH:mm', department name, error text, check time, time dismissed
CREATE TABLE DS_HS_LOI (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, MA_LK varchar(20) NOT NULL, NGAY_RV varchar(20) NULL, Khoa nvarchar(200) NULL, LOI nvarchar(max) NULL, ngay datetime NULL, ngay_bo_loi datetime NULL);

-- Files sent to the portal (LOAI_HS 'CHECKIN', ...) with the portal's transaction code
CREATE TABLE XML_LIST (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, MA_LK varchar(20) NOT NULL, LOAI_HS varchar(20) NOT NULL, maGiaoDich varchar(100) NULL, NGAY_TAO datetime NOT NULL DEFAULT GETDATE());

-- Settings (ten_dang_nhap_cong, mat_khau_dang_nhap_cong)
CREATE TABLE CAU_HINH (MA nvarchar(100) PRIMARY KEY, GIA_TRI nvarchar(500), GHI_CHU nvarchar(500));
