using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;




namespace EVTADOR
{
	public partial class main : System.Windows.Forms.Form
	{
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed teardown runs cfb() first; the finally block makes sure the base form is
            // still disposed even if cfb() throws.
            if (disposing)
            {
                try { cfb(); }
                finally { base.Dispose(true); }
            }
            else
            {
                // The finalizer path skips cfb() and releases only the base resources, because
                // other managed objects may already be collected at this point.
                base.Dispose(false);
            }
        }


        /// <summary>
        /// Static, so one USB sender is shared by every instance of this form. FormClosed closes it
        /// for all of them.
        /// </summary>
        private static usb_send usbsend = new usb_send();

        private void rich_msg_ok(string str)
        {
            // Remember where the new text starts so that only this line is recoloured. Earlier log
            // lines keep their own colours.
            var tmpStrStart = richTextBox1.TextLength;

            richTextBox1.AppendText(str + "\n");

            var tmpStrEnd = richTextBox1.TextLength;
            richTextBox1.SelectionStart = tmpStrStart;
            richTextBox1.SelectionLength = tmpStrEnd - tmpStrStart;
            richTextBox1.SelectionColor = System.Drawing.Color.Green;

            // Put the caret back at the end of the text with no selection, so the next append
            // lands after the coloured line.
            richTextBox1.SelectionStart = tmpStrEnd;
        }

        /// <summary>
        /// Same as rich_msg_ok, but colours the line red.
        /// </summary>
        private void rich_msg_ng(string str)
        {
            var tmpStrStart = richTextBox1.TextLength;

            richTextBox1.AppendText(str + "\n");

            var tmpStrEnd = richTextBox1.TextLength;
            richTextBox1.SelectionStart = tmpStrStart;
            richTextBox1.SelectionLength = tmpStrEnd - tmpStrStart;
            richTextBox1.SelectionColor = System.Drawing.Color.Red;

            richTextBox1.SelectionStart = tmpStrEnd;
        }

        /// <summary>
        /// Same as rich_msg_ok, but colours the line yellow-green.
        /// </summary>
        private void rich_msg_ye(string str)
        {
            var tmpStrStart = richTextBox1.TextLength;

            richTextBox1.AppendText(str + "\n");

            var tmpStrEnd = richTextBox1.TextLength;
            richTextBox1.SelectionStart = tmpStrStart;
            richTextBox1.SelectionLength = tmpStrEnd - tmpStrStart;
            richTextBox1.SelectionColor = System.Drawing.Color.YellowGreen;

            richTextBox1.SelectionStart = tmpStrEnd;
        }
        /// <summary>
        /// Same as rich_msg_ok, but colours the line blue.
        /// </summary>
        private void rich_msg_bl(string str)
        {
            var tmpStrStart = richTextBox1.TextLength;

            richTextBox1.AppendText(str + "\n");

            var tmpStrEnd = richTextBox1.TextLength;
            richTextBox1.SelectionStart = tmpStrStart;
            richTextBox1.SelectionLength = tmpStrEnd - tmpStrStart;
            richTextBox1.SelectionColor = System.Drawing.Color.Blue;

            richTextBox1.SelectionStart = tmpStrEnd;
        }





		//================== 自动加入后缀名 ================
        private string FileNameAutoAddBinHex(byte num, string fn)
        {
            int i;
            int len;
            string str = null;


            str = null;
            len = fn.Length;
            // Only names longer than four characters are checked for an existing extension. A
            // short name like "a.b" always gets a suffix.
            if (len > 4)
            {
                // A dot at len-3 or len-4 counts as an existing extension, and the name is
                // returned unchanged. This assumes Module1.mid is 1-based: for "data.bin" (len 8),
                // position 5 is '.'.
                i = len - 3;
                if (Module1.mid(fn, i, 1) == ".")
                {
                    str = fn;
                    return (str);
                }
                i = len - 4;
                if (Module1.mid(fn, i, 1) == ".")
                {
                    str = fn;
                    return (str);
                }

            }
            // num picks the suffix: 1 gives .bin, 2 gives .hex, 3 gives .dat, and 4 leaves the
            // name as it is. Any other value returns null.
            if (num == 1)
            {
                str = fn + ".bin";
            }
            else if (num == 2)
            {
                str = fn + ".hex";
            }
            else if (num == 3)
            {
                str = fn + ".dat";
            }
            else if (num == 4)
            {
                str = fn;
            }
            return (str);
        }





		/// 2018-1-29 update  
		private void display_pro_progrss() 
		{

			// Jobs 12, 13 and 14 have no real progress count, so the bar is animated as a cycling
			// sawtooth. Other jobs show Module1.usb_progress_value unchanged.
			if (Module1.usb_send_func == 12) 
			{
				tmcount = tmcount + 1;
				// In job 12 the value only advances on every sixth call. It cycles 1..29 and wraps
				// back to 1 when it passes 29.
				if (tmcount > 5) 
				{
					tmcount = 0;
					if (Module1.usb_progress_value < 30) 
					{
						Module1.usb_progress_value = Module1.usb_progress_value + 1;
						if (Module1.usb_progress_value > 29) 
						{
							Module1.usb_progress_value = 1;
						}
					}
				}
			} 
			else if (Module1.usb_send_func == 13) 
			{
				// In jobs 13 and 14 the value advances on each call and wraps to 1 after 80 (job
				// 13) or after 85 (job 14). That keeps it below the 95 guard.
				if (Module1.usb_progress_value < 95) 
				{
					Module1.usb_progress_value = Module1.usb_progress_value + 1;
					if (Module1.usb_progress_value > 80) 
					{
						Module1.usb_progress_value = 1;
					}
				}
			} 
			else if (Module1.usb_send_func == 14) 
			{
				if (Module1.usb_progress_value < 95) 
				{
					Module1.usb_progress_value = Module1.usb_progress_value + 1;
					if (Module1.usb_progress_value > 85) 
					{
						Module1.usb_progress_value = 1;
					}
				}
			}

			// Write to the bar only when the value has changed, which avoids needless repaints on
			// every tick.
			if (toolStripProgressBar1.Value != Module1.usb_progress_value) 
			{
				uint val = Module1.usb_progress_value;
				// A value above 100 would make the ProgressBar.Value setter throw. It is clamped
				// to 99 both in the shared value and in what is shown.
				if (Module1.usb_progress_value > 100) 
				{
					Module1.usb_progress_value = 99;
					val = 99;
				}
				toolStripProgressBar1.Value = Convert.ToInt32(val);
			}
		}







        private unsafe void main_Resize(object sender, EventArgs e)
        {
            int offset;
            HWND__* window;
            // Layout changes are ignored until init_formResize is set. Resize events also fire
            // while the form is still being built.
            if (init_formResize == 0)
            {
                return;
            }

            // The state is read from the foreground window, not from this form's own handle, so
            // this logic assumes the main form has focus when it is resized.
            window = Module1.GetForegroundWindow();

            // When minimised, the layout is left alone. Shrinking the controls to a zero client
            // area would corrupt the offsets used later.
            if (Module1.IsIconic(window) != 0)
            {
                return;
            }
            if (Module1.IsZoomed(window) != 0)
            {
                // When maximised, the group boxes are stretched down to the status strip, leaving
                // a 10-pixel margin at each level.
                this.groupBox9.Height = statusStrip1.Location.Y - groupBox9.Location.Y - 10;
                this.groupBox1.Height = groupBox9.Height - groupBox1.Location.Y - 10;

                // groupBox8 is moved so its bottom lines up with groupBox1's new bottom. moveY
                // carries that same vertical gain to groupBox7 and to the controls that grow with
                // it.
                int newY = groupBox1.Location.Y + groupBox1.Height - groupBox8.Height;
                int moveY = newY - groupBox8.Location.Y;
                this.groupBox8.Location = new System.Drawing.Point(groupBox8.Location.X, newY);
                this.groupBox7.Location = new System.Drawing.Point(groupBox7.Location.X, groupBox7.Location.Y + moveY);

                this.richTextBox1.Height = this.richTextBox1.Height + moveY;
                this.groupBox6.Height = this.groupBox6.Height + moveY;
                this.tabControl1.Height = this.tabControl1.Height + moveY;

                this.groupBox9.Width = this.Width - 30;

                // tempsize and oldsize both start as the width before resizing. Their difference
                // after resizing is the horizontal gain given to the dependent controls.
                var tempsize = this.groupBox6.Width;//groupBox6  WIDTH 当前大小
                var oldsize = this.groupBox6.Width;//groupBox6  WIDTH 上一个大小
                var p1 = this.groupBox6.Location;//groupBox6  POS 位置
                var p2 = this.groupBox9.Location;//gropeBox9 POS 位置
                offset = p2.X + this.groupBox9.Width;//groupBox9 右边距
                // groupBox6 is made to reach groupBox9's right edge less 0x12 (18) pixels. For
                // example, with groupBox9 at X=10 and width 1000 and groupBox6 at X=300, the width
                // becomes 1010-300-18 = 692.
                offset = offset - p1.X - 0x12; //计算偏移 ！= Top
                this.groupBox6.Width = offset;//改变大小
                tempsize = this.groupBox6.Width;
                offset = tempsize - oldsize;

                this.richTextBox1.Width = this.richTextBox1.Width + offset;
                this.groupBox7.Width = this.groupBox7.Width + offset;
                this.groupBox8.Width = this.groupBox8.Width + offset;
                this.textDatafile.Width = this.textDatafile.Width + offset;
                this.textFileSum.Width = this.textFileSum.Width + offset;
                this.textBuffSum.Width = this.textBuffSum.Width + offset;


                // groupBox7 and groupBox8 are lined up with groupBox6's left edge after widening.
                this.groupBox8.Location = new System.Drawing.Point(p1.X, this.groupBox8.Location.Y);
                this.groupBox7.Location = new System.Drawing.Point(p1.X, this.groupBox7.Location.Y);
            }
            else
            {
                // For any state other than maximised, the stored initial layout is restored and
                // the maximised flag is cleared.
                RestoreInitFormValue();
                formResizeSet = 0;
            }
        }


        private void main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The USB link is closed before the device list is saved. main_load_flag is cleared so
            // other code can see that the main form is gone.
            usbsend.usb_Colse();
            Module1.main_load_flag = 0;
            Module1.SaveDeviceFile();
        }

        private void timer10Ms_Tick(object sender, EventArgs e)
        {
            // TimerMsCount is a running millisecond clock that assumes this timer really fires
            // every 10 ms.
            Module1.TimerMsCount = Module1.TimerMsCount + 10;

            // For erase (13) the bar updates every 5th tick, about 50 ms; for blank check (14)
            // every 8th tick, about 80 ms. This sets how fast the sawtooth in display_pro_progrss
            // moves. Every other job updates on each tick.
            if (Module1.usb_send_func == 13)
            {
                timeDD++;
                if (timeDD >= 5)
                {
                    timeDD = 0;
                    display_pro_progrss();
                }
            }
            else if (Module1.usb_send_func == 14)
            {
                timeDD++;
                if (timeDD >= 8)
                {
                    timeDD = 0;
                    display_pro_progrss();
                }
            }
            else
            {
                display_pro_progrss();
            }
        }





        private void loadFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenfileBinHex();
        }


        private void toolbLoad_Click(object sender, EventArgs e)
        {
            OpenfileBinHex();
        }

        private void saveFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SavefileBinHex();
        }
 
        private void toolbSave_Click(object sender, EventArgs e)
        {
            SavefileBinHex();
        }

        private void dataBufferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buff_edit tmpfm = null;

            tmpfm = new buff_edit();
            tmpfm.ShowDialog();
        
            // The buffer may have been edited in the dialog, so the checksum is recalculated after
            // it closes.
            userDataCheckSum();
        }

        private void toolbBuff_Click(object sender, EventArgs e)
        {
            buff_edit tmpfm = null;

            tmpfm = new buff_edit();
            tmpfm.ShowDialog();

            userDataCheckSum();

        }

        private void clearInfoWondowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = "";
        }


        private void reConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            return;
        }

        private void selfCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            return;
        }


        private void selectDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After a new device is chosen, the checksum, the config bytes and the SPI mode shown
            // are all refreshed to match it.
            seldevice();
            userDataCheckSum();

            verify_current_config_byte_long();
            Module1.Set_Config_Load();


            SPI_Qund_Dual_Select();
        }

        private void toolbDevice_Click(object sender, EventArgs e)
        {
            seldevice();
            userDataCheckSum();

            verify_current_config_byte_long();
            Module1.Set_Config_Load();


            SPI_Qund_Dual_Select();

        }

        private void AutoDetectDeviceTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            devect_device tmpfm = null;

            tmpfm = new devect_device();
            tmpfm.ShowDialog();
        }




        private void ConfigOptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            config2 tmpfm = null;

            tmpfm = new config2();
            tmpfm.ShowDialog();
        }

        private void toolbConfig_Click(object sender, EventArgs e)
        {
            config2 tmpfm = null;

            tmpfm = new config2();
            tmpfm.ShowDialog();
        }

        private void informationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            info tmpfm = null;

            tmpfm = new info();
            tmpfm.ShowDialog();
        }

        private void toolbInfo_Click(object sender, EventArgs e)
        {
            info tmpfm = null;

            tmpfm = new info();
            tmpfm.ShowDialog();
        }

        private void downOfflineDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            download tmpfm = null;

            tmpfm = new download();
            tmpfm.ShowDialog();
        }

        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            option tmpfm = null;

            tmpfm = new option();
            tmpfm.ShowDialog();

            // Reloads the program item display, since the options dialog may have changed which
            // steps are enabled.
            proItemDisp_init();
        }

        private void toolbOption_Click(object sender, EventArgs e)
        {
            option tmpfm = null;

            tmpfm = new option();
            tmpfm.ShowDialog();
            proItemDisp_init();
            return ; 
        }

        /// <summary>
        /// 启动一键烧录功能
        /// 2018-2-27 updata
        /// </summary>
        /// <param name="e"></param>
        private void autoProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every job handler follows the same order: check the USB link, start the timer, make
            // sure no download is in progress, then set usb_send_func. Setting that value is what
            // starts the job elsewhere; the handler does not wait for it to finish.
            if (check_usb_connent_status() != 0)
                return;

            // The timer starts before the busy check, so a rejected request still resets the start
            // time.
            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            // Job codes used on this form: 4 run, 6 write security register, 7 read security
            // register, 11 view offline data, 12 auto, 13 erase, 14 blank check, 15 program, 16
            // verify, 17 read, 18 write config, 19 read config, 20 read ID, 21 read pins.
            Module1.usb_send_func = 12;	// 一键烧录
            
        }

        private void bAutoStart_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }



            Module1.usb_send_func = 12;	// 一键烧录

        }

        private void bMassProduct_Click(object sender, EventArgs e)
        {
            mass_product();   // 2017-11-19

        }

        private void massProductionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mass_product();   // 2017-11-19
        }



        private void eraseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();
            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            Module1.usb_send_func = 13;	// 擦除Flash
        }

        private void bErase_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;
            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            Module1.usb_send_func = 13;	// 擦除

        }

        private void blankCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;
            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            Module1.usb_send_func = 14;	// 空片检查

        }

        private void bBlankCheck_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            Module1.usb_send_func = 14;	// 空片检查

        }

        private void programToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            Module1.usb_send_func = 15;	// 烧录

        }

        private void bProgram_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            Module1.usb_send_func = 15;	// 烧录

        }

        private void verifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }


            Module1.usb_send_func = 16;		// 校验

        }

        private void bVerify_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;
            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }


            Module1.usb_send_func = 16;			// 校验

        }

        private void writeConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            Module1.usb_send_func = 18;  
        }

        private void bWriteConfig_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }
        
            Module1.usb_send_func = 18;  
        }



        private void bReadChip_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }
            Module1.usb_send_func = 17;           // 读取数据
        }





        private void readChipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }
            Module1.usb_send_func = 17;           // 读取数据
        }

        private void readConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            Module1.usb_send_func = 19;
        }

        private void bReadConfig_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;
            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }
            Module1.usb_send_func = 19;
        }







        private void toolStripMenuItemWriteSecurityRegister_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }
            Module1.usb_send_func = 6;           // 发安全寄存器
        }

        private void buttonWriteSecurityReg_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;
            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }
            Module1.usb_send_func = 6;           // 发安全寄存器
        }


        private void toolStripMenuItemReadSecurityRegister_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;
            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }
            Module1.usb_send_func = 7;           // 读取安全寄存器~
        }

        private void bReadSecurityRegister_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }
            Module1.usb_send_func = 7;           // 读取安全寄存器
        }

        private void readIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (check_usb_connent_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            Module1.usb_send_func = 20;                // 读取ID
        }



		private void readPinsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (check_usb_connent_status() != 0)
				return;
		
			Module1.Get_time_start();

			if (Module1.check_app_work_download() != 0)
			{
				return;
			}

			Module1.usb_send_func = 21;	// 读取接口卡所有引脚电平

			// Unlike the other jobs, this one blocks the UI thread until usb_send_func drops back
			// to 0. If it never does, the form hangs, and timers and repaints stop meanwhile.
			Module1.Sleep(100);   //  2019-7-23 25 改
			while(Module1.usb_send_func != 0)
			{
			}

			rich_timer_ng("TIME: " + Module1.Get_time_end());
			pins_read tmpfm = new pins_read();

			tmpfm.ShowDialog();
		}


        private void updataCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            updata tmpfm = new updata();
            tmpfm.Text = "Updata Check ";

            Module1.webUpdataSta = 0;
            tmpfm.ShowDialog();

            // webUpdataSta is 1 when the update dialog asks for the application to close.
            if (Module1.webUpdataSta == 0)
            {
                ;
            }
            else if (Module1.webUpdataSta == 1)
            {
                this.Close();
            }
        }



        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            about tmpfm = null;

            tmpfm = new about();
            tmpfm.ShowDialog();
        }
        private void toolbHelp_Click(object sender, EventArgs e)
        {
            about tmpfm = null;

            tmpfm = new about();
            tmpfm.ShowDialog();
        }



        private void readsCoreWorkToolStripMenuItem_Click(object sender, EventArgs e)
        {
             
            if (check_usb_connent_status() != 0)
                return;


            Module1.Get_time_start();


            // This skips the busy-download check that the other job handlers make.
            Module1.usb_send_func = 4;                // RUN

            rich_msg_ok("usb2_Read_app_option");

        }


        private void auto_msg_display()
        {
           ;   
        }


        private void disp_count_ok_fail()
        {
            string fmt = null;
            fmt = null;

            uint tmp;


            // Counters are shown as five digits with leading zeros, for example 42 becomes
            // "00042". Six-digit values are cut to five characters by Module1.mid(fmt, 2, 5).
            // Seven or more digits are shown as they are.
            tmp = ok_number;
            fmt = tmp.ToString();

            if (fmt.Length == 1)
            {
                fmt = "0000" + fmt;
            }
            else if (fmt.Length == 2)
            {
                fmt = "000" + fmt;
            }
            else if (fmt.Length == 3)
            {
                fmt = "00" + fmt;
            }
            else if (fmt.Length == 4)
            {
                fmt = "0" + fmt;
            }
            else if (fmt.Length == 6)
            {
                fmt = Module1.mid(fmt, 2, 5);
            }

            textSuccess.Text = fmt;      // OK

            tmp = fail_number;
            fmt = tmp.ToString();

            if (fmt.Length == 1)
            {
                fmt = "0000" + fmt;
            }
            else if (fmt.Length == 2)
            {
                fmt = "000" + fmt;
            }
            else if (fmt.Length == 3)
            {
                fmt = "00" + fmt;
            }
            else if (fmt.Length == 4)
            {
                fmt = "0" + fmt;
            }
            else if (fmt.Length == 6)
            {
                fmt = Module1.mid(fmt, 2, 5);
            }

            textFail.Text = fmt;       // NG

        }





        private void toolStripTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Typing exactly "Project" (case-sensitive) into the box shows the manufacturer menu
            // and sets projectFlag. Any other text hides it again.
            if (toolStripTextBox1.Text == "Project")
            {
                manufacturerToolStripMenuItem.Visible = true;
                Module1.projectFlag = 1;
            }
            else
            {
                manufacturerToolStripMenuItem.Visible = false;
                Module1.projectFlag = 0;
            }
        }

        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.programmer-vendor.example/");
        }

        private void toolStripStatusLabel4_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mail.163.com");
        }


        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {



        }

        /// <summary>
        /// Double-clicking a counter resets it to zero and redraws both counters.
        /// </summary>
        private void textSuccess_DoubleClick(object sender, EventArgs e)
        {
            ok_number = 0;

            disp_count_ok_fail();
        }

        private void textFail_DoubleClick(object sender, EventArgs e)
        {
            fail_number = 0;

            disp_count_ok_fail();
        }


        private void timer2_Tick(object sender, EventArgs e)
        {

            // Each tick moves the startup animation one frame, playing a sound on the second
            // frame. The fourth tick hides the pictures and stops the timer, so the sequence runs
            // only once.
            if (weoFalg == 0) 
            {
                pictureBox1.Image = imageList1.Images[0];
                weoFalg = 1;
            } 
            else if (weoFalg == 1) 
            {
                pictureBox1.Image = imageList1.Images[1];
                Module1.spk(3);
                weoFalg = 2;
            } 
            else if (weoFalg == 2) 
            {
                pictureBox1.Image = imageList1.Images[2];
                weoFalg = 3;
            } 
            else if (weoFalg == 3) 
            {
                pictureBox1.Visible= false;
                pictureBox2.Visible= false;
                pictureBox3.Visible= false;
                timer2.Enabled= false;
            }
        }
        private void sPISpeedSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            spi_speed tmpfm = null;

            tmpfm = new spi_speed();
            tmpfm.ShowDialog();
        }


        private void nandFlashOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Nand_options tmpfm = null;

            tmpfm = new Nand_options();
            tmpfm.ShowDialog();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            Nand_options tmpfm = null;

            tmpfm = new Nand_options();
            tmpfm.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            config2 tmpfm = null;

            tmpfm = new config2();
            tmpfm.ShowDialog();
        }

        private void installingAUSBDriveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            usbInstall tmpfm = null;

            tmpfm = new usbInstall();
            tmpfm.ShowDialog();
        }

        private void uidSecureEncryptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uid_Set_data();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            uid_Set_data();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }


		private void ViewOfflineDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (check_usb_connent_status() != 0)
				return;

			Module1.Get_time_start();
			Module1.usb_send_func = 11;                // RUN
		}

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
    }
}
