/*
 * Runs a snake game on a 30-pixel grid. The designer timer drives timer1_Tick, which moves the
 * head by the direction that ProcessCmdKey sets from the arrow keys, drags each body segment into
 * its predecessor's cell, and checks the head against the food and the body. Eating moves the
 * food, raises govde, shortens the tick interval and adds a segment. The yilan array and govde are
 * shared state: index 0 is the head, made in Form1_Load, and indices 1 through govde are body
 * segments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication11
{
    public partial class Form1 : Form
    {
        PictureBox[] yilan = new PictureBox[1000];
        int govde = 0;



        string yön = "orta";  
        /// <summary>
        /// Unit step per tick on each axis. Both stay zero until the first arrow key, so the snake
        /// starts still.
        /// </summary>
        int carpanx = 0;
        int carpany = 0;
   


        public Form1()
        {
            InitializeComponent();
        }

        
        private void Form1_Load(object sender, EventArgs e)
        {
            yilan[govde] = new PictureBox();
            yilan[govde].Width = 30;
            yilan[govde].Height = 30;
            yilan[govde].BackColor = Color.Lime;
            yilan[govde].Top = 120;
            yilan[govde].Left = 120;
            this.Controls.Add(yilan[govde]);
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Left)
            {
                carpanx = -1;
                carpany = 0;
            }
            if (keyData == Keys.Right)
            {
                carpanx = 1;
                carpany = 0;
            }
            if (keyData == Keys.Up)
            {
                carpanx = 0;
                carpany = -1;
            }
            if (keyData == Keys.Down)
            {
                carpanx = 0;
                carpany = 1;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Text = $"{govde}-{yilan[0].Left}-{yilan[0].Top}";


            yilan[0].Left += carpanx * 30;
            yilan[0].Top += carpany * 30;
            
            if(yilan[0].Left == yem.Left && yilan[0].Top == yem.Top)
            {
                yem_oynat();
                govde++;
                // The interval falls with the square root of the length: govde 1 gives 800 ms, 2
                // gives 566 and 4 gives 400.
                timer1.Interval = Convert.ToInt16(800 / Math.Sqrt(govde));
                // The placeholder position set inside yeni_govde_ekle is replaced by the follow
                // loop below in this same tick.
                yeni_govde_ekle();
            }

            // Walk from tail to head so each segment copies its predecessor's old position before
            // that one is overwritten; the head already moved, so segment 1 takes the head's cell
            // from before this tick's step.
            for (int i = govde; i >0; i--)
            {
                yilan[i].Left = yilan[i - 1].Left - (i == 1 ? carpanx * 30 : 0);
                yilan[i].Top = yilan[i - 1].Top - (i == 1 ? carpany * 30 : 0);
            }
            // Starts at 2: segment 1 sits on the cell that the head has just left.
            for (int i = 2; i <= govde; i++)
            {
                if(yilan[0].Left == yilan[i].Left && yilan[0].Top == yilan[i].Top)
                {
                    // The timer is stopped while the modal box is open so the snake does not move
                    // behind it. It is then restarted, and the game carries on.
                    timer1.Enabled = false;
                    MessageBox.Show("yandınız");
                    timer1.Enabled = true;
                }
            }

        }


        private void yem_oynat()
        {
            Random r = new Random();
            // Picks one of ten columns and ten rows, from 60 to 330 pixels. These are multiples of
            // 30, so the head's exact-equality check can match them.
            yem.Left = r.Next(10) * 30 + 60;
            yem.Top = r.Next(10) * 30 + 60;
            yem.BringToFront();

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void yeni_govde_ekle() 
        {
            yilan[govde] = new PictureBox();
            yilan[govde].Width = 30;
            yilan[govde].Height = 30;
            // Color shifts from red toward blue per segment.
            yilan[govde].BackColor = Color.FromArgb(255 - Math.Min(govde, 255), 0, Math.Min(govde, 255));
            yilan[govde].Top = 120;
            yilan[govde].Left = 120;
            yilan[govde].SendToBack();
            this.Controls.Add(yilan[govde]);

        }
    }
}
