/*
 * Loads at most 1000 ketquacls rows for one instrument on one calendar day. Each row is joined to
 * its instrument code and name and to the service's insurance name. Rows are ordered and numbered
 * (STT) by start time, ngaylam.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace KiemTraHoSoV6
{
    class Get_MayCLS
    {
        public static DataTable LoadMayCLS(string connectionString, DateTime ngay, string instrumentID)
        {
            DataTable dt = new DataTable();

            string query = @"
SELECT TOP 1000 
    ROW_NUMBER() OVER (ORDER BY b1.ngaylam) AS STT,
    b1.ngayth,
    b1.ngaylam AS ngaygiobdmay,
    b1.ngaytraKQ AS ngaygioktmay,makcb,
    b2.mamay3176 AS MaMay,
    b2.InsName AS TenMay,
    b3.tenbhyt
    
FROM ketquacls b1
INNER JOIN dmmaycls b2 
    ON b1.InstrumentID = b2.InstrumentID
JOIN dmdichvu b3 on b3.mahh = b1.mahh
WHERE b1.InstrumentID = @InstrumentID
    AND b1.ngaylam >= @TuNgay
    AND b1.ngaylam < @DenNgay
ORDER BY b1.ngaylam ";

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(query, conn))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                // chạy từ 00:00:00 → 23:59:59.999
                DateTime tungay = ngay.Date;
                // The range is half-open: ngaylam must be at or after midnight of the given day
                // and strictly before midnight of the next. Any time of day in ngay gives the same
                // range.
                DateTime denngay = ngay.Date.AddDays(1);

                // Trim removes surrounding spaces before the exact match. A null instrumentID
                // throws NullReferenceException here, before any query runs.
                cmd.Parameters.Add("@InstrumentID", SqlDbType.NVarChar, 50).Value = instrumentID.Trim();
                cmd.Parameters.Add("@TuNgay", SqlDbType.DateTime).Value = tungay;
                cmd.Parameters.Add("@DenNgay", SqlDbType.DateTime).Value = denngay;

                conn.Open();

                adapter.Fill(dt);
            }

            return dt;
        }
    }
}
