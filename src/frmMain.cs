/*
 * Runs the sudoku game window, keeping the shared game and score state in StaticData. The
 * constructor builds the 81 cell boxes, restores the won count and a per-user id from user.xml,
 * and checks the saved difficulty item. Nuevo builds and shuffles a grid and tells the score
 * server a game started. Comprobar checks rows, columns and blocks, and on a win saves the count
 * and sends the time. Resolver reveals the grid and counts a loss. The one-second timer counts
 * only while activesudoku is set, and every server call goes through enviar and reports into
 * lblEstado.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SudokuGenerator.classes;

namespace SudokuGenerator
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Record loaded from user.xml; A holds the won count and Z the id sent to the server.
        /// </summary>
        private UserDB userdb;

        public frmMain()
        {
            InitializeComponent();
            // One text box a cell, named as SudokuCreation keys its cells, with a gap between
            // blocks.
            for (int i = 1; i <= 3; i++)
                for (int j = 1; j <= 3; j++)
                    for (int k = 1; k <= 3; k++)
                        for (int l = 1; l <= 3; l++)
                        {
                            TextBox txt = new TextBox();
                            // Digits are block row, block column, row within the block, and column
                            // within the block.
                            txt.Name = "txtA" + i.ToString() + j.ToString() + "a" + k.ToString() + l.ToString();
                            txt.MaxLength = 1;
                            txt.TextAlign = HorizontalAlignment.Center;
                            txt.Size = new Size(26, 26);
                            // Cells sit 30 px apart, with 6 px more at each block edge: i=1, j=3,
                            // k=2, l=2 gives x = (2*3+1)*30+2*6 = 222 and y = (0*3+1)*30 = 30, and
                            // the last cell ends at 252+26 = 278, inside the 282 px panel.
                            txt.Location = new Point(((j - 1) * 3 + l - 1) * 30 + (j - 1) * 6, ((i - 1) * 3 + k - 1) * 30 + (i - 1) * 6);
                            panel.Controls.Add(txt);
                        }
            StaticData.sudoku = new SudokuCreation();
            // Checks the menu item matching the stored level, so StaticData.Difficulty must be 0
            // to 4 here.
            dificultad_Click(dificultadToolStripMenuItem.DropDownItems[StaticData.Difficulty], EventArgs.Empty);
            userdb = UserDB.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user.xml"));
            StaticData.sudoku_winned = userdb.A;
            // The id is made and saved only on the first run or after the record could not be
            // read, and it stays the same after that.
            if (string.IsNullOrEmpty(userdb.Z))
            {
                userdb.Z = UniqueIdentifier.GetComputerSid().ToString();
                userdb.Save();
            }
            mostrar_marcador();
        }

        private void nuevoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StaticData.sudoku = new SudokuCreation();
            // Fills memsudoku with the full grid, and RandomNumbers.random(2, 0) chooses which of
            // the two base fills runs.
            StaticData.sudoku.initialize_sudoku(ref StaticData.sudoku.memsudoku);
            if (RandomNumbers.random(2, 0) == 1)
                StaticData.sudoku.inicializar_sudoku_principal_1(ref StaticData.sudoku.memsudoku);
            else
                StaticData.sudoku.inicializar_sudoku_principal_2(ref StaticData.sudoku.memsudoku);
            StaticData.sudoku.activesudoku = true;
            StaticData.sudoku.segundos = 0;
            // Writes the shown cells to the panel and puts the removed ones in hidesudoku.
            StaticData.sudoku.barajar(ref panel, ref StaticData.sudoku.hidesudoku, ref StaticData.sudoku.memsudoku);
            Dictionary<string, string> respuesta = enviar(StaticData.url_envio_command_start_men, dato("id", userdb.Z), dato("dif", StaticData.Difficulty.ToString()));
            // The previous session is kept when the reply has none, for example when there is no
            // server.
            if (respuesta.ContainsKey(StaticData.url_recepcion_data_SESSION))
                StaticData.SESSION_SERVIDOR = respuesta[StaticData.url_recepcion_data_SESSION];
            string mensaje;
            // A missing message leaves mensaje null, which clears the label.
            respuesta.TryGetValue(StaticData.url_recepcion_data_MENSAJE, out mensaje);
            lblEstado.Text = mensaje;
        }

        private void dificultad_Click(object sender, EventArgs e)
        {
            // The level takes effect at the next new game, and the grid in play is left as it is.
            StaticData.Difficulty = dificultadToolStripMenuItem.DropDownItems.IndexOf(sender as ToolStripItem);
            for (int i = 0; i < dificultadToolStripMenuItem.DropDownItems.Count; i++)
                (dificultadToolStripMenuItem.DropDownItems[i] as ToolStripMenuItem).Checked = i == StaticData.Difficulty;
        }

        /// <summary>
        /// Checks the panel as the player filled it; a blank or wrong cell makes a check fail and
        /// the game goes on.
        /// </summary>
        private void comprobarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After a win or a give-up the game is inactive, so a second check cannot add another
            // win.
            if (!StaticData.sudoku.activesudoku)
                return;
            Dictionary<string, string> jugada = new Dictionary<string, string>();
            foreach (Control txt in panel.Controls)
                jugada.Add(txt.Name, txt.Text);
            if (StaticData.sudoku.check_lineas(ref jugada) && StaticData.sudoku.check_columnas(ref jugada) && StaticData.sudoku.check_cuadros(ref jugada))
            {
                // Ending the game first stops the clock, so segundos holds the final time sent
                // below.
                StaticData.sudoku.activesudoku = false;
                StaticData.sudoku_winned++;
                userdb.A = StaticData.sudoku_winned;
                // The win is saved before the server call, so it is kept when the server cannot be
                // reached.
                userdb.Save();
                Dictionary<string, string> respuesta = enviar(StaticData.url_envio_command_stop_men, dato("id", userdb.Z), dato("dif", StaticData.Difficulty.ToString()), dato("seg", StaticData.sudoku.segundos.ToString()));
                string mensaje, total;
                respuesta.TryGetValue(StaticData.url_recepcion_data_MENSAJE, out mensaje);
                respuesta.TryGetValue(StaticData.url_recepcion_data_MENSAJE_TOTAL, out total);
                // Line one gives the time, line two the server's message and line three its
                // running total.
                lblEstado.Text = "Resuelto en " + StaticData.sudoku.segundos.ToString() + " segundos" + Environment.NewLine + mensaje + Environment.NewLine + total;
                mostrar_marcador();
            }
            else
                lblEstado.Text = "Aún no está resuelto";
        }

        private void resolverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!StaticData.sudoku.activesudoku)
                return;
            // Shows the full grid, using the same hidden-cell count as the level.
            StaticData.sudoku.mostrar_cuadros(ref panel, ref StaticData.sudoku.hidesudoku, ref StaticData.sudoku.memsudoku, int.Parse(StaticData.getDifficulty()));
            StaticData.sudoku.activesudoku = false;
            // Losses are kept only in StaticData and are never written to userdb.
            StaticData.sudoku_lost++;
            mostrar_marcador();
        }

        private void puntuacionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Scores are read with a plain request, with no session and no encryption.
            Dictionary<string, string> respuesta = StaticData.getDictionaryUrlContent(StaticData.url_scores);
            if (respuesta.ContainsKey(StaticData.url_recepcion_data_MENSAJE_TOTAL))
                lblEstado.Text = respuesta[StaticData.url_recepcion_data_MENSAJE_TOTAL];
            else
                lblEstado.Text = "Sin conexión con el servidor";
        }

        private static string dato(string nombre, string valor)
        {
            return nombre + StaticData.url_envio_separador_dato + valor;
        }

        /// <summary>
        /// Sends the data pairs, encrypted, with the server's session and a command; gives the
        /// reply's pairs, none when there is no server.
        /// </summary>
        private Dictionary<string, string> enviar(string comando, params string[] datos)
        {
            // The joined pairs are encrypted and then escaped, so characters in the cipher text
            // cannot break the query string.
            string str = Uri.EscapeDataString(EncDec.EncryptString(string.Join(StaticData.url_envio_separador_datos, datos), StaticData.key_32, StaticData.iv_16));
            // The session is empty until a reply gives one, and it is still sent.
            return StaticData.getDictionaryUrlContent(StaticData.url_envio_data + "?" + string.Join(StaticData.url_envio_separador_datos, dato(StaticData.url_envio_data_var, str), dato(StaticData.url_envio_data_ses, StaticData.SESSION_SERVIDOR), dato(StaticData.url_envio_data_com, comando)));
        }

        private void mostrar_marcador()
        {
            lblGanados.Text = "Ganados: " + StaticData.sudoku_winned.ToString();
            lblPerdidos.Text = "Perdidos: " + StaticData.sudoku_lost.ToString();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer always runs, so the clock freezes once a game ends and restarts from the
            // zero set by Nuevo.
            if (StaticData.sudoku.activesudoku)
            {
                StaticData.sudoku.segundos++;
                lblTiempo.Text = StaticData.sudoku.segundos.ToString();
            }
        }
    }
}
