using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SudokuGenerator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SudokuGenerator.Tests
{
    public class frmMainTests : IDisposable
    {
        private readonly frmMain form = new frmMain();

        public void Dispose()
        {
            form.Dispose();
        }

        private ToolStripMenuItem item(string name)
        {
            return form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(x => x.DropDownItems.Cast<ToolStripMenuItem>().Concat(new[] { x })).First(x => x.Name == name);
        }

        private void click(string name)
        {
            item(name).PerformClick();
        }

        private TextBox[] cells()
        {
            return form.Controls.Find("panel", false).First().Controls.Cast<TextBox>().ToArray();
        }

        [Fact]
        public void NewGameHidesTheLevelsCountOfAValidGrid()
        {
            foreach (string level in new[] { "muyFacilToolStripMenuItem", "normalToolStripMenuItem" })
            {
                click(level);
                click("nuevoToolStripMenuItem");
                Assert.Equal(int.Parse(StaticData.getDifficulty()), cells().Count(x => x.Text == string.Empty));
                Assert.All(cells().Where(x => x.Text != string.Empty), x => Assert.Equal(StaticData.sudoku.memsudoku[x.Name], x.Text));
                Assert.True(StaticData.sudoku.check_lineas(ref StaticData.sudoku.memsudoku));
                Assert.True(StaticData.sudoku.check_columnas(ref StaticData.sudoku.memsudoku));
                Assert.True(StaticData.sudoku.check_cuadros(ref StaticData.sudoku.memsudoku));
            }
            Assert.Equal(2, StaticData.Difficulty);
            Assert.Equal(new[] { "normalToolStripMenuItem" }, form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(x => x.DropDownItems.Cast<ToolStripMenuItem>()).Where(x => x.Checked).Select(x => x.Name));
        }

        [Fact]
        public void ClockCountsWhileTheGameIsActive()
        {
            click("nuevoToolStripMenuItem");
            DateTime end = DateTime.Now.AddSeconds(2.5);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.InRange(StaticData.sudoku.segundos, 1, 3);
            Assert.Equal(StaticData.sudoku.segundos.ToString(), form.Controls.Find("lblTiempo", false).First().Text);
        }
    }
}
