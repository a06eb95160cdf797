-- Sample data for the SQL Server stand-in: base catalogues and four patients (March 2026).
-- Loaded after db/HIS.sql and db/GIAMDINH.sql; later files (02-..., 03-...) add rows for their jobs.

USE HIS;

INSERT INTO dmkk (makk, tenkk) VALUES ('KB', N'Khoa Khám bệnh'), ('NOI', N'Khoa Nội tổng hợp'), ('NGOAI', N'Khoa Ngoại tổng hợp'), ('CDHA', N'Khoa Chẩn đoán hình ảnh'), ('XN', N'Khoa Xét nghiệm');

INSERT INTO dmnhanvien (manv, tennv, chungchinghe, makk) VALUES
('BS001', N'Nguyễn Văn An', '000101/HCM-CCHN', 'KB'),
('BS002', N'Trần Thị Bình', '000102/HCM-CCHN', 'NGOAI'),
('BS003', N'Lê Văn Cường', '000103/HCM-CCHN', 'NGOAI'),
('BS004', N'Phạm Thị Dung', '000104/HCM-CCHN', 'NGOAI'),
('BS005', N'Đặng Văn Khoa', '000105/HCM-CCHN', 'CDHA'),
('KTV01', N'Hoàng Văn Em', '000106/HCM-CCHN', 'CDHA'),
('KTV02', N'Đỗ Thị Giang', '000107/HCM-CCHN', 'XN'),
('DD001', N'Vũ Thị Hoa', '000108/HCM-CCHN', 'NGOAI'),
('DD002', N'Ngô Thị Mai', '000109/HCM-CCHN', 'KB');

INSERT INTO dmkhoan (makhoan, tenkhoan) VALUES ('KB', N'Khám bệnh'), ('XN', N'Xét nghiệm'), ('CDHA', N'Chẩn đoán hình ảnh'), ('TDCN', N'Thăm dò chức năng'), ('PTTT', N'Phẫu thuật - thủ thuật'), ('GIUONG', N'Ngày giường'), ('THUOC', N'Thuốc'), ('VTYT', N'Vật tư y tế');

INSERT INTO dmdichvu (mahh, tendichvu, tenbhyt, mabhyt, manhom5937, dongia) VALUES
('DV01', N'Khám Nội', N'Khám Nội', '02.1896', '13', 45000),
('DV02', N'Tổng phân tích tế bào máu ngoại vi', N'Tổng phân tích tế bào máu ngoại vi (bằng máy đếm laser)', '22.0120.1370', '1', 46000),
('DV03', N'Glucose máu', N'Định lượng Glucose [Máu]', '23.0075.1494', '1', 21000),
('DV04', N'X-quang ngực thẳng', N'Chụp X-quang ngực thẳng', '18.0119.0028', '2', 65000),
('DV05', N'Siêu âm ổ bụng', N'Siêu âm ổ bụng (gan mật, tụy, lách, thận, bàng quang)', '18.0001.0001', '2', 43000),
('DV06', N'Điện tim', N'Điện tim thường', '21.0014.1778', '3', 32000),
('DV07', N'Mổ nội soi cắt ruột thừa', N'Phẫu thuật nội soi cắt ruột thừa', '10.0538.0480', '8', 2800000),
('DV08', N'Thay băng vết mổ', N'Thay băng vết mổ chiều dài ≤ 15cm', '03.3911.0200', '18', 57000),
('DV09', N'Giường Ngoại khoa loại 3', N'Ngày giường bệnh Ngoại khoa loại 3', 'K19.1923', '15', 190000);

INSERT INTO dmthuocvattu (mahh, tenhh, tenbhyt, manhom5937, dvt) VALUES
('T0001', N'Paracetamol 500mg', N'Paracetamol', '4', N'Viên'),
('T0002', N'Cefuroxim 750mg', N'Cefuroxim', '4', N'Lọ'),
('T0003', N'Metformin 500mg', N'Metformin', '4', N'Viên'),
('VT001', N'Bơm tiêm nhựa 5ml', N'Bơm tiêm nhựa 5ml', '10', N'Cái'),
('VT002', N'Kim luồn tĩnh mạch 22G', N'Kim luồn tĩnh mạch 22G', '10', N'Cái');

INSERT INTO dmttthuocvattutheongay (id, mahh, tungay, mabhyt, ttthau130, sodangky, dongia) VALUES
(1, 'T0001', '2026-01-01 00:00:00', '40.17', N'TH2025.01;G1;N4', 'VD-21001-25', 500),
(2, 'T0002', '2026-01-01 00:00:00', '40.158', N'TH2025.01;G1;N2', 'VD-21002-25', 25000),
(3, 'T0003', '2026-01-01 00:00:00', '40.687', N'TH2025.01;G1;N4', 'VD-21003-25', 300),
(4, 'VT001', '2026-01-01 00:00:00', 'N03.02.070', N'TH2025.02;VT', 'VT-0001-25', 1200),
(5, 'VT002', '2026-01-01 00:00:00', 'N03.05.010', N'TH2025.02;VT', 'VT-0002-25', 15000);

INSERT INTO dmmaycls (InstrumentID, InsName, mamay, mamay130, mamay3176) VALUES
('XQ01', N'Máy X-quang kỹ thuật số', 'XQ01', 'XQ7900101', 'XQ.79001.01'),
('SA01', N'Máy siêu âm tổng quát', 'SA01', 'SA7900101', 'SA.79001.01'),
('DT01', N'Máy điện tim 6 cần', 'DT01', 'DT7900101', 'DT.79001.01'),
('HH01', N'Máy phân tích huyết học', 'HH01', 'HH7900101', 'HH.79001.01'),
('SH01', N'Máy phân tích sinh hóa', 'SH01', 'SH7900101', 'SH.79001.01');

INSERT INTO dmdoituong (madoituong, tendoituong) VALUES
('1.1', N'Đúng tuyến - KCB ban đầu'), ('1.2', N'Cấp cứu'),
('1.15', N'Tự đến KCB nội trú tại cơ sở KCB cấp cơ bản'),
('1.16', N'Tự đến KCB ngoại trú bệnh thuộc Phụ lục 2 - TT01/2025/TT-BYT'),
('9', N'Viện phí (không BHYT)');

INSERT INTO dmquoctich (maquoctich, tenquoctich) VALUES ('1', N'Việt Nam'), ('2', N'Lào'), ('3', N'Campuchia'), ('4', N'Trung Quốc');

INSERT INTO dmcskcb (macskcb, tencskcb) VALUES ('79001', N'Bệnh viện Đa khoa Mẫu'), ('79002', N'Trung tâm Y tế khu vực Mẫu'), ('79003', N'Trạm Y tế phường Mẫu'), ('79004', N'Bệnh viện tuyến cuối Mẫu');

INSERT INTO dangky_loaihinhkcb (idloaihinhkcb, diengiai) VALUES (1, N'Khám bệnh'), (2, N'Điều trị ngoại trú'), (3, N'Điều trị nội trú'), (4, N'Điều trị nội trú ban ngày'), (5, N'Điều trị ngoại trú các bệnh mạn tính dài ngày');

INSERT INTO dmhinhthucra (mahtr, tenhtr, maxml) VALUES (1, N'Ra viện', 1), (2, N'Chuyển tuyến theo yêu cầu chuyên môn', 2), (3, N'Trốn viện', 3), (4, N'Xin ra viện', 4), (5, N'Chuyển tuyến theo yêu cầu người bệnh', 5);

INSERT INTO dmgiuong (magiuong, sogiuong, maphong, makk) VALUES ('G301-01', N'01', 'P301', 'NGOAI'), ('G301-02', N'02', 'P301', 'NGOAI'), ('G302-01', N'01', 'P302', 'NGOAI'), ('G201-01', N'01', 'P201', 'NOI');

INSERT INTO dmicd10 (mabenh, tenbenh) VALUES
('A09', N'Tiêu chảy và viêm dạ dày - ruột do nhiễm trùng'), ('C53.9', N'U ác cổ tử cung, không đặc hiệu'), ('C61', N'U ác của tuyến tiền liệt'),
('E11.9', N'Bệnh đái tháo đường không phụ thuộc insulin, không có biến chứng'), ('I10', N'Bệnh lý tăng huyết áp vô căn (nguyên phát)'),
('J06.9', N'Nhiễm trùng đường hô hấp trên cấp, không đặc hiệu'), ('J18.9', N'Viêm phổi, không đặc hiệu'), ('K29.7', N'Viêm dạ dày, không đặc hiệu'),
('K35.8', N'Viêm ruột thừa cấp, khác và không đặc hiệu'), ('N40', N'Tăng sản tuyến tiền liệt'), ('N80.0', N'Lạc nội mạc tử cung ở tử cung'),
('O80', N'Đẻ thường một thai'), ('S20.2', N'Dập ngực');

-- Patients. Staff: BS002 operates on 2600000102 on 2026-03-03 14:00-15:30; BS003 is on leave 2026-03-03 (DM_Nhan_Vien).
INSERT INTO dangky (makcb, mabn, hoten, ngaysinh, phai, socccd, diachi, maquoctich, madoituong, manoigioithieu, loaihinhkcb, makk, ngaydk) VALUES
-- 2600000101: clean outpatient exam (male, 1.1, exam + blood count + chest X-ray + signed drug slip): passes every check
('2600000101', 'BN000101', N'Nguyễn Văn Hùng', '1980-05-12 00:00:00', N'Nam', '079080001234', N'12 Lê Lợi, Phường Bến Thành, TP. Hồ Chí Minh', '1', '1.1', NULL, 1, 'KB', '2026-03-02 07:30:00'),
-- 2600000102: inpatient appendectomy (female, 1.2): N40 on a woman, barcode after sampling, ultrasound on the X-ray machine, ultrasound and ECG at once, drug by a doctor on leave, unsigned drug and bed slips, 5 bed days for 4, bed shared with 2600000104, empty CLS summary, unsigned/too short case summary, two follow-ups
('2600000102', 'BN000102', N'Trần Thị Lan', '1975-09-20 00:00:00', N'Nữ', '079175002345', N'45 Nguyễn Trãi, Phường Chợ Quán, TP. Hồ Chí Minh', '1', '1.2', NULL, 3, 'NGOAI', '2026-03-02 08:00:00'),
-- 2600000103: chronic outpatient (type 5) with object 1.15, transfer discharge without transfer record, services ordered by BS002 during her surgery, glucose without result time, X-ray clashing with 2600000104 on XQ01
('2600000103', 'BN000103', N'Lê Văn Minh', '1958-01-05 00:00:00', N'Nam', '079058003456', N'7 Hai Bà Trưng, Phường Sài Gòn, TP. Hồ Chí Minh', '1', '1.15', '79003', 5, 'KB', '2026-03-03 13:00:00'),
-- 2600000104: inpatient under 24 h, object 9 and nationality Lào, 2 bed days, bed clash with 2600000102, supply slip without order date, no treatment rows, no case summary but a sick-leave certificate
('2600000104', 'BN000104', N'Phạm Quốc Tuấn', '1990-11-30 00:00:00', N'Nam', '079090004567', N'88 Cách Mạng Tháng Tám, Phường Bàn Cờ, TP. Hồ Chí Minh', '2', '9', '79002', 3, 'NGOAI', '2026-03-03 14:30:00');

INSERT INTO dangkythebhyt (makcb, mathe, maql, matinh, maquan, thutu, hanthetu, hantheden, manoidk) VALUES
('2600000101', 'DN', '4', '79', '001', '0012345', '2026-01-01 00:00:00', '2026-12-31 00:00:00', '79001'),
('2600000102', 'HC', '4', '79', '002', '0023456', '2025-07-01 00:00:00', '2026-06-30 00:00:00', '79002'),
('2600000103', 'HT', '3', '79', '003', '0034567', '2026-01-01 00:00:00', '2026-12-31 00:00:00', '79001'),
('2600000104', 'GD', '4', '79', '004', '0045678', '2026-01-01 00:00:00', '2026-12-31 00:00:00', '79001');

INSERT INTO thanhtoan (mathanhtoan, makcb, sophieu, ngay, manv, makk, madieutri, daky) VALUES
(1001, '2600000101', 'CD2600001', '2026-03-02 07:35:00', 'BS001', 'KB', NULL, '1'),
(1002, '2600000101', 'CD2600002', '2026-03-02 08:05:00', 'BS001', 'KB', NULL, '1'),
(1003, '2600000101', 'T2600001', '2026-03-02 08:50:00', 'BS001', 'KB', NULL, '1'),
(2001, '2600000102', 'CD2600003', '2026-03-02 08:00:00', 'BS002', 'KB', NULL, '1'),
(2002, '2600000102', 'CD2600004', '2026-03-02 08:20:00', 'BS002', 'KB', NULL, '1'),
(2003, '2600000102', 'PT2600001', '2026-03-03 10:00:00', 'BS002', 'NGOAI', 2001, '1'),
(2004, '2600000102', 'T2600002', '2026-03-03 16:00:00', 'BS003', 'NGOAI', 2001, '1'),
(2005, '2600000102', 'T2600003', '2026-03-04 08:00:00', 'BS002', 'NGOAI', 2001, ''),
(2006, '2600000102', 'VT2600001', '2026-03-03 13:30:00', 'BS002', 'NGOAI', 2001, '1'),
(2007, '2600000102', 'PT2600002', '2026-03-05 08:00:00', 'BS002', 'NGOAI', 2001, '1'),
(2008, '2600000102', 'GB2600001', '2026-03-02 09:00:00', 'BS002', 'NGOAI', 2001, '1'),
(2009, '2600000102', 'GB2600002', '2026-03-03 09:00:00', 'BS002', 'NGOAI', 2001, '1'),
(2010, '2600000102', 'GB2600003', '2026-03-04 09:00:00', 'BS002', 'NGOAI', 2001, '1'),
(2011, '2600000102', 'GB2600004', '2026-03-05 09:00:00', 'BS002', 'NGOAI', 2001, ''),
(2012, '2600000102', 'GB2600005', '2026-03-06 09:00:00', 'BS002', 'NGOAI', 2001, '1'),
(3001, '2600000103', 'CD2600005', '2026-03-03 13:10:00', 'BS001', 'KB', NULL, '1'),
(3002, '2600000103', 'CD2600006', '2026-03-03 14:30:00', 'BS002', 'KB', NULL, '1'),
(3003, '2600000103', 'T2600004', '2026-03-03 15:40:00', 'BS001', 'KB', NULL, '1'),
(4001, '2600000104', 'CD2600007', '2026-03-03 14:50:00', 'BS001', 'KB', NULL, '1'),
(4002, '2600000104', 'GB2600006', '2026-03-03 16:00:00', 'BS002', 'NGOAI', 4001, '1'),
(4003, '2600000104', 'GB2600007', '2026-03-04 08:00:00', 'BS002', 'NGOAI', 4001, '1'),
(4004, '2600000104', 'VT2600002', NULL, 'BS002', 'NGOAI', 4001, '1');

INSERT INTO thanhtoanct (mathanhtoanct, mathanhtoan, mahh, makhoan, soluong, dongia, thanhtienbhst, tienbh) VALUES
(100101, 1001, 'DV01', 'KB', 1, 45000, 45000, 36000),
(100201, 1002, 'DV02', 'XN', 1, 46000, 46000, 36800),
(100202, 1002, 'DV04', 'CDHA', 1, 65000, 65000, 52000),
(100301, 1003, 'T0001', 'THUOC', 10, 500, 5000, 4000),
(200101, 2001, 'DV01', 'KB', 1, 45000, 45000, 36000),
(200201, 2002, 'DV02', 'XN', 1, 46000, 46000, 36800),
(200202, 2002, 'DV05', 'CDHA', 1, 43000, 43000, 34400),
(200203, 2002, 'DV06', 'TDCN', 1, 32000, 32000, 25600),
(200301, 2003, 'DV07', 'PTTT', 1, 2800000, 2800000, 2240000),
(200401, 2004, 'T0002', 'THUOC', 2, 25000, 50000, 40000),
(200501, 2005, 'T0001', 'THUOC', 6, 500, 3000, 2400),
(200601, 2006, 'VT001', 'VTYT', 5, 1200, 6000, 4800),
(200602, 2006, 'VT002', 'VTYT', 1, 15000, 15000, 12000),
(200701, 2007, 'DV08', 'PTTT', 1, 57000, 57000, 45600),
(200801, 2008, 'DV09', 'GIUONG', 1, 190000, 190000, 152000),
(200901, 2009, 'DV09', 'GIUONG', 1, 190000, 190000, 152000),
(201001, 2010, 'DV09', 'GIUONG', 1, 190000, 190000, 152000),
(201101, 2011, 'DV09', 'GIUONG', 1, 190000, 190000, 152000),
(201201, 2012, 'DV09', 'GIUONG', 1, 190000, 190000, 152000),
(300101, 3001, 'DV01', 'KB', 1, 45000, 45000, 42750),
(300201, 3002, 'DV03', 'XN', 1, 21000, 21000, 19950),
(300202, 3002, 'DV04', 'CDHA', 1, 65000, 65000, 61750),
(300301, 3003, 'T0003', 'THUOC', 60, 300, 18000, 17100),
(400101, 4001, 'DV04', 'CDHA', 1, 65000, 65000, 52000),
(400201, 4002, 'DV09', 'GIUONG', 1, 190000, 190000, 152000),
(400301, 4003, 'DV09', 'GIUONG', 1, 190000, 190000, 152000),
(400401, 4004, 'VT001', 'VTYT', 2, 1200, 2400, 1920);

INSERT INTO ketquacls (maketqua, mathanhtoanct, mathanhtoan, makcb, mahh, ngayth, ngaylam, ngaytraKQ, ngaykhopBC, manvlam, maktvlam, InstrumentID, ketluan) VALUES
(1, 100101, 1001, '2600000101', 'DV01', '2026-03-02 07:50:00', '2026-03-02 08:05:00', '2026-03-02 08:05:00', NULL, 'BS001', NULL, NULL, N'Viêm họng cấp'),
(2, 100201, 1002, '2600000101', 'DV02', '2026-03-02 08:10:00', '2026-03-02 08:30:00', '2026-03-02 09:00:00', '2026-03-02 08:10:00', 'KTV02', NULL, 'HH01', N'Trong giới hạn bình thường'),
(3, 100202, 1002, '2600000101', 'DV04', '2026-03-02 08:20:00', '2026-03-02 08:26:00', '2026-03-02 08:35:00', NULL, 'BS005', 'KTV01', 'XQ01', N'Tim phổi bình thường'),
(4, 200101, 2001, '2600000102', 'DV01', '2026-03-02 08:05:00', '2026-03-02 08:15:00', '2026-03-02 08:15:00', NULL, 'BS002', NULL, NULL, N'Theo dõi viêm ruột thừa'),
(5, 200201, 2002, '2600000102', 'DV02', '2026-03-02 08:30:00', '2026-03-02 09:00:00', '2026-03-02 09:30:00', '2026-03-02 08:50:00', 'KTV02', NULL, 'HH01', N'Bạch cầu 13,5 G/L'),
(6, 200202, 2002, '2600000102', 'DV05', '2026-03-02 09:30:00', '2026-03-02 09:41:00', '2026-03-02 09:45:00', NULL, 'BS005', NULL, 'XQ01', N'Hình ảnh viêm ruột thừa'),
(7, 200203, 2002, '2600000102', 'DV06', '2026-03-02 09:40:00', '2026-03-02 09:46:00', '2026-03-02 09:55:00', NULL, 'BS005', 'KTV01', 'DT01', N'Nhịp xoang đều'),
(8, 300101, 3001, '2600000103', 'DV01', '2026-03-03 13:15:00', '2026-03-03 13:30:00', '2026-03-03 13:30:00', NULL, 'BS001', NULL, NULL, N'Đái tháo đường típ 2, tăng huyết áp'),
(9, 300201, 3002, '2600000103', 'DV03', '2026-03-03 14:40:00', '2026-03-03 14:50:00', NULL, NULL, 'KTV02', NULL, 'SH01', NULL),
(10, 300202, 3002, '2600000103', 'DV04', '2026-03-03 15:00:00', '2026-03-03 15:06:00', '2026-03-03 15:15:00', NULL, 'BS005', 'KTV01', 'XQ01', N'Bóng tim to'),
(11, 400101, 4001, '2600000104', 'DV04', '2026-03-03 15:04:00', '2026-03-03 15:10:00', '2026-03-03 15:20:00', NULL, 'BS005', 'KTV01', 'XQ01', N'Không thấy gãy xương sườn');

INSERT INTO phauthuat (maphauthuat, makcb, mathanhtoan, mathanhtoanct, mahh, sophieu, ngaybatdaumo, ngayketthucmo) VALUES
(1, '2600000102', 2003, 200301, 'DV07', 'PT2600001', '2026-03-03 14:00:00', '2026-03-03 15:30:00'),
(2, '2600000102', 2007, 200701, 'DV08', 'PT2600002', '2026-03-05 08:30:00', '2026-03-05 08:45:00');

INSERT INTO phauthuatthuchien (id, maphauthuat, manv, vaitro) VALUES (1, 1, 'BS002', N'Phẫu thuật viên chính'), (2, 1, 'BS004', N'Bác sĩ gây mê'), (3, 2, 'DD001', N'Người thực hiện');

INSERT INTO dieutri (madieutri, makcb, makk, ngayvao, ngayra, manv) VALUES (2001, '2600000102', 'NGOAI', '2026-03-02 09:00:00', '2026-03-06 09:00:00', 'BS002');

INSERT INTO xepphonggiuong (id, makcb, madieutri, makk, maphong, magiuong, tungay, denngay, ailam) VALUES
(1, '2600000102', 2001, 'NGOAI', 'P301', 'G301-01', '2026-03-02 09:00:00', '2026-03-04 08:00:00', 'DD001'),
(2, '2600000102', 2001, 'NGOAI', 'P301', 'G301-02', '2026-03-04 08:00:00', '2026-03-06 09:00:00', 'DD001'),
(3, '2600000104', 4001, 'NGOAI', 'P301', 'G301-01', '2026-03-03 15:30:00', '2026-03-04 10:00:00', 'DD001');

INSERT INTO dangkyravien (makcb, ngay, mahtr, makq, makk, loaihinhkcb, ketquacls) VALUES
('2600000101', '2026-03-02 09:30:00', 1, 2, 'KB', 1, N'Công thức máu bình thường. X-quang ngực: tim phổi bình thường.'),
('2600000102', '2026-03-06 09:00:00', 1, 1, 'NGOAI', 3, N''),
('2600000103', '2026-03-03 16:00:00', 2, 3, 'KB', 5, N'Glucose máu chưa có kết quả. X-quang ngực: bóng tim to.'),
('2600000104', '2026-03-04 10:00:00', 4, 2, 'NGOAI', 3, N'X-quang ngực: không thấy gãy xương sườn.');

INSERT INTO chandoan (machandoan, makcb, loai, ma, mabenh, ngay) VALUES
(1, '2600000101', '1', 'CD2600001', 'J06.9', '2026-03-02 08:05:00'),
(2, '2600000102', '1', 'CD2600003', 'K35.8', '2026-03-02 08:15:00'),
(3, '2600000102', '2', 'CD2600003', 'N40', '2026-03-02 08:15:00'),
(4, '2600000103', '1', 'CD2600005', 'E11.9', '2026-03-03 13:30:00'),
(5, '2600000103', '2', 'CD2600005', 'I10', '2026-03-03 13:30:00'),
(6, '2600000104', '1', 'CD2600007', 'S20.2', '2026-03-03 14:50:00');

INSERT INTO trichsaobenhan (id, makcb, tomtatketqua, quatrinhbenhly, phuongphapdieutri, daky, ngay) VALUES
(1, '2600000102', N'Bạch cầu 13,5 G/L; siêu âm: hình ảnh viêm ruột thừa.', N'Đau hố chậu phải 1 ngày, sốt 38 độ, phản ứng thành bụng.', N'Mổ', '', '2026-03-06 08:30:00');

INSERT INTO congom (id, makcb, sophieu, tungay, denngay, songay, manv) VALUES
(1, '2600000102', 'CO2600001', '2026-03-06 00:00:00', '2026-03-15 00:00:00', 10, 'BS002'),
(2, '2600000104', 'CO2600002', '2026-03-04 00:00:00', '2026-03-08 00:00:00', 5, 'BS002');

INSERT INTO henkham (id, makcb, ngayhen, noidung, manv) VALUES
(1, '2600000102', '2026-03-13 08:00:00', N'Tái khám cắt chỉ', 'BS002'),
(2, '2600000102', '2026-03-20 08:00:00', N'Tái khám sau mổ', 'BS002');

INSERT INTO dienbien (madienbien, makcb, sophieu, ngay, manv, DIENBIEN) VALUES
(1, '2600000102', 'DB2600001', '2026-03-02 10:00:00', 'BS002', N'Đau hố chậu phải, sốt 38 độ. Theo dõi viêm ruột thừa, chuẩn bị mổ.'),
(2, '2600000102', 'DB2600002', '2026-03-03 17:00:00', 'BS002', N'Sau mổ nội soi cắt ruột thừa giờ thứ 2, tỉnh, sinh hiệu ổn.'),
(3, '2600000102', 'DB2600003', '2026-03-05 08:00:00', 'BS002', N'Vết mổ khô, không sốt, ăn uống được.'),
(4, '2600000104', 'DB2600004', '2026-03-03 16:00:00', 'BS002', N'Đau ngực trái sau va chạm, theo dõi tại khoa.');

USE GIAMDINH;

INSERT INTO DM_PHAN_LOAI_BAT_LOI (MA_PHAN_LOAI, Ghi_chu) VALUES ('KB', N'Khám bệnh'), ('XN', N'Xét nghiệm'), ('CDHA', N'Chẩn đoán hình ảnh'), ('TDCN', N'Thăm dò chức năng'), ('PTTT', N'Phẫu thuật - thủ thuật'), ('GIUONG', N'Ngày giường');

INSERT INTO DM_DICH_VU_SU_DUNG (MA_DV, TEN_DV, thoi_gian_lam, cho_phep_dong_thoi, lam_dai_ngay, PHAN_LOAI, BAT_BUOC_CO_MAY, MA_MAY_LAM) VALUES
('02.1896', N'Khám Nội', 5, 0, 0, 'KB', 0, NULL),
('22.0120.1370', N'Tổng phân tích tế bào máu ngoại vi', 0, 1, 0, 'XN', 1, 'HH'),
('23.0075.1494', N'Định lượng Glucose [Máu]', 0, 1, 0, 'XN', 1, 'SH'),
('18.0119.0028', N'Chụp X-quang ngực thẳng', 5, 0, 0, 'CDHA', 1, 'XQ'),
('18.0001.0001', N'Siêu âm ổ bụng', 10, 0, 0, 'CDHA', 1, 'SA'),
('21.0014.1778', N'Điện tim thường', 5, 0, 0, 'TDCN', 1, 'DT'),
('10.0538.0480', N'Phẫu thuật nội soi cắt ruột thừa', 60, 0, 0, 'PTTT', 0, NULL),
('03.3911.0200', N'Thay băng vết mổ chiều dài ≤ 15cm', 10, 0, 0, 'PTTT', 0, NULL),
('K19.1923', N'Ngày giường bệnh Ngoại khoa loại 3', 0, 1, 1, 'GIUONG', 0, NULL);

INSERT INTO DM_TT39 (ma_dv, ten_dv, MN_5937, bat_loi_trung, so_phut_lam) VALUES
('02.1896', N'Khám Nội', '13', '1', 5),
('22.0120.1370', N'Tổng phân tích tế bào máu ngoại vi', '1', '0', 0),
('23.0075.1494', N'Định lượng Glucose [Máu]', '1', '0', 0),
('18.0119.0028', N'Chụp X-quang ngực thẳng', '2', '1', 5),
('18.0001.0001', N'Siêu âm ổ bụng', '2', '1', 10),
('21.0014.1778', N'Điện tim thường', '3', '1', 5),
('10.0538.0480', N'Phẫu thuật nội soi cắt ruột thừa', '8', '1', 60),
('03.3911.0200', N'Thay băng vết mổ chiều dài ≤ 15cm', '18', '2', 10),
('K19.1923', N'Ngày giường bệnh Ngoại khoa loại 3', '15', '0', 0);

-- Card-lookup officers: DD001 (NGOAI), DD002 (KB)
INSERT INTO DM_Nhan_Vien (MANV, MACCHN, HO_TEN, SO_CCCD, MA_KHOA, NGAY_XIN_NGHI, CB_TRA_CUU_THE) VALUES
('BS001', '000101/HCM-CCHN', N'Nguyễn Văn An', '079085000101', 'KB', '20260310', 0),
('BS002', '000102/HCM-CCHN', N'Trần Thị Bình', '079185000102', 'NGOAI', NULL, 0),
('BS003', '000103/HCM-CCHN', N'Lê Văn Cường', '079082000103', 'NGOAI', '20260303;20260317', 0),
('BS004', '000104/HCM-CCHN', N'Phạm Thị Dung', '079186000104', 'NGOAI', NULL, 0),
('BS005', '000105/HCM-CCHN', N'Đặng Văn Khoa', '079080000105', 'CDHA', NULL, 0),
('KTV01', '000106/HCM-CCHN', N'Hoàng Văn Em', '079092000106', 'CDHA', NULL, 0),
('KTV02', '000107/HCM-CCHN', N'Đỗ Thị Giang', '079194000107', 'XN', NULL, 0),
('DD001', '000108/HCM-CCHN', N'Vũ Thị Hoa', '079190000108', 'NGOAI', NULL, 1),
('DD002', '000109/HCM-CCHN', N'Ngô Thị Mai', '079193000109', 'KB', NULL, 1);

-- Post-payment errors of February and March (earlier records are not in the sample HIS); '' LOI is never listed
INSERT INTO DS_HS_LOI (MA_LK, NGAY_RV, Khoa, LOI, ngay, ngay_bo_loi) VALUES
('2600000011', '2026-02-10 10:15', N'Khoa Nội tổng hợp', N'Thiếu KẾT QUẢ CLS', '2026-02-11 08:00:00', NULL),
('2600000012', '2026-02-18 15:40', N'Khoa Ngoại tổng hợp', N'Sai quy định thanh toán ngày giường (TT22/2023/TT-BYT)', '2026-02-19 08:00:00', '2026-02-20 09:00:00'),
('2600000013', '2026-02-25 09:05', N'Khoa Khám bệnh', N'Mã máy thực hiện dịch vụ trống', '2026-02-26 08:00:00', NULL),
('2600000103', '2026-03-03 16:00', N'Khoa Khám bệnh', N'Hình thức ra viện chuyển viện nhưng không có hồ sơ chuyển viện', '2026-03-04 08:00:00', NULL),
('2600000102', '2026-03-06 09:00', N'Khoa Ngoại tổng hợp', N'Thiếu KẾT QUẢ CLS; chưa ký trích sao bệnh án', '2026-03-06 10:00:00', NULL),
('2600000021', '2026-03-10 11:20', N'Khoa Nội tổng hợp', N'Chỉ định vào ngày nghỉ', '2026-03-11 08:00:00', '2026-03-12 14:00:00'),
('2600000022', '2026-03-12 10:00', N'Khoa Nội tổng hợp', N'', '2026-03-13 08:00:00', NULL);

-- Check-ins already sent: 2600000101 and 2600000102 (2600000103, 2600000104 not yet)
INSERT INTO XML_LIST (MA_LK, LOAI_HS, maGiaoDich, NGAY_TAO) VALUES
('2600000101', 'CHECKIN', 'CI79001260302000001', '2026-03-02 07:31:00'),
('2600000102', 'CHECKIN', 'CI79001260302000002', '2026-03-02 08:01:00');

INSERT INTO CAU_HINH (MA, GIA_TRI, GHI_CHU) VALUES
('ten_dang_nhap_cong', '79001_BV', N'Tên đăng nhập cổng giám định BHYT; mã cơ sở = tên bỏ "_BV"'),
('mat_khau_dang_nhap_cong', 'matkhau79001', N'Mật khẩu cổng giám định BHYT');
