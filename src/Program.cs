/*
 * Starts the Windows Forms app on frmMain and keeps process-wide state in StaticData: the shared
 * SudokuCreation instance, the difficulty setting, win and loss counters, and the strings used to
 * build requests and split replies. Replies are fetched through one shared WebClientDownload, so
 * cookies the server sets carry over between calls. getDictionaryUrlContent turns a reply into
 * key/value pairs.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using SudokuGenerator.classes;

namespace SudokuGenerator
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }

    public class StaticData
    {
        /// <summary>
        /// SudokuCreation reads this instance back: esconder_cuadros checks its activesudoku,
        /// pintar_mem paints its memsudoku and barajar routes number swaps through it. It must be
        /// assigned before those run.
        /// </summary>
        public static SudokuCreation sudoku;

        public static int Difficulty = 0;

        //CRYPTO
        public static string key_32 = "PLACEHOLDER_KEY_32_CHARACTERS_00";
        public static string iv_16 = "PLACEHOLDER_IV16";
        //CONEXION

        public static string SESSION_SERVIDOR = string.Empty;

        public static string url_envio_data = "http://www.sudoku-games.example/games/sudoku";

        public static string url_scores = "http://www.sudoku-games.example/games/sudoku/scores.php";


        public static string url_envio_data_var = "str";
        public static string url_envio_data_ses = "ses";
        public static string url_envio_data_com = "com";

        public static string url_envio_command_start_men = "START";
        public static string url_envio_command_stop_men = "STOP";

        public static string url_envio_separador_datos = "&";
        public static string url_envio_separador_dato = "=";

        public static string url_recepcion_data_MENSAJE = "MENSAJE";
        public static string url_recepcion_data_SESSION = "PHP_SESSION_ID";
        public static string url_recepcion_data_MENSAJE_TOTAL = "MENSAJE_TOTAL";
        public static string url_recepcion_separador_datos = "@@";
        public static string url_recepcion_separador_dato = "##";

        /// <summary>
        /// Maps Difficulty 0 to 4 onto "30" through "70" in steps of ten. Any other value returns
        /// an empty string, which barajar's int.Parse cannot read, so Difficulty must stay within
        /// 0–4.
        /// </summary>
        public static string getDifficulty()
        {
            string value = string.Empty;
            switch (Difficulty)
            {
                case 0:
                    value = "30";
                    break;
                case 1:
                    value = "40";
                    break;
                case 2:
                    value = "50";
                    break;
                case 3:
                    value = "60";
                    break;
                case 4:
                    value = "70";
                    break;
            }
            return value;
        }

        public static int sudoku_winned = 0;
        public static int sudoku_lost = 0;

        /// <summary>
        /// Returns the body as text. If a TimeoutException is caught it returns the literal
        /// "TimeoutException", and for any other exception it returns an empty string, so callers
        /// get no exception from the download.
        /// </summary>
        public static string getUrlContent(string url)
        {
            string retorno = string.Empty;
            try
            {
                retorno = webclientdownload.DownloadString(url);
            }
            catch (TimeoutException)
            {
                retorno = "TimeoutException";
            }
            catch (Exception)
            {
            }
            return retorno;
        }

        /// <summary>
        /// A single instance serves every call, so its cookie container persists and a cookie set
        /// by one reply goes out with later requests.
        /// </summary>
        public static WebClientDownload webclientdownload = new WebClientDownload();

        public static Dictionary<string, string> getDictionaryUrlContent(string url)
        {
            string content = getUrlContent(url);
            // Splits on "@@" into items, then each item on "##". Only items with at least two
            // parts become pairs, and any third part is ignored. Example:
            // "MENSAJE##ok@@PHP_SESSION_ID##x1" gives MENSAJE=ok and PHP_SESSION_ID=x1. An empty
            // reply gives an empty dictionary, and a repeated key makes Dictionary.Add throw.
            string[] items = content.Split(new string[] { url_recepcion_separador_datos }, StringSplitOptions.None);
            string[][] splitItems = items.Select(x => x.Split(new string[] { url_recepcion_separador_dato }, StringSplitOptions.None)).ToArray();
            Dictionary<string, string> pairs = new Dictionary<string, string>();
            foreach (string[] pair in splitItems)
                if (pair.Length > 1)
                    pairs.Add(pair[0], pair[1]);
            return pairs;
        }
    }

    public class CuadroClass
    {
        public int Cuadro { get; set; }
        public int Minicuadro { get; set; }
    }
}
