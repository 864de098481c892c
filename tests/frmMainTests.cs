/*
 * Drives frmMain through its menu items, as a player would, and checks the grid, the clock, the
 * counts, the saved record and the server exchange. Each test starts from a deleted user.xml, an
 * empty session and a proxy on a closed loopback port, so calls find no server unless a test
 * starts the stub. The form and StaticData are shared static state, so tests run one at a time.
 * Loss counts are never reset, so tests compare them with the value read at the start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SudokuGenerator.classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SudokuGenerator.Tests
{
    public class frmMainTests : IDisposable
    {
        private readonly string userxml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user.xml");
        private frmMain form;

        public frmMainTests()
        {
            // Deleting the record makes each new form start at zero wins and write a fresh id.
            File.Delete(userxml);
            // No test reaches outside the machine: a closed loopback port stands for no server.
            StaticData.webclientdownload.Proxy = new WebProxy("127.0.0.1", free_port());
            // The session is static and would otherwise carry over from an earlier test.
            StaticData.SESSION_SERVIDOR = string.Empty;
            form = new frmMain();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private static int free_port()
        {
            // Port 0 lets the system pick a free port; stopping the listener leaves the port
            // closed.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private ToolStripMenuItem item(string name)
        {
            // Searches both the top-level items and their drop-down items by Name.
            return form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(x => x.DropDownItems.Cast<ToolStripMenuItem>().Concat(new[] { x })).First(x => x.Name == name);
        }

        private void click(string name)
        {
            item(name).PerformClick();
        }

        private TextBox[] cells()
        {
            // The panel holds only the 81 cell boxes.
            return form.Controls.Find("panel", false).First().Controls.Cast<TextBox>().ToArray();
        }

        private string text(string name)
        {
            return form.Controls.Find(name, false).First().Text;
        }

        private void fill_hidden()
        {
            // Putting each hidden cell's stored value back completes the grid.
            foreach (TextBox txt in cells().Where(x => StaticData.sudoku.hidesudoku.ContainsKey(x.Name)))
                txt.Text = StaticData.sudoku.hidesudoku[txt.Name];
        }

        [Fact]
        public void NewGameHidesTheLevelsCountOfAValidGrid()
        {
            // muyFacil is index 0 and normal index 2, so the last pass leaves Difficulty at 2.
            foreach (string level in new[] { "muyFacilToolStripMenuItem", "normalToolStripMenuItem" })
            {
                click(level);
                click("nuevoToolStripMenuItem");
                // getDifficulty gives the number of cells left blank for the level.
                Assert.Equal(int.Parse(StaticData.getDifficulty()), cells().Count(x => x.Text == string.Empty));
                Assert.All(cells().Where(x => x.Text != string.Empty), x => Assert.Equal(StaticData.sudoku.memsudoku[x.Name], x.Text));
                Assert.True(StaticData.sudoku.check_lineas(ref StaticData.sudoku.memsudoku));
                Assert.True(StaticData.sudoku.check_columnas(ref StaticData.sudoku.memsudoku));
                Assert.True(StaticData.sudoku.check_cuadros(ref StaticData.sudoku.memsudoku));
            }
            Assert.Equal(2, StaticData.Difficulty);
            Assert.True(item("normalToolStripMenuItem").Checked);
            Assert.False(item("muyFacilToolStripMenuItem").Checked);
        }

        [Fact]
        public void ClockCountsWhileTheGameIsActive()
        {
            click("nuevoToolStripMenuItem");
            // Pumping messages for 2.5 s lets the form's timer tick; the range 1 to 3 allows for
            // timing jitter.
            DateTime end = DateTime.Now.AddSeconds(2.5);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.InRange(StaticData.sudoku.segundos, 1, 3);
            Assert.Equal(StaticData.sudoku.segundos.ToString(), text("lblTiempo"));
        }

        private void win()
        {
            click("nuevoToolStripMenuItem");
            fill_hidden();
            click("comprobarToolStripMenuItem");
        }

        [Fact]
        public void CheckingTheSolvedGridWinsOnce()
        {
            int winned = StaticData.sudoku_winned, lost = StaticData.sudoku_lost;
            click("nuevoToolStripMenuItem");
            // Set after the new game resets the clock, so the status line must show 140.
            StaticData.sudoku.segundos = 140;
            fill_hidden();
            click("comprobarToolStripMenuItem");
            Assert.False(StaticData.sudoku.activesudoku);
            Assert.Equal(winned + 1, StaticData.sudoku_winned);
            Assert.Contains("140", text("lblEstado"));
            Assert.Contains((winned + 1).ToString(), text("lblGanados"));
            // Once the game is over, neither item does anything.
            click("comprobarToolStripMenuItem");
            click("resolverToolStripMenuItem");
            Assert.Equal(winned + 1, StaticData.sudoku_winned);
            Assert.Equal(lost, StaticData.sudoku_lost);
        }

        [Fact]
        public void CheckingAnEmptyOrWrongCellGoesOn()
        {
            int winned = StaticData.sudoku_winned;
            click("nuevoToolStripMenuItem");
            fill_hidden();
            TextBox txt = cells().First(x => StaticData.sudoku.hidesudoku.ContainsKey(x.Name));
            // Checks both a blank cell and a digit that differs from the stored answer.
            foreach (string wrong in new[] { string.Empty, StaticData.sudoku.hidesudoku[txt.Name] == "1" ? "2" : "1" })
            {
                txt.Text = wrong;
                click("comprobarToolStripMenuItem");
                Assert.True(StaticData.sudoku.activesudoku);
                Assert.Equal(winned, StaticData.sudoku_winned);
                Assert.NotEqual(string.Empty, text("lblEstado"));
            }
        }

        [Fact]
        public void GivingUpShowsTheSolution()
        {
            int lost = StaticData.sudoku_lost;
            click("nuevoToolStripMenuItem");
            click("resolverToolStripMenuItem");
            Assert.All(cells(), x => Assert.Equal(StaticData.sudoku.memsudoku[x.Name], x.Text));
            Assert.False(StaticData.sudoku.activesudoku);
            Assert.Equal(lost + 1, StaticData.sudoku_lost);
            Assert.Contains((lost + 1).ToString(), text("lblPerdidos"));
        }

        [Fact]
        public void WonCountAndIdSurviveARestart()
        {
            string id = UserDB.Load(userxml).Z;
            // Expects the id written on the first run to start with this SID prefix.
            Assert.StartsWith("S-1-5-21-", id);
            win();
            win();
            form.Dispose();
            // A new form reloads the won count from user.xml.
            form = new frmMain();
            Assert.Equal(2, StaticData.sudoku_winned);
            Assert.Contains("2", text("lblGanados"));
            Assert.Equal(id, UserDB.Load(userxml).Z);
            // Expects eon to be 3 after the first-run save and two won games.
            Assert.Equal(3, UserDB.Load(userxml).eon);
        }

        [Fact]
        public void BrokenRecordGivesAFreshOne()
        {
            win();
            // An unreadable file must not stop the form; the count restarts at 0 and a new id is
            // written.
            File.WriteAllText(userxml, "not xml");
            form.Dispose();
            form = new frmMain();
            Assert.Equal(0, StaticData.sudoku_winned);
            Assert.StartsWith("S-1-5-21-", UserDB.Load(userxml).Z);
        }

        [Fact]
        public void ScoreServerGetsTheSessionAndTheWonGames()
        {
            int port = free_port();
            // The stub script sits in the repository's stubs folder, four levels above the test
            // output.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "score_server.py");
            using (Process server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + port) { UseShellExecute = false }))
            {
                try
                {
                    // Waits up to 100 × 50 ms for the stub to accept connections, and stops early
                    // if it has exited.
                    for (int i = 0; i < 100 && !server.HasExited; i++)
                        try { new TcpClient("127.0.0.1", port).Close(); break; }
                        catch (SocketException) { Thread.Sleep(50); }
                    // All web requests now go to the stub instead of the closed port.
                    StaticData.webclientdownload.Proxy = new WebProxy("127.0.0.1", port);
                    win();
                    string first = StaticData.SESSION_SERVIDOR;
                    Assert.NotEqual(string.Empty, first);
                    // The third status line is the server's running total of games won.
                    Assert.Contains("1", text("lblEstado").Split('\n')[2]);
                    win();
                    // Each new game asks for a new session.
                    Assert.NotEqual(first, StaticData.SESSION_SERVIDOR);
                    Assert.Contains("2", text("lblEstado").Split('\n')[2]);
                    click("puntuacionesToolStripMenuItem");
                    // Each scores line ends with the session of a won game, in order.
                    Assert.Equal(new[] { first, StaticData.SESSION_SERVIDOR }, text("lblEstado").Split('\n').Select(x => x.Split(' ').Last()));
                }
                finally
                {
                    server.Kill();
                }
            }
        }

        [Fact]
        public void WithoutServerTheGamePlaysWithNoSession()
        {
            win();
            Assert.Equal(1, StaticData.sudoku_winned);
            // With no reply, the session stays empty and the win is still counted.
            Assert.Equal(string.Empty, StaticData.SESSION_SERVIDOR);
            click("puntuacionesToolStripMenuItem");
            Assert.Contains("conexión", text("lblEstado"));
        }
    }
}
