-- HIS database (connection DB1): the tables and columns the program's SQL names.
-- Record code makcb = 'yy' + 8 digits. Ids are given by the HIS, so no IDENTITY here.

-- Departments
CREATE TABLE dmkk (makk varchar(10) NOT NULL PRIMARY KEY, tenkk nvarchar(200) NOT NULL);

-- Staff; chungchinghe = practising certificate, matches GIAMDINH.DM_Nhan_Vien.MACCHN
CREATE TABLE dmnhanvien (manv varchar(20) NOT NULL PRIMARY KEY, tennv nvarchar(200) NOT NULL, chungchinghe varchar(50) NULL, makk varchar(10) NULL);

-- Cost categories of a payment line
CREATE TABLE dmkhoan (makhoan varchar(10) NOT NULL PRIMARY KEY, tenkhoan nvarchar(200) NOT NULL);

-- Services; manhom5937: 1 lab, 2 imaging, 3 functional test, 8/18 surgery/procedure, 13 exam, 15 bed
CREATE TABLE dmdichvu (mahh varchar(20) NOT NULL PRIMARY KEY, tendichvu nvarchar(500) NOT NULL, tenbhyt nvarchar(500) NULL, mabhyt varchar(50) NULL, manhom5937 varchar(5) NULL, dongia decimal(18,2) NULL);

-- Drugs and supplies (manhom5937 '10' = supply); codes never shared with dmdichvu
CREATE TABLE dmthuocvattu (mahh varchar(20) NOT NULL PRIMARY KEY, tenhh nvarchar(500) NOT NULL, tenbhyt nvarchar(500) NULL, manhom5937 varchar(5) NULL, dvt nvarchar(50) NULL);

-- Insurance code, tender info and registration number of a drug/supply from a date (one row per mahh in use)
CREATE TABLE dmttthuocvattutheongay (id int NOT NULL PRIMARY KEY, mahh varchar(20) NOT NULL, tungay datetime NULL, mabhyt varchar(50) NULL, ttthau130 nvarchar(200) NULL, sodangky varchar(50) NULL, dongia decimal(18,2) NULL);

-- Lab / imaging machines: LIS id, name, HIS code, codes for the 130 and 3176 reports
CREATE TABLE dmmaycls (InstrumentID varchar(50) NOT NULL PRIMARY KEY, InsName nvarchar(200) NULL, mamay varchar(50) NULL, mamay130 varchar(50) NULL, mamay3176 varchar(50) NULL);

-- Object (insurance category) catalogue: '1.15', '1.16', '9' (fee-paying) ...
CREATE TABLE dmdoituong (madoituong varchar(10) NOT NULL PRIMARY KEY, tendoituong nvarchar(300) NOT NULL);

-- Nationalities ('1' = Việt Nam)
CREATE TABLE dmquoctich (maquoctich varchar(10) NOT NULL PRIMARY KEY, tenquoctich nvarchar(100) NOT NULL);

-- Health facilities: initial registration places and referring places
CREATE TABLE dmcskcb (macskcb varchar(10) NOT NULL PRIMARY KEY, tencskcb nvarchar(300) NOT NULL);

-- Care types (1 exam, 3 inpatient, 5 chronic outpatient ...)
CREATE TABLE dangky_loaihinhkcb (idloaihinhkcb int NOT NULL PRIMARY KEY, diengiai nvarchar(300) NOT NULL);

-- Discharge types; maxml = code on the portal XML (2 = transfer)
CREATE TABLE dmhinhthucra (mahtr int NOT NULL PRIMARY KEY, tenhtr nvarchar(200) NOT NULL, maxml int NOT NULL);

-- Registration (one row per record): patient, object, nationality, referring place, date/time
CREATE TABLE dangky (makcb varchar(20) NOT NULL PRIMARY KEY, mabn varchar(20) NULL, hoten nvarchar(200) NOT NULL, ngaysinh datetime NULL, phai nvarchar(10) NULL, socccd varchar(20) NULL, diachi nvarchar(500) NULL, maquoctich varchar(10) NULL, madoituong varchar(10) NULL, manoigioithieu varchar(10) NULL, loaihinhkcb int NULL, makk varchar(10) NULL, ngaydk datetime NOT NULL);

-- Insurance card of the record; number = mathe+maql+matinh+maquan+thutu (2+1+2+3+7 = 15 chars)
CREATE TABLE dangkythebhyt (makcb varchar(20) NOT NULL PRIMARY KEY, mathe varchar(2) NOT NULL, maql varchar(1) NOT NULL, matinh varchar(2) NOT NULL, maquan varchar(3) NOT NULL, thutu varchar(7) NOT NULL, hanthetu datetime NULL, hantheden datetime NULL, manoidk varchar(10) NULL);

-- Discharge: date, type, result (makq 1..7), department, care type, CLS results summary
CREATE TABLE dangkyravien (makcb varchar(20) NOT NULL PRIMARY KEY, ngay datetime NOT NULL, mahtr int NOT NULL, makq int NULL, makk varchar(10) NOT NULL, loaihinhkcb int NOT NULL, ketquacls nvarchar(max) NULL);

-- Transfers to another facility
CREATE TABLE dangkychuyenvien (id int NOT NULL PRIMARY KEY, makcb varchar(20) NOT NULL, sophieu varchar(30) NULL, ngaychuyen datetime NULL, manoiden varchar(10) NULL, lydochuyen nvarchar(500) NULL, manv varchar(20) NULL);

-- Sick-leave certificates
CREATE TABLE congom (id int NOT NULL PRIMARY KEY, makcb varchar(20) NOT NULL, sophieu varchar(30) NULL, tungay datetime NULL, denngay datetime NULL, songay int NULL, manv varchar(20) NULL);

-- Follow-up appointments
CREATE TABLE henkham (id int NOT NULL PRIMARY KEY, makcb varchar(20) NOT NULL, ngayhen datetime NULL, noidung nvarchar(500) NULL, manv varchar(20) NULL);

-- Inpatient treatment episodes (one per department stay)
CREATE TABLE dieutri (madieutri bigint NOT NULL PRIMARY KEY, makcb varchar(20) NOT NULL, makk varchar(10) NULL, ngayvao datetime NULL, ngayra datetime NULL, manv varchar(20) NULL);

-- Payment slips: sophieu ('T' in drug slips), order time ngay, ordering doctor manv, daky signed ('' = not)
CREATE TABLE thanhtoan (mathanhtoan bigint NOT NULL PRIMARY KEY, makcb varchar(20) NOT NULL, sophieu varchar(30) NOT NULL, ngay datetime NULL, manv varchar(20) NULL, makk varchar(10) NULL, madieutri bigint NULL, daky varchar(50) NULL);

-- Payment lines: a service (dmdichvu) or drug/supply (dmthuocvattu); thanhtienbhst insured amount, tienbh paid by insurance
CREATE TABLE thanhtoanct (mathanhtoanct bigint NOT NULL PRIMARY KEY, mathanhtoan bigint NOT NULL, mahh varchar(20) NOT NULL, makhoan varchar(10) NOT NULL, soluong decimal(18,2) NOT NULL, dongia decimal(18,2) NULL, thanhtienbhst decimal(18,2) NULL, tienbh decimal(18,2) NULL);

-- Service results: ngayth performed, ngaylam done on the machine, ngaytraKQ result, ngaykhopBC barcode matched
CREATE TABLE ketquacls (maketqua bigint NOT NULL PRIMARY KEY, mathanhtoanct bigint NOT NULL, mathanhtoan bigint NOT NULL, makcb varchar(20) NOT NULL, mahh varchar(20) NOT NULL, ngayth datetime NULL, ngaylam datetime NULL, ngaytraKQ datetime NULL, ngaykhopBC datetime NULL, manvlam varchar(20) NULL, maktvlam varchar(20) NULL, InstrumentID varchar(50) NULL, ketluan nvarchar(max) NULL);

-- Surgeries / procedures: start and end time
CREATE TABLE phauthuat (maphauthuat bigint NOT NULL PRIMARY KEY, makcb varchar(20) NOT NULL, mathanhtoan bigint NOT NULL, mathanhtoanct bigint NOT NULL, mahh varchar(20) NOT NULL, sophieu varchar(30) NULL, ngaybatdaumo datetime NULL, ngayketthucmo datetime NULL);

-- Performers of a surgery / procedure
CREATE TABLE phauthuatthuchien (id int NOT NULL PRIMARY KEY, maphauthuat bigint NOT NULL, manv varchar(20) NOT NULL, vaitro nvarchar(100) NULL);

-- Diagnoses (loai '1' main, '2' secondary; ma = the exam/treatment they belong to)
CREATE TABLE chandoan (machandoan bigint NOT NULL PRIMARY KEY, makcb varchar(20) NOT NULL, loai varchar(10) NOT NULL, ma varchar(30) NULL, mabenh varchar(20) NOT NULL, ngay datetime NULL);

-- ICD-10 catalogue
CREATE TABLE dmicd10 (mabenh varchar(20) NOT NULL PRIMARY KEY, tenbenh nvarchar(500) NOT NULL);

-- Case summary at discharge; daky signed ('' = not)
CREATE TABLE trichsaobenhan (id int NOT NULL PRIMARY KEY, makcb varchar(20) NOT NULL, tomtatketqua nvarchar(max) NULL, quatrinhbenhly nvarchar(max) NULL, phuongphapdieutri nvarchar(max) NULL, daky varchar(50) NULL, ngay datetime NULL);

-- Beds
CREATE TABLE dmgiuong (magiuong varchar(20) NOT NULL PRIMARY KEY, sogiuong nvarchar(20) NOT NULL, maphong varchar(20) NULL, makk varchar(10) NULL);

-- Bed placements (denngay NULL = still in the bed); ailam = staff who placed
CREATE TABLE xepphonggiuong (id int NOT NULL PRIMARY KEY, makcb varchar(20) NOT NULL, madieutri bigint NULL, makk varchar(10) NOT NULL, maphong varchar(20) NOT NULL, magiuong varchar(20) NOT NULL, tungay datetime NOT NULL, denngay datetime NULL, ailam varchar(20) NULL);

-- Progress notes
CREATE TABLE dienbien (madienbien bigint NOT NULL PRIMARY KEY, makcb varchar(20) NOT NULL, sophieu varchar(30) NOT NULL, ngay datetime NULL, manv varchar(20) NULL, DIENBIEN nvarchar(max) NULL);
