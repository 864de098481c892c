namespace SudokuGenerator
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.nuevoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dificultadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.muyFacilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.facilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dificilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.muyDificilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comprobarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resolverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.puntuacionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel = new System.Windows.Forms.Panel();
            this.lblTiempo = new System.Windows.Forms.Label();
            this.lblGanados = new System.Windows.Forms.Label();
            this.lblPerdidos = new System.Windows.Forms.Label();
            this.lblEstado = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevoToolStripMenuItem,
            this.dificultadToolStripMenuItem,
            this.comprobarToolStripMenuItem,
            this.resolverToolStripMenuItem,
            this.puntuacionesToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(500, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // nuevoToolStripMenuItem
            // 
            this.nuevoToolStripMenuItem.Name = "nuevoToolStripMenuItem";
            this.nuevoToolStripMenuItem.Text = "Nuevo";
            this.nuevoToolStripMenuItem.Click += new System.EventHandler(this.nuevoToolStripMenuItem_Click);
            // 
            // dificultadToolStripMenuItem
            // 
            this.dificultadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.muyFacilToolStripMenuItem,
            this.facilToolStripMenuItem,
            this.normalToolStripMenuItem,
            this.dificilToolStripMenuItem,
            this.muyDificilToolStripMenuItem});
            this.dificultadToolStripMenuItem.Name = "dificultadToolStripMenuItem";
            this.dificultadToolStripMenuItem.Text = "Dificultad";
            // 
            // muyFacilToolStripMenuItem
            // 
            this.muyFacilToolStripMenuItem.Name = "muyFacilToolStripMenuItem";
            this.muyFacilToolStripMenuItem.Text = "Muy fácil";
            this.muyFacilToolStripMenuItem.Click += new System.EventHandler(this.dificultad_Click);
            // 
            // facilToolStripMenuItem
            // 
            this.facilToolStripMenuItem.Name = "facilToolStripMenuItem";
            this.facilToolStripMenuItem.Text = "Fácil";
            this.facilToolStripMenuItem.Click += new System.EventHandler(this.dificultad_Click);
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Text = "Normal";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.dificultad_Click);
            // 
            // dificilToolStripMenuItem
            // 
            this.dificilToolStripMenuItem.Name = "dificilToolStripMenuItem";
            this.dificilToolStripMenuItem.Text = "Difícil";
            this.dificilToolStripMenuItem.Click += new System.EventHandler(this.dificultad_Click);
            // 
            // muyDificilToolStripMenuItem
            // 
            this.muyDificilToolStripMenuItem.Name = "muyDificilToolStripMenuItem";
            this.muyDificilToolStripMenuItem.Text = "Muy difícil";
            this.muyDificilToolStripMenuItem.Click += new System.EventHandler(this.dificultad_Click);
            // 
            // comprobarToolStripMenuItem
            // 
            this.comprobarToolStripMenuItem.Name = "comprobarToolStripMenuItem";
            this.comprobarToolStripMenuItem.Text = "Comprobar";
            this.comprobarToolStripMenuItem.Click += new System.EventHandler(this.comprobarToolStripMenuItem_Click);
            // 
            // resolverToolStripMenuItem
            // 
            this.resolverToolStripMenuItem.Name = "resolverToolStripMenuItem";
            this.resolverToolStripMenuItem.Text = "Resolver";
            this.resolverToolStripMenuItem.Click += new System.EventHandler(this.resolverToolStripMenuItem_Click);
            // 
            // puntuacionesToolStripMenuItem
            // 
            this.puntuacionesToolStripMenuItem.Name = "puntuacionesToolStripMenuItem";
            this.puntuacionesToolStripMenuItem.Text = "Puntuaciones";
            this.puntuacionesToolStripMenuItem.Click += new System.EventHandler(this.puntuacionesToolStripMenuItem_Click);
            // 
            // panel
            // 
            this.panel.Location = new System.Drawing.Point(12, 36);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(282, 282);
            this.panel.TabIndex = 1;
            // 
            // lblTiempo
            // 
            this.lblTiempo.AutoSize = true;
            this.lblTiempo.Location = new System.Drawing.Point(12, 330);
            this.lblTiempo.Name = "lblTiempo";
            this.lblTiempo.Text = "0";
            // 
            // lblGanados
            // 
            this.lblGanados.AutoSize = true;
            this.lblGanados.Location = new System.Drawing.Point(80, 330);
            this.lblGanados.Name = "lblGanados";
            // 
            // lblPerdidos
            // 
            this.lblPerdidos.AutoSize = true;
            this.lblPerdidos.Location = new System.Drawing.Point(180, 330);
            this.lblPerdidos.Name = "lblPerdidos";
            // 
            // lblEstado
            // 
            this.lblEstado.Location = new System.Drawing.Point(12, 354);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(476, 120);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(500, 480);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.lblPerdidos);
            this.Controls.Add(this.lblGanados);
            this.Controls.Add(this.lblTiempo);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "Sudoku";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem nuevoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dificultadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem muyFacilToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem facilToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dificilToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem muyDificilToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem comprobarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resolverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem puntuacionesToolStripMenuItem;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label lblTiempo;
        private System.Windows.Forms.Label lblGanados;
        private System.Windows.Forms.Label lblPerdidos;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.Timer timer1;
    }
}
