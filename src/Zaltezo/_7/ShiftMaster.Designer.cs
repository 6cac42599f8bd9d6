using System;

namespace Zaltezo._7
{
    partial class ShiftMaster
    {
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void txtBegin1Time_MaskChanged(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = TimeSpan.Parse("23:58:59");

                TimeSpan Begin1 = TimeSpan.Parse(txtBegin1Time.Text);
                TimeSpan End1 = TimeSpan.Parse(txtEnd1Time.Text);

                if (End1 < Begin1)
                {
                    ts = ts.Subtract(Begin1);
                    TimeSpan bg1 = ts.Add(End1);
                    bg1 = bg1.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//if
                else
                {
                    TimeSpan bg1 = End1.Subtract(Begin1);
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//else

            }//try
            catch (Exception)
            {
            }//catch

        }

        private void txtEnd1Time_Leave(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = TimeSpan.Parse("23:58:59");

                TimeSpan Begin1 = TimeSpan.Parse(txtBegin1Time.Text);
                TimeSpan End1 = TimeSpan.Parse(txtEnd1Time.Text);

                if (End1 < Begin1)
                {
                    ts = ts.Subtract(Begin1);
                    TimeSpan bg1 = ts.Add(End1);
                    bg1 = bg1.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//if
                else
                {
                    TimeSpan bg1 = End1.Subtract(Begin1);
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//else

            }//try
            catch (Exception)
            {
            }//catch
        }

        private void txtBegin1Time_Leave(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = TimeSpan.Parse("23:58:59");
                TimeSpan Begin1 = TimeSpan.Parse(txtBegin1Time.Text);
                TimeSpan End1 = TimeSpan.Parse(txtEnd1Time.Text);

                if (End1 < Begin1)
                {
                    ts = ts.Subtract(Begin1);
                    TimeSpan bg1 = ts.Add(End1);
                    bg1 = bg1.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//if
                else
                {
                    TimeSpan bg1 = End1.Subtract(Begin1);
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//else

            }//try
            catch (Exception)
            {
            }//catch
        }

        private void txtBegin2Time_Leave(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = TimeSpan.Parse("23:58:59");

                TimeSpan Begin2 = TimeSpan.Parse(txtBegin2Time.Text);
                TimeSpan End2 = TimeSpan.Parse(txtEnd2Time.Text);

                if (End2 < Begin2)
                {
                    ts = ts.Subtract(Begin2);
                    TimeSpan bg2 = ts.Add(End2);
                    bg2 = bg2.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs2.Text = bg2.ToString();
                    string hrsmask = txtHrs2.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs2.Text = hrsmask;
                }//if
                else
                {
                    TimeSpan bg2 = End2.Subtract(Begin2);
                    txtHrs2.Text = bg2.ToString();
                    string hrsmask = txtHrs2.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs2.Text = hrsmask;
                }//else


            }//try
            catch (Exception)
            {
            }//catch
        }

        private void txtEnd2Time_Leave(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = TimeSpan.Parse("23:58:59");

                TimeSpan Begin2 = TimeSpan.Parse(txtBegin2Time.Text);
                TimeSpan End2 = TimeSpan.Parse(txtEnd2Time.Text);

                if (End2 < Begin2)
                {
                    ts = ts.Subtract(Begin2);
                    TimeSpan bg2 = ts.Add(End2);
                    bg2 = bg2.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs2.Text = bg2.ToString();
                    string hrsmask = txtHrs2.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs2.Text = hrsmask;
                }//if
                else
                {
                    TimeSpan bg2 = End2.Subtract(Begin2);
                    txtHrs2.Text = bg2.ToString();
                    string hrsmask = txtHrs2.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs2.Text = hrsmask;
                }//else


            }//try
            catch (Exception)
            {
            }//catch
        }
    }
}
