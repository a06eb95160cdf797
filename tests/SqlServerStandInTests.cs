using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using KIemTraHoSoV6;
using Xunit;

namespace KiemTraHoSoV6.Tests
{
    /// <summary>
    /// The program's own queries against the SQL Server stand-in (stubs/sqlserver) on the sample data.
    /// </summary>
    public class SqlServerStandInTests
    {
        static readonly string HIS = ConfigurationManager.ConnectionStrings["DB1"].ConnectionString;

        [Fact]
        public void DichVu_SevenResultSetsInOrder_WithTheirColumnsAndTypes()
        {
            DataSet ds = new Get_DichVu(HIS, "GIAMDINH").LayThongTinDichVu("2600000102");

            Assert.Equal(7, ds.Tables.Count);
            Assert.Equal(new[] { 1, 1, 1, 2, 5, 1, 11 }, ds.Tables.Cast<DataTable>().Select(t => t.Rows.Count));
            DataTable all = ds.Tables[6];
            Assert.Equal(typeof(long), all.Columns["STT"].DataType);
            Assert.Equal(typeof(DateTime), all.Columns["ngayth"].DataType);
            Assert.Equal(typeof(decimal), all.Columns["soluong"].DataType);
            Assert.Equal("ngaykhopBC", all.Columns["ngaykhopbc"].ColumnName);
            Assert.Equal("NGAY_XIN_NGHI", all.Columns["ngay_xin_nghi"].ColumnName);
            Assert.All(ds.Tables[3].Rows.Cast<DataRow>(), r => Assert.Contains(r["manhom5937"].ToString(), new[] { "8", "18" }));
        }

        [Fact]
        public void ThuocVatTu_DrugsSuppliesAndAll_WithTheReviewDatabaseJoined()
        {
            DataSet ds = new Get_Thuoc_VatTu(HIS, "GIAMDINH").LayThongTinThuoc("2600000102");

            Assert.Equal(new[] { 2, 2, 4 }, ds.Tables.Cast<DataTable>().Select(t => t.Rows.Count));
            Assert.All(ds.Tables[0].Rows.Cast<DataRow>(), r => Assert.Contains("T", r["sophieu"].ToString()));
            Assert.All(ds.Tables[1].Rows.Cast<DataRow>(), r => Assert.Equal("10", r["manhom5937"]));
            Assert.True(ds.Tables[0].Columns.Contains("ttthau130"));
        }

        [Fact]
        public void MayCLS_OneMachinesDay_NumberedByStartTime()
        {
            DataTable dt = Get_MayCLS.LoadMayCLS(HIS, new DateTime(2026, 3, 3, 17, 0, 0), " XQ01 ");

            Assert.Equal(new long[] { 1, 2 }, dt.Rows.Cast<DataRow>().Select(r => (long)r["STT"]));
            Assert.Equal(new[] { "2600000103", "2600000104" }, dt.Rows.Cast<DataRow>().Select(r => r["makcb"].ToString()));
            Assert.Equal("XQ.79001.01", dt.Rows[0]["MaMay"]);
        }

        [Fact]
        public void ParameterizedQuery_FindsTheOtherPatientOnTheSameMachine()
        {
            var helper = new KiemTraDichVuHelper(HIS, "GIAMDINH", "CDHA", "CPU");
            DataTable dt = helper.KiemTraTrungMayChiTiet("XQ01", new DateTime(2026, 3, 3, 15, 0, 0), new DateTime(2026, 3, 3, 15, 15, 0), "300202");

            Assert.Equal("2600000104", Assert.Single(dt.Rows.Cast<DataRow>())["makcb"]);
        }

        [Fact]
        public void MissingTable_GivesSqlServersError_AndTheConnectionStaysUsable()
        {
            using (var conn = new SqlConnection(HIS))
            {
                conn.Open();
                var ex = Assert.Throws<SqlException>(() => new SqlCommand("SELECT * FROM khong_co_bang", conn).ExecuteScalar());
                Assert.Equal(208, ex.Number);
                Assert.Contains("Invalid object name 'khong_co_bang'.", ex.Message);
                Assert.Equal("Việt Nam", new SqlCommand("SELECT tenquoctich FROM dmquoctich WHERE maquoctich = '1'", conn).ExecuteScalar());
            }
        }
    }
}
