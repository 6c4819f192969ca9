/*
 * Checks the main form's starting state and its smaller actions through FormRun: the evaluation
 * title and register button, a register click that changes nothing when no registration tool is
 * present, the About box, and the watermark stamped on an image.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Mbox2Pst.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartsInEvaluation()
        {
            using (FormRun run = new FormRun())
            {
                Assert.Equal("****Evaluation Version - Convert 25 Messages Only****", run.Form.Text);
                Assert.True(run.Get<Button>("btnReg").Visible);
                // The naming rule starts on keeping each message's own file name.
                Assert.Equal("Original File Name", run.Get<ComboBox>("globalSortSelctr").Text);
            }
        }

        [Fact]
        public void RegisterWithoutRegistrationToolStaysInEvaluation()
        {
            using (FormRun run = new FormRun())
            {
                run.Click("btnReg");
                Assert.Equal("****Evaluation Version - Convert 25 Messages Only****", run.Form.Text);
                Assert.True(run.Get<Button>("btnReg").Visible);
            }
        }

        [Fact]
        public void AboutOpens()
        {
            using (FormRun run = new FormRun())
            {
                run.Click("picAbout");
                // The About box is the only window to open; FormRun closes it with its OK button.
                Assert.Equal(new[] { "About" }, run.Shown);
            }
        }

        [Fact]
        public void WatermarkStampsTextWhereItGoes()
        {
            using (FormRun run = new FormRun())
            {
                string source = Path.Combine(run.Folder, "source.png"), target = Path.Combine(run.Folder, "target.png");
                using (Bitmap blank = new Bitmap(1800, 1400))
                {
                    using (Graphics g = Graphics.FromImage(blank))
                        g.Clear(Color.White);
                    blank.Save(source, ImageFormat.Png);
                }
                // A white 1800 by 1400 PNG is stamped with SAMPLE and saved as a new PNG.
                run.Form.watermarkImage(source, "SAMPLE", target, ImageFormat.Png);
                // Samples every fourth pixel across x from 400 to 1699 and y from 500 to 1299,
                // which gives 325 by 200 = 65,000 points, and needs more than 100 of them to be
                // pure red, so the text lands in red within that middle area.
                int red = 0;
                using (Bitmap stamped = new Bitmap(target))
                    for (int x = 400; x < 1700; x += 4)
                        for (int y = 500; y < 1300; y += 4)
                            if (stamped.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                                red++;
                Assert.True(red > 100, red + " red pixels");
            }
        }
    }
}
