-- Sample data for the schedule tabs ("Xem ngày", "Cán bộ", "Máy CLS"): four patients on Monday 2026-04-06,
-- away from the record-check patients of 01-base.sql (March). Rules per service: DM_TT39 in 01-base.sql
-- (X-ray, ultrasound, ECG, exam: clash mode 1; dressing change: mode 2; blood count: group 1).
-- Clashes this day holds: BS005 on two patients at once (08:05-08:10), 2600000202 with ultrasound and ECG at
-- once, 2600000203's ultrasound 6 minutes for 10, 2600000201's ECG from 23:50 to the next day, BS002's exam
-- and the dressing started with it (mode 2), two patients on XQ01 at once (08:07-08:10).
-- Nothing on 2026-04-01 (the empty day).

USE HIS;

INSERT INTO dangky (makcb, mabn, hoten, ngaysinh, phai, socccd, diachi, maquoctich, madoituong, manoigioithieu, loaihinhkcb, makk, ngaydk) VALUES
('2600000201', 'BN000201', N'Võ Thị Hạnh', '1969-02-14 00:00:00', N'Nữ', '079169000201', N'20 Pasteur, Phường Sài Gòn, TP. Hồ Chí Minh', '1', '1.1', NULL, 3, 'NOI', '2026-04-06 07:00:00'),
('2600000202', 'BN000202', N'Bùi Văn Long', '1972-07-01 00:00:00', N'Nam', '079072000202', N'3 Lý Tự Trọng, Phường Sài Gòn, TP. Hồ Chí Minh', '1', '1.1', NULL, 3, 'NGOAI', '2026-04-06 07:10:00'),
('2600000203', 'BN000203', N'Trịnh Văn Phúc', '1985-12-09 00:00:00', N'Nam', '079085000203', N'9 Võ Văn Tần, Phường Xuân Hòa, TP. Hồ Chí Minh', '1', '1.1', NULL, 1, 'KB', '2026-04-06 08:00:00'),
('2600000204', 'BN000204', N'Lý Thị Quyên', '1993-03-22 00:00:00', N'Nữ', '079193000204', N'15 Điện Biên Phủ, Phường Bàn Cờ, TP. Hồ Chí Minh', '1', '1.1', NULL, 3, 'NOI', '2026-04-06 07:20:00');

-- Slips: makk is the department "Lọc lỗi" filters by (NOI: 201, 204; NGOAI: 202; KB: 203)
INSERT INTO thanhtoan (mathanhtoan, makcb, sophieu, ngay, manv, makk, madieutri, daky) VALUES
(8001, '2600000201', 'CD2600101', '2026-04-06 07:30:00', 'BS001', 'NOI', NULL, '1'),
(8002, '2600000201', 'CD2600102', '2026-04-06 23:30:00', 'BS001', 'NOI', NULL, '1'),
(8003, '2600000202', 'CD2600103', '2026-04-06 07:45:00', 'BS002', 'NGOAI', NULL, '1'),
(8004, '2600000202', 'CD2600104', '2026-04-06 09:50:00', 'BS002', 'NGOAI', NULL, '1'),
(8005, '2600000203', 'CD2600105', '2026-04-06 08:30:00', 'BS001', 'KB', NULL, '1'),
(8006, '2600000203', 'PT2600101', '2026-04-06 09:30:00', 'BS002', 'KB', NULL, '1'),
(8007, '2600000204', 'CD2600106', '2026-04-06 07:40:00', 'BS001', 'NOI', NULL, '1'),
(8008, '2600000204', 'PT2600102', '2026-04-06 09:40:00', 'BS002', 'NOI', NULL, '1');

INSERT INTO thanhtoanct (mathanhtoanct, mathanhtoan, mahh, makhoan, soluong, dongia, thanhtienbhst, tienbh) VALUES
(800101, 8001, 'DV04', 'CDHA', 1, 65000, 65000, 52000),
(800201, 8002, 'DV06', 'TDCN', 1, 32000, 32000, 25600),
(800301, 8003, 'DV05', 'CDHA', 1, 43000, 43000, 34400),
(800302, 8003, 'DV06', 'TDCN', 1, 32000, 32000, 25600),
(800401, 8004, 'DV01', 'KB', 1, 45000, 45000, 36000),
(800501, 8005, 'DV05', 'CDHA', 1, 43000, 43000, 34400),
(800502, 8005, 'DV04', 'CDHA', 1, 65000, 65000, 52000),
(800601, 8006, 'DV08', 'PTTT', 1, 57000, 57000, 45600),
(800701, 8007, 'DV02', 'XN', 1, 46000, 46000, 36800),
(800702, 8007, 'DV04', 'CDHA', 1, 65000, 65000, 52000),
(800801, 8008, 'DV08', 'PTTT', 1, 57000, 57000, 45600);

-- ngayth = start, ngaylam = end (the day tab's times; the machine tab's span is ngayth..ngaylam)
INSERT INTO ketquacls (maketqua, mathanhtoanct, mathanhtoan, makcb, mahh, ngayth, ngaylam, ngaytraKQ, ngaykhopBC, manvlam, maktvlam, InstrumentID, ketluan) VALUES
-- X-ray 08:00-08:10 by BS005/KTV01: BS005 clashes with 202's ultrasound; XQ01 clashes with 204's X-ray
(101, 800101, 8001, '2600000201', 'DV04', '2026-04-06 08:00:00', '2026-04-06 08:10:00', '2026-04-06 08:20:00', NULL, 'BS005', 'KTV01', 'XQ01', N'Tim phổi bình thường'),
-- ECG from 23:50 to 00:05 the next day: "Ngày BĐ khác ngày KT"
(102, 800201, 8002, '2600000201', 'DV06', '2026-04-06 23:50:00', '2026-04-07 00:05:00', '2026-04-07 00:10:00', NULL, 'BS001', NULL, 'DT01', N'Nhịp xoang đều'),
-- ultrasound 08:05-08:20 by BS005 while BS005 X-rays 201, and at once with this patient's ECG
(103, 800301, 8003, '2600000202', 'DV05', '2026-04-06 08:05:00', '2026-04-06 08:20:00', '2026-04-06 08:25:00', NULL, 'BS005', NULL, 'SA01', N'Gan nhiễm mỡ độ I'),
-- ECG 08:10-08:18 by BS001, during this patient's ultrasound
(104, 800302, 8003, '2600000202', 'DV06', '2026-04-06 08:10:00', '2026-04-06 08:18:00', '2026-04-06 08:20:00', NULL, 'BS001', NULL, 'DT01', N'Nhịp xoang đều'),
-- exam 10:00-10:20 by BS002 (mode 1); the dressings of 204 (10:00) and 203 (10:10) fall in it
(105, 800401, 8004, '2600000202', 'DV01', '2026-04-06 10:00:00', '2026-04-06 10:20:00', '2026-04-06 10:20:00', NULL, 'BS002', NULL, NULL, N'Đau thượng vị'),
-- ultrasound 09:00-09:05: 6 minutes for the 10 it needs
(106, 800501, 8005, '2600000203', 'DV05', '2026-04-06 09:00:00', '2026-04-06 09:05:00', '2026-04-06 09:10:00', NULL, 'BS005', NULL, 'SA01', N'Bình thường'),
-- X-ray 11:00-11:06 on XQ01, clashing with nothing
(107, 800502, 8005, '2600000203', 'DV04', '2026-04-06 11:00:00', '2026-04-06 11:06:00', '2026-04-06 11:15:00', NULL, 'BS005', 'KTV01', 'XQ01', N'Bình thường'),
-- blood count 08:00-08:30 (group 1, never loaded): at once with this patient's X-ray, not reported
(108, 800701, 8007, '2600000204', 'DV02', '2026-04-06 08:00:00', '2026-04-06 08:30:00', '2026-04-06 09:00:00', NULL, 'KTV02', NULL, 'HH01', N'Trong giới hạn bình thường'),
-- X-ray 08:07-08:15 by BS003/KTV02 on XQ01 while 201 is on it
(109, 800702, 8007, '2600000204', 'DV04', '2026-04-06 08:07:00', '2026-04-06 08:15:00', '2026-04-06 08:25:00', NULL, 'BS003', 'KTV02', 'XQ01', N'Không tổn thương');

-- Dressing changes by BS002 (mode 2): 204's starts with the exam at 10:00 (a clash in both tabs), 203's at 10:10
-- inside it (a clash for "Cán bộ" only, "Xem ngày" compares mode 2 by the start)
INSERT INTO phauthuat (maphauthuat, makcb, mathanhtoan, mathanhtoanct, mahh, sophieu, ngaybatdaumo, ngayketthucmo) VALUES
(101, '2600000203', 8006, 800601, 'DV08', 'PT2600101', '2026-04-06 10:10:00', '2026-04-06 10:25:00'),
(102, '2600000204', 8008, 800801, 'DV08', 'PT2600102', '2026-04-06 10:00:00', '2026-04-06 10:12:00');

INSERT INTO phauthuatthuchien (id, maphauthuat, manv, vaitro) VALUES (101, 101, 'BS002', N'Người thực hiện'), (102, 102, 'BS002', N'Người thực hiện');
