/*
 * Drives the game form through reflection: it reads private fields, calls the key handler and the
 * tick handler directly, and checks controls, colours, timer settings and the title. Started stops
 * the game timer so the head moves only on an explicit Tick. Feed builds on that by putting the
 * food one step ahead and stepping onto it. The tests cover the start layout, one step, growth
 * with speed-up, and the collision message, which a second timer closes while the blocking tick
 * waits.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication11.Tests
{
    public class Form1Tests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A misspelt field name makes GetField return null, so the test fails with an exception
        /// rather than a wrong value.
        /// </summary>
        static T Get<T>(Form1 form, string name) => (T)typeof(Form1).GetField(name, Private).GetValue(form);

        /// <summary>
        /// A default Message is enough here, since only the key value is passed on to the handler.
        /// </summary>
        static void Key(Form1 form, Keys key) =>
            typeof(Form1).GetMethod("ProcessCmdKey", Private).Invoke(form, new object[] { new Message(), key });

        static void Tick(Form1 form) =>
            typeof(Form1).GetMethod("timer1_Tick", Private).Invoke(form, new object[] { form, EventArgs.Empty });

        static Form1 Started()
        {
            var form = new Form1();
            form.Show();
            // Stopping the timer keeps the tests deterministic, because no background tick can
            // move the head between steps.
            Get<Timer>(form, "timer1").Stop();
            return form;
        }

        // Places the food on the cell ahead of the head, then steps onto it.
        static void Feed(Form1 form)
        {
            PictureBox head = Get<PictureBox[]>(form, "yilan")[0], yem = Get<PictureBox>(form, "yem");
            // The food goes one 30-pixel cell ahead in the current direction; with the head at 150
            // and carpanx at 1, Left becomes 180.
            yem.Left = head.Left + 30 * Get<int>(form, "carpanx");
            yem.Top = head.Top + 30 * Get<int>(form, "carpany");
            Tick(form);
        }

        [Fact]
        public void StartShowsHeadAndFoodWithTimerOn()
        {
            using (var form = new Form1())
            {
                form.Show();
                PictureBox head = Get<PictureBox[]>(form, "yilan")[0], yem = Get<PictureBox>(form, "yem");
                var timer = Get<Timer>(form, "timer1");
                Assert.True(timer.Enabled);
                Assert.Equal(1000, timer.Interval);
                // The timer is stopped before the positions are read, so a tick cannot shift the
                // head mid-check.
                timer.Stop();
                Assert.Equal(new Rectangle(120, 120, 30, 30), head.Bounds);
                Assert.Equal(Color.Lime, head.BackColor);
                Assert.Equal(new Rectangle(150, 150, 30, 30), yem.Bounds);
                Assert.Equal(Color.Black, yem.BackColor);
                Assert.Contains(head, form.Controls.Cast<Control>());
            }
        }

        [Fact]
        public void ArrowKeySetsDirectionAndTickStepsHead()
        {
            using (var form = Started())
            {
                var head = Get<PictureBox[]>(form, "yilan")[0];
                Key(form, Keys.Right);
                // A key press alone changes direction only; the head moves on the next tick.
                Assert.Equal(new Point(120, 120), head.Location);
                Tick(form);
                Assert.Equal(new Point(150, 120), head.Location);
                Assert.Equal("0-120-120", form.Text);
            }
        }

        [Fact]
        public void EatingMovesFoodAddsSegmentAndSpeedsUp()
        {
            using (var form = Started())
            {
                var yilan = Get<PictureBox[]>(form, "yilan");
                var yem = Get<PictureBox>(form, "yem");
                var timer = Get<Timer>(form, "timer1");
                Key(form, Keys.Right);
                // The head goes from (120,120) to (150,120), and then Down takes it to (150,150),
                // which is where the food starts, so the second tick eats it.
                Tick(form);
                Key(form, Keys.Down);
                Tick(form);
                Assert.Equal(1, Get<int>(form, "govde"));
                // One meal lowers the interval from 1000 to 800, and the next lowers it to 566.
                Assert.Equal(800, timer.Interval);
                foreach (int cell in new[] { yem.Left, yem.Top })
                {
                    Assert.InRange(cell, 60, 330);
                    Assert.Equal(0, cell % 30);
                }
                Assert.Contains(yilan[1], form.Controls.Cast<Control>());
                Feed(form);
                Assert.Equal(566, timer.Interval);
                // Each Feed has to raise govde, or this loop never ends.
                while (Get<int>(form, "govde") < 256)
                    Feed(form);
                Assert.Equal(Color.Blue.ToArgb(), yilan[256].BackColor.ToArgb());
            }
        }

        [Fact]
        public void HeadOnTailShowsMessageAndGameGoesOn()
        {
            using (var form = Started())
            {
                var yem = Get<PictureBox>(form, "yem");
                var timer = Get<Timer>(form, "timer1");
                // Grow to five cells bent round a square, so one step left meets only the tail.
                foreach (var key in new[] { Keys.Down, Keys.Down, Keys.Right, Keys.Up })
                {
                    Key(form, key);
                    Feed(form);
                }
                yem.Location = new Point(600, 0); // off the way left
                bool shown = false;
                // Both flags start at the failing value, so the asserts also fail if the closer
                // never runs.
                bool timerWhileShown = true;
                // The message box is modal and blocks Tick, but this timer still fires inside the
                // box's message loop and can close it.
                using (var closer = new Timer { Interval = 100 })
                {
                    closer.Tick += (s, e) =>
                    {
                        // ToList takes a copy first, because closing a box changes OpenForms while
                        // it is being enumerated.
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        {
                            // The message box keeps its text in a private field of its own.
                            shown = box.GetType().GetFields(Private).Any(f => Equals(f.GetValue(box), "yandınız"));
                            timerWhileShown = timer.Enabled;
                            box.Close();
                        }
                    };
                    closer.Start();
                    Key(form, Keys.Left);
                    Tick(form);
                }
                Assert.True(shown);
                Assert.False(timerWhileShown);
                // The game timer is off while the message shows and is back on once the box is
                // closed.
                Assert.True(timer.Enabled);
            }
        }
    }
}
