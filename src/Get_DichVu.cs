/*
 * Both classes pull billing line items for one makcb and return them as a DataSet. The constructor
 * checks the name of a second database before storing it, because that name is placed into the SQL
 * text as a bracketed prefix instead of being passed as a parameter. Each query method sends one
 * batch: it fills a temp table with grouped rows, then runs several SELECTs over it.
 * SqlDataAdapter.Fill turns each SELECT into its own DataTable in query order, so callers must
 * read the tables by position.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace KiemTraHoSoV6
{
    public class Get_DichVu
    {
        private readonly string _connectionString;
        private readonly string _dbGiamDinh;

        public Get_DichVu(string connectionString, string dbGiamDinh)
        {
            _connectionString = connectionString;


            // Only ASCII letters, digits and underscore are accepted, and the name must have at
            // least one character, so a ']' or '.' can never end up inside the bracketed name. A
            // null name makes Regex.IsMatch throw ArgumentNullException before the field is set.
            if (!Regex.IsMatch(dbGiamDinh, @"^[A-Za-z0-9_]+$"))
                throw new ArgumentException("Tên database không hợp lệ!");

            _dbGiamDinh = dbGiamDinh;


        }



        /// <summary>
        /// The result holds seven tables in the order of the labelled SELECTs, with the all-rows
        /// table last. STT restarts at 1 in each table and follows mathanhtoanct order. If makcb
        /// matches nothing, all seven tables are still returned, with their columns and no rows.
        /// </summary>
        public DataSet LayThongTinDichVu(string makcb)
        {
            DataSet ds = new DataSet();

            using (SqlConnection cn = new SqlConnection(_connectionString))
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = cn;
                // Rows are grouped by service code, insurance code and voucher number, so repeated
                // lines of one service on one voucher become a single row. MIN and MAX then choose
                // one value per column, for example the earliest line id and earliest date.
                // soluong is a MAX, not a sum: lines with quantities 1 and 2 give 2. The OUTER
                // APPLY takes only the latest ketquacls row by ngaylam for each line. COALESCE
                // uses the surgery start and end times when a phauthuat row exists and falls back
                // to the result times otherwise. The bed table keeps a row only when the treatment
                // has a xepphonggiuong entry, and DISTINCT removes the copies caused by several
                // bed entries.
                cmd.CommandText = @"
                -- Xóa bảng tạm nếu tồn tại
                IF OBJECT_ID('tempdb..#TempThanhToanCLS') IS NOT NULL 
                    DROP TABLE #TempThanhToanCLS;

                -- Tạo bảng tạm
                
                SELECT
                    MIN(a.mathanhtoanct)     AS mathanhtoanct,
                    MAX(b.madieutri)         AS madieutri,

                    MAX(d.manhom5937)        AS manhom5937,

                    MIN(b.ngay)              AS ngay,
                    b.sophieu,

                    d.mabhyt,
                    MAX(d.tenbhyt)           AS tenbhyt,

                    MAX(b.daky)              AS daky,

                    MIN(k.ngaykhopBC)        AS ngaykhopBC,

                    MIN(COALESCE(pt.ngaybatdaumo, k.ngayth)) AS ngayth,
                    MAX(k.ngaylam)           AS ngaylam,
                    MAX(COALESCE(pt.ngayketthucmo, k.ngaytraKQ)) AS ngaytraKQ,
                    

                    MAX(k.manvlam)           AS manvlam,
                    MAX(k.maktvlam)          AS maktvlam,

                    MAX(a.soluong)          AS soluong,

                    MAX(k.InstrumentID)      AS InstrumentID,
                    MAX(k.InsName)           AS InsName,
                    MAX(k.mamay130)          AS mamay130,
                    MAX(k.mamay3176)         AS mamay3176,

                    MAX(k.ketluan)           AS ketluan,

                    MAX(f.tennv)             AS bschidinh,
                    MAX(f.manv)              AS mabschidinh,

                    MAX(s.thoi_gian_lam)     AS so_phut_lam,
                    MAX(h.NGAY_XIN_NGHI)     AS NGAY_XIN_NGHI,

                    MAX(s.cho_phep_dong_thoi) AS cho_phep_dong_thoi,
                    MAX(s.lam_dai_ngay)       AS lam_dai_ngay,

                    MAX(s.PHAN_LOAI)          AS PHAN_LOAI,
                    MAX(p.Ghi_chu)            AS Ten_phan_loai,

                    MAX(s.BAT_BUOC_CO_MAY)    AS BAT_BUOC_CO_MAY,
                    MAX(s.MA_MAY_LAM)         AS MA_MAY_LAM,

                    MAX(d.MAHH)               AS MAHH

                INTO #TempThanhToanCLS

                FROM thanhtoanct a
                JOIN thanhtoan b ON a.mathanhtoan = b.mathanhtoan
                JOIN dmkhoan c ON c.makhoan = a.makhoan
                JOIN dmdichvu d ON d.mahh = a.mahh
                JOIN dmnhanvien f ON f.manv = b.manv

                LEFT JOIN phauthuat pt 
                       ON pt.mathanhtoanct = a.mathanhtoanct

                LEFT JOIN [" + _dbGiamDinh + @"].[dbo].[DM_DICH_VU_SU_DUNG] s 
                       ON s.MA_DV = d.mabhyt

                LEFT JOIN [" + _dbGiamDinh + @"].[dbo].[DM_PHAN_LOAI_BAT_LOI] p 
                       ON p.MA_PHAN_LOAI = s.PHAN_LOAI

                LEFT JOIN [" + _dbGiamDinh + @"].[dbo].[DM_Nhan_Vien] h 
                       ON h.MACCHN = f.chungchinghe

                OUTER APPLY (
                    SELECT TOP 1 e.*, m.mamay130,m.mamay3176, m.InsName
                    FROM ketquacls e
                    LEFT JOIN dmmaycls m ON m.InstrumentID = e.InstrumentID
                    WHERE e.mathanhtoanct = a.mathanhtoanct
                    ORDER BY e.ngaylam DESC
                ) k

                WHERE b.makcb = @makcb

                GROUP BY
                    d.mahh,   d.mabhyt,
                    b.sophieu;

                -- Lấy từng nhóm ra DataTable
                SELECT ROW_NUMBER() OVER (order by mathanhtoanct) AS STT,* FROM #TempThanhToanCLS WHERE manhom5937 in ('1');       -- Xét nghiệm
               
                SELECT ROW_NUMBER() OVER (order by mathanhtoanct) AS STT,* FROM #TempThanhToanCLS WHERE manhom5937 in ('2');       -- CDHA

                SELECT ROW_NUMBER() OVER (order by mathanhtoanct) AS STT,* FROM #TempThanhToanCLS WHERE manhom5937 in ('3');       -- TDCN 

                SELECT ROW_NUMBER() OVER (order by mathanhtoanct) AS STT,* FROM #TempThanhToanCLS WHERE manhom5937 in ('8','18');  -- PT=8 TT=18

                SELECT ROW_NUMBER() OVER (ORDER BY mathanhtoanct) AS STT, * FROM (SELECT DISTINCT a.* FROM #TempThanhToanCLS a
                JOIN xepphonggiuong b ON a.madieutri = b.madieutri WHERE a.manhom5937 = '15') x                                    -- Giường

                SELECT ROW_NUMBER() OVER (order by mathanhtoanct) AS STT,* FROM #TempThanhToanCLS WHERE manhom5937 = '13';         -- Khám

                SELECT ROW_NUMBER() OVER (order by mathanhtoanct) AS STT,* FROM #TempThanhToanCLS;                                 -- ALL
            ";

                // AddWithValue infers the parameter type from the .NET string, which gives an
                // nvarchar parameter.
                cmd.Parameters.AddWithValue("@makcb", makcb);

                // The connection is opened before Fill, so Fill leaves it open. The DROP, the
                // SELECT INTO and the final SELECTs all run on this one session, and the temp
                // table is only visible there.
                cn.Open();

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    // One Fill call reads every result set of the batch. Each one becomes a table
                    // named Table, Table1 and so on.
                    da.Fill(ds);
                }
            }

            return ds;
        }



    }

    /// <summary>
    /// Same structure as Get_DichVu, but for drugs and supplies. It uses the second database only
    /// to look up staff leave data through DM_Nhan_Vien.
    /// </summary>
    public class Get_Thuoc_VatTu
    {
        private readonly string _connectionString;
        private readonly string _dbGiamDinh;

        public Get_Thuoc_VatTu(string connectionString, string dbGiamDinh)
        {
            _connectionString = connectionString;


            // Applies the same name rule as Get_DichVu, because the name goes into the SQL text
            // the same way.
            if (!Regex.IsMatch(dbGiamDinh, @"^[A-Za-z0-9_]+$"))
                throw new ArgumentException("Tên database không hợp lệ!");

            _dbGiamDinh = dbGiamDinh;


        }

        /// <summary>
        /// Returns three tables: drugs, supplies, then every row. The last table has no STT column.
        /// Only lines with thanhtienbhst greater than 0 are included.
        /// </summary>
        public DataSet LayThongTinThuoc(string makcb)
        {
            DataSet ds = new DataSet();

            using (SqlConnection cn = new SqlConnection(_connectionString))
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = cn;
                // Grouping is by line id and item, and quantity and amount are summed rather than
                // maxed. The drug SELECT joins dmttthuocvattutheongay again to add ttthau130 and
                // sodangky, and keeps only voucher numbers containing 'T'. ISNULL makes rows with
                // a NULL group count as drugs. The supply SELECT uses plain equality, so those
                // NULL rows are left out.
                cmd.CommandText = @"
                -- Xóa bảng tạm nếu tồn tại
                IF OBJECT_ID('tempdb..#TempThuoc') IS NOT NULL
                    DROP TABLE #TempThuoc;

                -- Tạo bảng tạm #TempThuoc
                SELECT 
                    a.mathanhtoanct,

                    MIN(b.ngay)            AS ngay,
                    MAX(b.sophieu)         AS sophieu,
                    MAX(b.daky)            AS daky,

                    d.mahh,
                    MAX(d.tenhh)           AS tenhh,
                    MAX(d.manhom5937)      AS manhom5937,
                    MAX(d.tenbhyt)         AS tenbhyt,

                    MAX(e.mabhyt)          AS mabhyt,
                    MAX(k.tenkhoan)        AS tenkhoan,

                    MAX(f.tennv)           AS bschidinh,
                    MAX(f.manv)            AS mabschidinh,

                    MAX(h.NGAY_XIN_NGHI)   AS NGAY_XIN_NGHI,

                    -- 🔥 QUAN TRỌNG
                    SUM(a.soluong)         AS soluong,
                    SUM(a.thanhtienbhst)   AS thanhtienbhst

                INTO #TempThuoc

                FROM thanhtoanct a
                JOIN thanhtoan b ON a.mathanhtoan = b.mathanhtoan
                JOIN dmthuocvattu d ON d.mahh = a.mahh
                LEFT JOIN dmttthuocvattutheongay e ON e.mahh = d.mahh
                JOIN dmnhanvien f ON f.manv = b.manv
                JOIN dmkhoan k ON k.makhoan = a.makhoan
                LEFT JOIN [" + _dbGiamDinh + @"].[dbo].[DM_Nhan_Vien] h 
                       ON h.MACCHN = f.chungchinghe

                WHERE 
                    b.makcb = @makcb
                    AND a.thanhtienbhst > 0

                GROUP BY 
                    a.mathanhtoanct,
                    d.mahh;

                -- Lấy nhóm Thuốc (manhom5937 <> 10)
                SELECT ROW_NUMBER() OVER (order by mathanhtoanct) AS STT,a.*,e.ttthau130,e.sodangky FROM #TempThuoc a  JOIN dmttthuocvattutheongay e ON e.mahh = a.mahh WHERE sophieu LIKE '%T%' AND ISNULL(a.manhom5937,'') <> '10';

                -- Lấy nhóm Vật tư (manhom5937 = 10)
                SELECT ROW_NUMBER() OVER (order by mathanhtoanct) AS STT,* FROM #TempThuoc WHERE manhom5937 = '10';

                -- Lấy tất cả
                SELECT * FROM #TempThuoc;
                ";

                cmd.Parameters.AddWithValue("@makcb", makcb);

                // Opened before Fill so the batch and its temp table share one session until the
                // using block closes it.
                cn.Open();

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(ds);
                }
            }

            return ds;
        }
    }
}
