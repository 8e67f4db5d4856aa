namespace E_Pass_Client
{
    partial class Form1
    {
        private System.Windows.Forms.MainMenu mainMenu1;

        #region Код, автоматически созданный конструктором форм Windows

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Снимок";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Запрос";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Size = new System.Drawing.Size(232, 18);
            this.label1.Text = "Штрих-код";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(4, 22);
            this.textBox1.Size = new System.Drawing.Size(232, 21);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 48);
            this.label2.Size = new System.Drawing.Size(232, 18);
            this.label2.Text = "Наименование";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(4, 66);
            this.textBox2.Size = new System.Drawing.Size(232, 21);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 92);
            this.label3.Size = new System.Drawing.Size(232, 18);
            this.label3.Text = "Вариант";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(4, 110);
            this.textBox3.Size = new System.Drawing.Size(232, 21);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(4, 136);
            this.label4.Size = new System.Drawing.Size(232, 18);
            this.label4.Text = "Производитель";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(4, 154);
            this.textBox4.Size = new System.Drawing.Size(232, 21);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 180);
            this.label5.Size = new System.Drawing.Size(232, 18);
            this.label5.Text = "Сертификат";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(4, 198);
            this.textBox5.Size = new System.Drawing.Size(232, 21);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(4, 224);
            this.label6.Size = new System.Drawing.Size(232, 18);
            this.label6.Text = "ГГР";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(4, 242);
            this.textBox6.Size = new System.Drawing.Size(232, 21);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox6);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "E-Pass";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox6;
    }
}
