using System;
using System.Windows.Forms;

namespace E_Pass_Client
{
    /// <summary>
    /// The main window: the barcode and the five fields of the product, with "Снимок" and "Запрос"
    /// on the soft keys.
    /// </summary>
    public partial class Form1 : Form
    {
        public delegate void Delegate_SetText(string text);

        private RecAndBeptThread recAndBeptThread;
        private BeptThread beptThread;

        public Form1()
        {
            InitializeComponent();
            recAndBeptThread = new RecAndBeptThread(setText1, setText2, setText3, setText4, setText5, setText6);
            beptThread = new BeptThread(setText2, setText3, setText4, setText5, setText6);
        }

        // The threads call the setters from their own threads, so the text is put into the box
        // on the UI thread.
        private void setText(TextBox textBox, string text)
        {
            textBox.Invoke(new EventHandler(delegate { textBox.Text = text; }));
        }

        private void setText1(string text)
        {
            setText(textBox1, text);
        }

        private void setText2(string text)
        {
            setText(textBox2, text);
        }

        private void setText3(string text)
        {
            setText(textBox3, text);
        }

        private void setText4(string text)
        {
            setText(textBox4, text);
        }

        private void setText5(string text)
        {
            setText(textBox5, text);
        }

        private void setText6(string text)
        {
            setText(textBox6, text);
        }

        // Снимок
        private void menuItem1_Click(object sender, EventArgs e)
        {
            recAndBeptThread.shot();
        }

        // Запрос
        private void menuItem2_Click(object sender, EventArgs e)
        {
            beptThread.query(textBox1.Text);
        }
    }
}
