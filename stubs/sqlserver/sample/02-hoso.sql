-- Sample data for the record check (type a Mã KCB, press Enter): three more patients, each
-- line-commented with what it shows; the findings of 2600000101..104 come from 01-base.sql.

USE HIS;

INSERT INTO dangky (makcb, mabn, hoten, ngaysinh, phai, socccd, diachi, maquoctich, madoituong, manoigioithieu, loaihinhkcb, makk, ngaydk) VALUES
-- 2600000105: outpatient exam with object 1.16 whose diagnoses (K29.7, J06.9) are not in Phụ lục 2 (MaBenhPL2.xml); nothing else
('2600000105', 'BN000105', N'Võ Thị Thu', '1968-07-14 00:00:00', N'Nữ', '079168005678', N'21 Pasteur, Phường Xuân Hòa, TP. Hồ Chí Minh', '1', '1.16', '79003', 1, 'KB', '2026-03-05 08:00:00'),
-- 2600000106: outpatient exam (care type 1) with object 1.15, drug ordered by BS004 at 14:40 while she assists the surgery on 2600000102
('2600000106', 'BN000106', N'Huỳnh Văn Sơn', '1972-02-03 00:00:00', N'Nam', '079072006789', N'5 Võ Văn Tần, Phường Xuân Hòa, TP. Hồ Chí Minh', '1', '1.15', NULL, 1, 'KB', '2026-03-03 14:00:00'),
-- 2600000107: inpatient not yet discharged (no discharge row, so no card question): moved from the surgical bed to the internal-medicine bed, now treated in Khoa Nội tổng hợp
('2600000107', 'BN000107', N'Đinh Văn Phúc', '1985-04-22 00:00:00', N'Nam', '079085007890', N'140 Lý Chính Thắng, Phường Xuân Hòa, TP. Hồ Chí Minh', '1', '1.1', NULL, 3, 'NOI', '2026-03-05 08:00:00');

INSERT INTO dangkythebhyt (makcb, mathe, maql, matinh, maquan, thutu, hanthetu, hantheden, manoidk) VALUES
('2600000105', 'HT', '3', '79', '005', '0056789', '2026-01-01 00:00:00', '2026-12-31 00:00:00', '79003'),
('2600000106', 'DN', '4', '79', '006', '0067890', '2026-01-01 00:00:00', '2026-12-31 00:00:00', '79001'),
('2600000107', 'DN', '4', '79', '007', '0078901', '2026-01-01 00:00:00', '2026-12-31 00:00:00', '79001');

INSERT INTO thanhtoan (mathanhtoan, makcb, sophieu, ngay, manv, makk, madieutri, daky) VALUES
(5001, '2600000105', 'CD2600008', '2026-03-05 08:05:00', 'BS001', 'KB', NULL, '1'),
(5002, '2600000105', 'T2600005', '2026-03-05 08:40:00', 'BS001', 'KB', NULL, '1'),
(6001, '2600000106', 'CD2600009', '2026-03-03 14:05:00', 'BS001', 'KB', NULL, '1'),
(6002, '2600000106', 'T2600006', '2026-03-03 14:40:00', 'BS004', 'KB', NULL, '1'),
(7001, '2600000107', 'CD2600010', '2026-03-05 08:05:00', 'BS001', 'KB', NULL, '1');

INSERT INTO thanhtoanct (mathanhtoanct, mathanhtoan, mahh, makhoan, soluong, dongia, thanhtienbhst, tienbh) VALUES
(500101, 5001, 'DV01', 'KB', 1, 45000, 45000, 36000),
(500201, 5002, 'T0001', 'THUOC', 10, 500, 5000, 4000),
(600101, 6001, 'DV01', 'KB', 1, 45000, 45000, 36000),
(600201, 6002, 'T0001', 'THUOC', 10, 500, 5000, 4000),
(700101, 7001, 'DV01', 'KB', 1, 45000, 45000, 36000);

INSERT INTO ketquacls (maketqua, mathanhtoanct, mathanhtoan, makcb, mahh, ngayth, ngaylam, ngaytraKQ, ngaykhopBC, manvlam, maktvlam, InstrumentID, ketluan) VALUES
(12, 500101, 5001, '2600000105', 'DV01', '2026-03-05 08:10:00', '2026-03-05 08:30:00', '2026-03-05 08:30:00', NULL, 'BS001', NULL, NULL, N'Viêm dạ dày'),
(13, 600101, 6001, '2600000106', 'DV01', '2026-03-03 14:10:00', '2026-03-03 14:30:00', '2026-03-03 14:30:00', NULL, 'BS001', NULL, NULL, N'Viêm dạ dày'),
(14, 700101, 7001, '2600000107', 'DV01', '2026-03-05 08:10:00', '2026-03-05 08:25:00', '2026-03-05 08:25:00', NULL, 'BS001', NULL, NULL, N'Viêm phổi, cho nhập viện');

INSERT INTO dieutri (madieutri, makcb, makk, ngayvao, ngayra, manv) VALUES (7001, '2600000107', 'NOI', '2026-03-05 09:00:00', NULL, 'BS001');

INSERT INTO xepphonggiuong (id, makcb, madieutri, makk, maphong, magiuong, tungay, denngay, ailam) VALUES
(4, '2600000107', 7001, 'NGOAI', 'P302', 'G302-01', '2026-03-05 09:00:00', '2026-03-06 10:00:00', 'DD001'),
(5, '2600000107', 7001, 'NOI', 'P201', 'G201-01', '2026-03-06 10:00:00', NULL, 'DD001');

INSERT INTO dangkyravien (makcb, ngay, mahtr, makq, makk, loaihinhkcb, ketquacls) VALUES
('2600000105', '2026-03-05 09:00:00', 1, 2, 'KB', 1, N'Khám lâm sàng: đau thượng vị, họng đỏ.'),
('2600000106', '2026-03-03 15:00:00', 1, 2, 'KB', 1, N'Khám lâm sàng: đau thượng vị.');

INSERT INTO chandoan (machandoan, makcb, loai, ma, mabenh, ngay) VALUES
(7, '2600000105', '1', 'CD2600008', 'K29.7', '2026-03-05 08:30:00'),
(8, '2600000105', '2', 'CD2600008', 'J06.9', '2026-03-05 08:30:00'),
(9, '2600000106', '1', 'CD2600009', 'K29.7', '2026-03-03 14:30:00'),
(10, '2600000107', '1', 'CD2600010', 'J18.9', '2026-03-05 08:25:00');
