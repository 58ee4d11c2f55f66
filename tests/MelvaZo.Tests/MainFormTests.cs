using System.Data;
using System.Windows.Forms;
using Xunit;

namespace MelvaZo.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartOpensDataMdbAndShowsGrid()
        {
            using (AppDir dir = new AppDir())
            {
                frmMain main = new frmMain();
                main.Show();
                exGrid grid = (exGrid)main.Controls["exGrid1"];
                Assert.Equal(9, grid.Columns.Count);
                Assert.Equal(ConnectionState.Open, FileDataClass.Conn.State);
                Assert.Equal(14, FileDataClass.FillTable("Select funcName From funcData").Rows.Count);
                main.Close();
                Assert.Equal(ConnectionState.Closed, FileDataClass.Conn.State);
            }
        }
    }
}
