/*
 * Event handlers and helpers for the main programmer window. Menu items, toolbar buttons and
 * Program-tab buttons start a device job by checking the USB link and then setting the shared
 * Module1.usb_send_func code. Three timers watch that code: timer10Ms_Tick drives the progress
 * bar, timer1_Tick moves Module1.msg_queue into the coloured info window and logs the job time
 * once the code returns to 0, and timerMass_Auto_Program_Tick repeats job 12 for each chip
 * inserted. File load and save convert between .bin, .dat or .hex files and Module1.buff, which
 * disp_device keeps sized to the selected device, and textBuffSum shows the buffer's checksum.
 * main_Load must run first: it loads the device file and records control bounds before main_Resize
 * is allowed to act.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Text;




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
            // Managed teardown runs DisposeComponents() first; the finally block makes sure the base form is
            // still disposed even if DisposeComponents() throws.
            if (disposing)
            {
                try { DisposeComponents(); }
                finally { base.Dispose(true); }
            }
            else
            {
                // The finalizer path skips DisposeComponents() and releases only the base resources, because
                // other managed objects may already be collected at this point.
                base.Dispose(false);
            }
        }


        /// <summary>
        /// Shared by every instance of the form: check_usb_connect_status opens it when needed and
        /// main_FormClosed closes it.
        /// </summary>
        private static usb_send usbsend = new usb_send();

        /// <summary>
        /// Appends str as a new line and colours only that line. The appended span is selected and
        /// given a SelectionColor, then the caret is collapsed to the end so the next append does
        /// not extend this selection. The other rich_msg_ methods repeat these steps with a
        /// different colour.
        /// </summary>
        private void rich_msg_ok(string str)
        {
            // The start offset is taken before appending, so the selected range covers exactly str
            // plus its newline.
            var tmpStrStart = richTextBox1.TextLength;

            richTextBox1.AppendText(str + "\n");

            var tmpStrEnd = richTextBox1.TextLength;
            richTextBox1.SelectionStart = tmpStrStart;
            richTextBox1.SelectionLength = tmpStrEnd - tmpStrStart;
            richTextBox1.SelectionColor = System.Drawing.Color.Green;

            richTextBox1.SelectionStart = tmpStrEnd;
        }

        /// <summary>
        /// Red variant, used for queue key 1, errors and the TIME line (through rich_timer_ng).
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
        /// Yellow-green variant, used for queue key 2.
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
        /// Blue variant, used for queue keys other than 0 to 2 and for the mass production prompts.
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
            len = fn.Length;
            // Names of four characters or fewer skip the extension test and get the suffix chosen
            // by num.
            if (len > 4)
            {
                i = len - 3;
                // If Module1.mid finds '.' at either of the two positions tested near the end, the
                // name counts as already having an extension and is returned unchanged, whatever
                // num is.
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
            // num is the save dialog's FilterIndex: 1 is bin, 2 hex, 3 dat and 4 All, which keeps
            // the name as typed. Any other value leaves str null. Example: 'dump' with index 2
            // becomes 'dump.hex'.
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
		private void display_pro_progress() 
		{

			// Job 12 (auto program) advances only on every sixth call, because tmcount counts to 6
			// and then resets. The value climbs by one up to 29 and wraps to 1, so the bar shows a
			// repeating sawtooth rather than real progress.
			if (Module1.usb_send_func == 12) 
			{
				tmcount = tmcount + 1;
				if (tmcount > 5) 
				{
					tmcount = 0;
					if (Module1.usb_progress_value < 30) 
					{
						Module1.usb_progress_value = Module1.usb_progress_value + 1;
						// Reaching 30 wraps to 1 at once, so 30 is never shown. A value of 30 or
						// more set elsewhere is left alone.
						if (Module1.usb_progress_value > 29) 
						{
							Module1.usb_progress_value = 1;
						}
					}
				}
			} 
			else if (Module1.usb_send_func == 13) 
			{
				// Erase (13) advances on every call, and timer10Ms_Tick makes a call every fifth
				// tick. Values above 80 wrap to 1, which gives a 1..80 sawtooth. Values already at
				// 95 or above are not changed.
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
				// Blank check (14) uses the same scheme with a 1..85 range.
				if (Module1.usb_progress_value < 95) 
				{
					Module1.usb_progress_value = Module1.usb_progress_value + 1;
					if (Module1.usb_progress_value > 85) 
					{
						Module1.usb_progress_value = 1;
					}
				}
			}

			// Other job codes leave the value as Module1 sets it. The bar is written only when its
			// value differs.
			if (toolStripProgressBar1.Value != Module1.usb_progress_value) 
			{
				uint val = Module1.usb_progress_value;
				// ToolStripProgressBar throws for a Value above its Maximum (100 by default, and
				// not changed in the designer), so anything over 100 is clamped to 99 in both the
				// bar and Module1.
				if (Module1.usb_progress_value > 100) 
				{
					Module1.usb_progress_value = 99;
					val = 99;
				}
				toolStripProgressBar1.Value = Convert.ToInt32(val);
			}
		}







        private void main_Resize(object sender, EventArgs e)
        {
            int offset;
            IntPtr window;
            // Resize events raised before main_Load has saved the initial bounds are ignored,
            // because RestoreInitFormValue would otherwise index a null init_ctrl.
            if (init_formResize == 0)
            {
                return;
            }

            // The state is read from this form's own handle, whichever window has the focus.
            window = Handle;

            // Minimising leaves the layout as it is.
            if (Module1.IsIconic(window) != 0)
            {
                return;
            }
            // When maximised, the layout is stretched from the current control sizes. groupBox9
            // ends 10 px above the status strip, and groupBox1 ends 10 px inside groupBox9.
            // groupBox8 moves so its bottom lines up with groupBox1's bottom. That shift (moveY)
            // also moves groupBox7 down and makes richTextBox1, groupBox6 and tabControl1 taller
            // by the same amount. Example: if groupBox1 grows from 520 to 700, groupBox8 moves
            // from 414 to 594 and moveY is 180.
            if (Module1.IsZoomed(window) != 0)
            {
                this.groupBox9.Height = statusStrip1.Location.Y - groupBox9.Location.Y - 10;
                this.groupBox1.Height = groupBox9.Height - groupBox1.Location.Y - 10;

                int newY = groupBox1.Location.Y + groupBox1.Height - groupBox8.Height;
                int moveY = newY - groupBox8.Location.Y;
                this.groupBox8.Location = new System.Drawing.Point(groupBox8.Location.X, newY);
                this.groupBox7.Location = new System.Drawing.Point(groupBox7.Location.X, groupBox7.Location.Y + moveY);

                this.richTextBox1.Height = this.richTextBox1.Height + moveY;
                this.groupBox6.Height = this.groupBox6.Height + moveY;
                this.tabControl1.Height = this.tabControl1.Height + moveY;

                // groupBox6 is widened so it ends 0x12 (18) px before groupBox9's right edge.
                // groupBox6's Location is measured inside groupBox9 and groupBox9's on the form,
                // so the sum mixes both. Example: a form Width of 1296 gives groupBox9 a Width of
                // 1266 and groupBox6 5 + 1266 - 312 - 18 = 941, an increase of 391 from 550.
                this.groupBox9.Width = this.Width - 30;

                var tempsize = this.groupBox6.Width;//groupBox6  WIDTH 当前大小
                var oldsize = this.groupBox6.Width;//groupBox6  WIDTH 上一个大小
                var p1 = this.groupBox6.Location;//groupBox6  POS 位置
                var p2 = this.groupBox9.Location;//gropeBox9 POS 位置
                offset = p2.X + this.groupBox9.Width;//groupBox9 右边距
                offset = offset - p1.X - 0x12; //计算偏移 ！= Top
                this.groupBox6.Width = offset;//改变大小
                tempsize = this.groupBox6.Width;
                // offset now holds the change in groupBox6's width, not the edge position computed
                // above. The next lines add it to the other right-hand controls.
                offset = tempsize - oldsize;

                this.richTextBox1.Width = this.richTextBox1.Width + offset;
                this.groupBox7.Width = this.groupBox7.Width + offset;
                this.groupBox8.Width = this.groupBox8.Width + offset;
                this.textDatafile.Width = this.textDatafile.Width + offset;
                this.textFileSum.Width = this.textFileSum.Width + offset;
                this.textBuffSum.Width = this.textBuffSum.Width + offset;


                // groupBox7 and groupBox8 are lined up with groupBox6's left edge again.
                this.groupBox8.Location = new System.Drawing.Point(p1.X, this.groupBox8.Location.Y);
                this.groupBox7.Location = new System.Drawing.Point(p1.X, this.groupBox7.Location.Y);
            }
            else
            {
                // Any size that is neither maximised nor minimised puts every tracked control back
                // to its bounds from main_Load. The maximised layout is never scaled down step by
                // step.
                RestoreInitFormValue();
                formResizeSet = 0;
            }
        }


        private void main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On close the shared USB handle is released first, then main_load_flag is cleared,
            // then the device file is saved through Module1.
            usbsend.usb_Close();
            Module1.main_load_flag = 0;
            Module1.SaveDeviceFile();
        }

        private void timer10Ms_Tick(object sender, EventArgs e)
        {
            // Adds the designer interval of 10 on each tick, so the count follows the timer's
            // nominal interval, not measured time.
            Module1.TimerMsCount = Module1.TimerMsCount + 10;

            // For erase (13) the bar updates every 5th tick, about 50 ms; for blank check (14)
            // every 8th tick, about 80 ms. This sets how fast the sawtooth in display_pro_progress
            // moves. Every other job updates on each tick.
            if (Module1.usb_send_func == 13)
            {
                timeDD++;
                if (timeDD >= 5)
                {
                    timeDD = 0;
                    display_pro_progress();
                }
            }
            else if (Module1.usb_send_func == 14)
            {
                timeDD++;
                if (timeDD >= 8)
                {
                    timeDD = 0;
                    display_pro_progress();
                }
            }
            else
            {
                display_pro_progress();
            }
        }





        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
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
            buff_edit tmpfm = new buff_edit();
            tmpfm.ShowDialog();
        
            // Refreshes the shown checksum once the modal buffer editor returns, so it matches
            // Module1.buff after any edit made there.
            userDataCheckSum();
        }

        private void toolbBuff_Click(object sender, EventArgs e)
        {
            buff_edit tmpfm = new buff_edit();
            tmpfm.ShowDialog();

            userDataCheckSum();

        }

        private void clearInfoWindowToolStripMenuItem_Click(object sender, EventArgs e)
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


        /// <summary>
        /// The steps after the dialog run whether or not it was confirmed. disp_device (only on OK)
        /// resizes Module1.buff first. Then the checksum, the config_byte length, Set_Config_Load
        /// and the SPI mode list follow the current device. userDataCheckSum must come after the
        /// resize because it reads device.size bytes of the buffer.
        /// </summary>
        private void selectDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            seldevice();
            userDataCheckSum();

            verify_current_config_byte_long();
            Module1.Set_Config_Load();


            SPI_Quad_Dual_Select();
        }

        /// <summary>
        /// Same sequence as the Device menu item.
        /// </summary>
        private void toolbDevice_Click(object sender, EventArgs e)
        {
            seldevice();
            userDataCheckSum();

            verify_current_config_byte_long();
            Module1.Set_Config_Load();


            SPI_Quad_Dual_Select();

        }

        private void AutoDetectDeviceTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            detect_device tmpfm = new detect_device();
            tmpfm.ShowDialog();
        }




        private void ConfigOptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            config2 tmpfm = new config2();
            tmpfm.ShowDialog();
        }

        private void toolbConfig_Click(object sender, EventArgs e)
        {
            config2 tmpfm = new config2();
            tmpfm.ShowDialog();
        }

        private void informationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            info tmpfm = new info();
            tmpfm.ShowDialog();
        }

        private void toolbInfo_Click(object sender, EventArgs e)
        {
            info tmpfm = new info();
            tmpfm.ShowDialog();
        }

        private void downOfflineDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            download tmpfm = new download();
            tmpfm.ShowDialog();
        }

        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            option tmpfm = new option();
            tmpfm.ShowDialog();

            // The Auto-tab checkboxes are refreshed from Module1 after the option dialog, because
            // the user cannot tick them directly (AutoCheck is off).
            proItemDisp_init();
        }

        private void toolbOption_Click(object sender, EventArgs e)
        {
            option tmpfm = new option();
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
            // Every job handler keeps this order: confirm the USB link (which may open it), start
            // the job timer, let Module1.check_app_work_download refuse the job, then set
            // usb_send_func. After setting the code the handler does nothing more, and timer1_Tick
            // treats the code's return to 0 as the end of the job.
            if (check_usb_connect_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            // Code 12 gets the slow 1..29 progress sawtooth and, when it ends, a buffer checksum
            // refresh in timer1_Tick.
            Module1.usb_send_func = 12;	// 一键烧录
            
        }

        /// <summary>
        /// Same steps as the Auto Program menu item.
        /// </summary>
        private void bAutoStart_Click(object sender, EventArgs e)
        {
            if (check_usb_connect_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }



            Module1.usb_send_func = 12;	// 一键烧录

        }

        /// <summary>
        /// Starts mass production, or stops it if it is running; see mass_product.
        /// </summary>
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
            if (check_usb_connect_status() != 0)
                return;

            Module1.Get_time_start();
            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            // Code 13 is erase. timer10Ms_Tick slows its progress updates to every fifth tick.
            Module1.usb_send_func = 13;	// 擦除Flash
        }

        /// <summary>
        /// Same steps as the Erase menu item.
        /// </summary>
        private void bErase_Click(object sender, EventArgs e)
        {
            if (check_usb_connect_status() != 0)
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
            if (check_usb_connect_status() != 0)
                return;
            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            // Code 14 is blank check, which updates the bar every eighth tick.
            Module1.usb_send_func = 14;	// 空片检查

        }

        private void bBlankCheck_Click(object sender, EventArgs e)
        {
            if (check_usb_connect_status() != 0)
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
            if (check_usb_connect_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            // Code 15 is program. timer1_Tick recomputes the buffer checksum when it ends.
            Module1.usb_send_func = 15;	// 烧录

        }

        /// <summary>
        /// Same steps as the Program menu item.
        /// </summary>
        private void bProgram_Click(object sender, EventArgs e)
        {
            if (check_usb_connect_status() != 0)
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
            if (check_usb_connect_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }


            // Code 16 is verify. The buffer checksum is not refreshed when it ends.
            Module1.usb_send_func = 16;		// 校验

        }

        private void bVerify_Click(object sender, EventArgs e)
        {
            if (check_usb_connect_status() != 0)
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
            if (check_usb_connect_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            // Code 18 is set by both Write Config controls.
            Module1.usb_send_func = 18;  
        }

        private void bWriteConfig_Click(object sender, EventArgs e)
        {
            if (check_usb_connect_status() != 0)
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
            if (check_usb_connect_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }
            // Code 17 reads the chip. timer1_Tick refreshes textBuffSum when it ends.
            Module1.usb_send_func = 17;           // 读取数据
        }





        private void readChipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (check_usb_connect_status() != 0)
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
            if (check_usb_connect_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            // Code 19 is set by both Read Config controls.
            Module1.usb_send_func = 19;
        }

        private void bReadConfig_Click(object sender, EventArgs e)
        {
            if (check_usb_connect_status() != 0)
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
            if (check_usb_connect_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }
            // Code 6 is set by both Write Security Register controls.
            Module1.usb_send_func = 6;           // 发安全寄存器
        }

        private void buttonWriteSecurityReg_Click(object sender, EventArgs e)
        {
            if (check_usb_connect_status() != 0)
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
            if (check_usb_connect_status() != 0)
                return;
            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }
            // Code 7, like a chip read, makes timer1_Tick refresh the buffer checksum when it
            // ends.
            Module1.usb_send_func = 7;           // 读取安全寄存器~
        }

        private void bReadSecurityRegister_Click(object sender, EventArgs e)
        {
            if (check_usb_connect_status() != 0)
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
            if (check_usb_connect_status() != 0)
                return;

            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
            {
                return;
            }

            // Code 20 is read ID. No toolbar or tab button sets it.
            Module1.usb_send_func = 20;                // 读取ID
        }



		private void readPinsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (check_usb_connect_status() != 0)
				return;
		
			Module1.Get_time_start();

			if (Module1.check_app_work_download() != 0)
			{
				return;
			}

			Module1.usb_send_func = 21;	// 读取接口卡所有引脚电平

			// Unlike the other handlers, this one waits for the job on the UI thread: after 100 ms
			// it spins until usb_send_func returns to 0. The message loop is not pumped meanwhile,
			// so timer1_Tick never sees this job end. That is why the TIME line is written here,
			// before the pins dialog opens.
			System.Threading.Thread.Sleep(100);   //  2019-7-23 25 改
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

            // webUpdataSta is cleared before the modal dialog. A value of 1 afterwards closes the
            // main window, and any other value leaves it open.
            Module1.webUpdataSta = 0;
            tmpfm.ShowDialog();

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
            about tmpfm = new about();
            tmpfm.ShowDialog();
        }
        private void toolbHelp_Click(object sender, EventArgs e)
        {
            about tmpfm = new about();
            tmpfm.ShowDialog();
        }



        private void readsCoreWorkToolStripMenuItem_Click(object sender, EventArgs e)
        {
             
            if (check_usb_connect_status() != 0)
                return;


            Module1.Get_time_start();

            if (Module1.check_app_work_download() != 0)
                return;

            // Code 4 comes from the hidden Manufacturer menu. The info line is written as soon as
            // the code is set, not when the job ends.
            Module1.usb_send_func = 4;                // RUN

            rich_msg_ok("usb2_Read_app_option");

        }


        private void auto_msg_display()
        {
           ;   
        }


        /// <summary>
        /// Shows both counters with at least five digits. Lengths 1 to 4 are zero-padded, so 42
        /// becomes 00042. A six-digit count is cut to five characters through Module1.mid. Counts
        /// of five digits or seven and more are shown as they are.
        /// </summary>
        private void disp_count_ok_fail()
        {
            string fmt = null;


            fmt = ok_number.ToString();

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

            fmt = fail_number.ToString();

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





        /// <summary>
        /// Typing exactly 'Project' (case-sensitive) in the menu-bar text box shows the
        /// Manufacturer menu and sets Module1.projectFlag. Any other text hides the menu and clears
        /// the flag.
        /// </summary>
        private void toolStripTextBox1_TextChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Opens the address shown on the label through the shell's default handler.
        /// </summary>
        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.programmer-vendor.example/");
        }

        /// <summary>
        /// Same as above for the second link label.
        /// </summary>
        private void toolStripStatusLabel4_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://mail.163.com");
        }


        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {



        }

        /// <summary>
        /// Double-clicking resets the pass counter and redraws both boxes.
        /// </summary>
        private void textSuccess_DoubleClick(object sender, EventArgs e)
        {
            ok_number = 0;

            disp_count_ok_fail();
        }

        /// <summary>
        /// Double-clicking resets the fail counter and redraws both boxes.
        /// </summary>
        private void textFail_DoubleClick(object sender, EventArgs e)
        {
            fail_number = 0;

            disp_count_ok_fail();
        }


        /// <summary>
        /// Start-up animation run by timer2 every 300 ms. The first three ticks show frames 0, 1
        /// and 2 of imageList1, and Module1.spk(3) is called on the second tick. The fourth tick
        /// hides all three picture boxes and stops the timer, so the animation runs once, about 1.2
        /// s after start.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {

            if (welcomeFlag == 0) 
            {
                pictureBox1.Image = imageList1.Images[0];
                welcomeFlag = 1;
            } 
            else if (welcomeFlag == 1) 
            {
                pictureBox1.Image = imageList1.Images[1];
                Module1.spk(3);
                welcomeFlag = 2;
            } 
            else if (welcomeFlag == 2) 
            {
                pictureBox1.Image = imageList1.Images[2];
                welcomeFlag = 3;
            } 
            else if (welcomeFlag == 3) 
            {
                pictureBox1.Visible= false;
                pictureBox2.Visible= false;
                pictureBox3.Visible= false;
                timer2.Enabled= false;
            }
        }
        private void sPISpeedSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            spi_speed tmpfm = new spi_speed();
            tmpfm.ShowDialog();
        }


        private void nandFlashOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Nand_options tmpfm = new Nand_options();
            tmpfm.ShowDialog();
        }

        /// <summary>
        /// The Options-tab button opens the same NAND options dialog as the Device menu.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            Nand_options tmpfm = new Nand_options();
            tmpfm.ShowDialog();
        }

        /// <summary>
        /// Options-tab shortcut to the Config Option dialog.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            config2 tmpfm = new config2();
            tmpfm.ShowDialog();
        }

        private void installingAUSBDriveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            usbInstall tmpfm = new usbInstall();
            tmpfm.ShowDialog();
        }

        /// <summary>
        /// The menu item and the Options-tab button both call uid_Set_data.
        /// </summary>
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
			if (check_usb_connect_status() != 0)
				return;

			Module1.Get_time_start();
			if (Module1.check_app_work_download() != 0)
				return;
			// Code 11 is View Offline Data. Unlike Download Offline Data, which opens a dialog, it
			// goes through the device job path.
			Module1.usb_send_func = 11;                // RUN
		}

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }


        /// <summary>
        /// The controls main_Resize moves or sizes, and their bounds when the form was loaded.
        /// </summary>
        private Control[] init_ctrl;
        /// <summary>
        /// Parallel to init_ctrl: init_bounds[i] holds the Bounds of init_ctrl[i], relative to its
        /// parent.
        /// </summary>
        private Rectangle[] init_bounds;

        private void main_Load(object sender, EventArgs e)
        {
            // Load order matters. The device file is loaded before disp_device sizes the buffer,
            // and the checksum is taken after that. The resize snapshot is taken last, once the
            // layout is final, and init_formResize is set only after init_ctrl exists.
            Module1.main_load_flag = 1;
            Module1.LoadDeviceFile();
            disp_device();
            userDataCheckSum();
            verify_current_config_byte_long();
            Module1.Set_Config_Load();
            SPI_Quad_Dual_Select();
            proItemDisp_init();
            disp_count_ok_fail();

            init_ctrl = new Control[] { groupBox9, groupBox1, groupBox8, groupBox7, richTextBox1, groupBox6, tabControl1, textDatafile, textFileSum, textBuffSum };
            init_bounds = Array.ConvertAll(init_ctrl, c => c.Bounds);
            init_formResize = 1;
        }

        private void RestoreInitFormValue()
        {
            // Setting Bounds restores location and size together, which undoes both the moves and
            // the width and height changes of the maximised layout.
            for (int i = 0; i < init_ctrl.Length; i++)
            {
                init_ctrl[i].Bounds = init_bounds[i];
            }
        }

        /// <summary>
        /// Shows the worker's lines in the info window. dispflag holds the running job, so the
        /// tick after usb_send_func drops back to 0 writes the job's time.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            KeyValuePair<int, string> msg;

            // dispflag keeps the last non-zero code. A job that starts and ends between two 50 ms
            // ticks is therefore never seen and gets no TIME line.
            if (Module1.usb_send_func != 0)
            {
                dispflag = (byte)Module1.usb_send_func;
            }
            // Queued lines are written first, so all of a job's messages appear before its TIME
            // line. Key 0 is green, 1 red, 2 yellow-green and any other key blue.
            while (Module1.msg_queue.TryDequeue(out msg))
            {
                if (msg.Key == 0)
                    rich_msg_ok(msg.Value);
                else if (msg.Key == 1)
                    rich_msg_ng(msg.Value);
                else if (msg.Key == 2)
                    rich_msg_ye(msg.Value);
                else
                    rich_msg_bl(msg.Value);
            }
            if (dispflag != 0 && Module1.usb_send_func == 0)
            {
                rich_timer_ng("TIME: " + Module1.Get_time_end());
                // jobs 7 and 17 read into the buffer; 12 and 15 may put the encrypted UID in it
                if (dispflag == 7 || dispflag == 12 || dispflag == 15 || dispflag == 17)
                {
                    userDataCheckSum();
                }
                dispflag = 0;
            }
        }

        private void rich_timer_ng(string str)
        {
            rich_msg_ng(str);
        }

        /// <summary>
        /// Returns 0 when the link is usable. If Module1.usb_connect is already set, usb_Open is
        /// not called at all; otherwise a successful open counts as connected. On failure it logs a
        /// red line and returns 1, which every job handler treats as a reason to stop.
        /// </summary>
        private int check_usb_connect_status()
        {
            if (Module1.usb_connect || usbsend.usb_Open())
            {
                return 0;
            }
            rich_msg_ng("USB programmer not connected");
            return 1;
        }

        //================== 打开文件 ================
        private void OpenfileBinHex()
        {
            openFileDialog1.Filter = "Bin|*.bin|Hex|*.hex|Dat|*.dat|All|*.*";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string fn = openFileDialog1.FileName;
            // The raw bytes are read for every file type, because the File Checksum is taken over
            // the file as stored. For a .hex file that is the text, not the decoded data.
            byte[] data = File.ReadAllBytes(fn);
            // The new buffer is exactly the device size and starts filled with 0xFF, so any
            // address the file does not cover reads as erased.
            byte[] buff = new byte[Module1.device.size];
            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = 0xFF;
            }
            // .hex is matched without regard to case; .dat and every other extension load as raw
            // binary.
            if (fn.ToLower().EndsWith(".hex"))
            {
                try
                {
                    hex_read(File.ReadAllLines(fn), buff);
                }
                catch (FormatException ex)
                {
                    // On a bad hex file Module1.buff keeps its old contents, since it is replaced
                    // only further down.
                    rich_msg_ng("Not a valid hex file, " + ex.Message);
                    return;
                }
            }
            else
            {
                // A binary file longer than the device is cut at device.size; a shorter one leaves
                // the tail at 0xFF.
                Array.Copy(data, buff, Math.Min(data.Length, buff.Length));
            }
            Module1.buff = buff;
            textDatafile.Text = fn;
            textFileSum.Text = "0x" + usb_send.check_sum(data, data.Length).ToString("X8");
            userDataCheckSum();
        }

        /// <summary>
        /// Intel HEX: data (00), end (01), extended segment (02) and extended linear (04) records.
        /// </summary>
        private void hex_read(string[] lines, byte[] buff)
        {
            // upper holds the base from the last 02 or 04 record and is added to every later data
            // address. It starts at 0.
            uint upper = 0;
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0)
                    continue;
                string err = "line " + (n + 1) + ": " + line;
                // A ':' plus the five fixed bytes (count, two address bytes, type and checksum)
                // makes 11 characters. Whole hex pairs after the colon make the total length odd.
                if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0)
                    throw new FormatException(err);
                byte[] rec = new byte[(line.Length - 1) / 2];
                for (int i = 0; i < rec.Length; i++)
                {
                    if (!byte.TryParse(line.Substring(1 + 2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out rec[i]))
                        throw new FormatException(err);
                }
                // The byte count must match the line (count + 5 bytes), and the low byte of
                // check_sum over the whole record, checksum included, must be 0. Example:
                // :0100000041BE sums 01+00+00+00+41 to 0x42, and 0x42 + 0xBE = 0x100.
                if (rec.Length != rec[0] + 5 || (usb_send.check_sum(rec, rec.Length) & 0xFF) != 0)
                    throw new FormatException(err);
                // Type 01 ends parsing. Type 02 sets upper to its value times 16, and type 04 to
                // its value times 65536, so 04 with 0001 and 02 with 1000 both give 0x10000. Other
                // types are skipped.
                if (rec[3] == 0)
                {
                    // Data bytes that fall beyond the buffer are dropped without an error.
                    uint addr = upper + (uint)(rec[1] << 8 | rec[2]);
                    for (int i = 0; i < rec[0] && addr + i < buff.Length; i++)
                        buff[addr + i] = rec[4 + i];
                }
                else if (rec[3] == 1)
                    break;
                else if (rec[3] == 2)
                    upper = (uint)(rec[4] << 8 | rec[5]) << 4;
                else if (rec[3] == 4)
                    upper = (uint)(rec[4] << 8 | rec[5]) << 16;
            }
        }

        /// <summary>
        /// Builds one Intel HEX record: count, 16-bit address, type, data, then a checksum that
        /// brings the byte sum to 0 mod 256. Only the low 16 bits of addr are kept. Example:
        /// hex_line(0, 4, {0x00, 0x01}, 0, 2) sums to 7 and returns :020000040001F9.
        /// </summary>
        private static string hex_line(int addr, int type, byte[] data, int offset, int len)
        {
            byte[] rec = new byte[len + 5];
            rec[0] = (byte)len;
            rec[1] = (byte)(addr >> 8);
            rec[2] = (byte)addr;
            rec[3] = (byte)type;
            Array.Copy(data, offset, rec, 4, len);
            rec[len + 4] = (byte)(0x100 - (usb_send.check_sum(rec, len + 4) & 0xFF));
            // BitConverter.ToString gives uppercase pairs split by '-', and the dashes are
            // removed.
            return ":" + BitConverter.ToString(rec).Replace("-", "") + "\r\n";
        }

        //================== 保存文件 ================
        private void SavefileBinHex()
        {
            saveFileDialog1.Filter = "Bin|*.bin|Hex|*.hex|Dat|*.dat|All|*.*";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The suffix added depends on the chosen filter, but the format written below depends
            // only on the final name's extension.
            string fn = FileNameAutoAddBinHex((byte)saveFileDialog1.FilterIndex, saveFileDialog1.FileName);
            int size = (int)Module1.device.size;
            if (fn.ToLower().EndsWith(".hex"))
            {
                StringBuilder sb = new StringBuilder();
                // An extended linear address (04) record opens every 64 KB block, including the
                // first one at 0, and the data follows in 16-byte records. The last record is
                // shorter when size is not a multiple of 16. Example: at a = 0x10000 the 04 record
                // carries 00 01.
                for (int a = 0; a < size; a += 16)
                {
                    if ((a & 0xFFFF) == 0)
                        sb.Append(hex_line(0, 4, new byte[] { (byte)(a >> 24), (byte)(a >> 16) }, 0, 2));
                    sb.Append(hex_line(a & 0xFFFF, 0, Module1.buff, a, Math.Min(16, size - a)));
                }
                // Fixed end-of-file record.
                sb.Append(":00000001FF\r\n");
                File.WriteAllText(fn, sb.ToString());
            }
            else
            {
                byte[] data = new byte[size];
                // Only the first device.size bytes of the buffer are written for binary and .dat
                // files.
                Array.Copy(Module1.buff, data, size);
                File.WriteAllBytes(fn, data);
            }
            rich_msg_ok("Saved " + fn);
        }

        private void userDataCheckSum()
        {
            // Covers device.size bytes, so Module1.buff must be at least that long; disp_device
            // keeps it that size.
            textBuffSum.Text = "0x" + usb_send.check_sum(Module1.buff, (int)Module1.device.size).ToString("X8");
        }

        private void seldevice()
        {
            device_select tmpfm = new device_select();

            // disp_device runs only when the dialog returns OK; the callers carry on with their
            // own steps either way.
            if (tmpfm.ShowDialog() == DialogResult.OK)
            {
                disp_device();
            }
        }

        /// <summary>
        /// Sizes the buffer to the current device (new bytes 0xFF) and shows the device.
        /// </summary>
        private void disp_device()
        {
            Module1.Device dev = Module1.device;
            int old = Module1.buff.Length;

            // Array.Resize keeps existing bytes up to the new length, and only a grown tail is
            // filled with 0xFF. Example: going from 512 KB to 1 MB fills offsets 524288 to 1048575
            // and keeps the first half.
            Array.Resize(ref Module1.buff, (int)dev.size);
            for (int i = old; i < Module1.buff.Length; i++)
            {
                Module1.buff[i] = 0xFF;
            }
            lType.Text = dev.name;
            lManuf.Text = dev.manuf;
            // Size is shown in whole KB by integer division; the ID is shown as six hex digits.
            lSize.Text = (dev.size / 1024) + " KB";
            lAdap.Text = dev.adapter;
            label3.Text = dev.id.ToString("X6");
        }

        private void verify_current_config_byte_long()
        {
            // Sets config_byte to the device's config length, keeping the leading bytes and
            // zero-filling any growth.
            Array.Resize(ref Module1.config_byte, Module1.device.config_len);
        }

        private void SPI_Quad_Dual_Select()
        {
            // Bit i of device.spi_modes enables spi_mode_names[i], and the last mode listed (the
            // highest enabled) is selected. Module1.spi_mode stores the index in this filtered
            // list, not in spi_mode_names: mask 0b101 lists names 0 and 2 and stores 1. With no
            // bits set the list is empty and both values become -1.
            string[] modes = usb_send.spi_mode_names;

            comboBox2.Items.Clear();
            for (int i = 0; i < modes.Length; i++)
            {
                if ((Module1.device.spi_modes >> i & 1) != 0)
                    comboBox2.Items.Add(modes[i]);
            }
            comboBox2.SelectedIndex = comboBox2.Items.Count - 1;
            Module1.spi_mode = comboBox2.SelectedIndex;
        }

        private void proItemDisp_init()
        {
            // Copies Module1's auto-program step flags. The checkboxes have AutoCheck off, so this
            // is the only way they change.
            checkBoxErase.Checked = Module1.auto_erase;
            checkBoxBlank.Checked = Module1.auto_blank;
            checkBoxProgram.Checked = Module1.auto_program;
            checkBoxVerify.Checked = Module1.auto_verify;
            checkBoxWriteConfig.Checked = Module1.auto_config;
            checkBoxSecurityReg.Checked = Module1.auto_security;
        }

        private void mass_product()
        {
            // A call while mass production runs stops the timer and restores the button text.
            // Stopping needs no USB check.
            if (mass_program_Flag != 0)
            {
                timerMass_Auto_Program.Enabled = false;
                mass_program_Flag = 0;
                bMassProduct.Text = "Mass Production";
                rich_msg_bl("Mass production stopped");
                return;
            }
            if (check_usb_connect_status() != 0)
                return;
            if (Module1.check_app_work_download() != 0)
                return;

            mass_program_Flag = 1;
            // Both phase flags are cleared so the cycle begins by waiting for a chip.
            mass_pro1_Flag = 0;
            mass_pro2_Flag = 0;
            timerMass_Auto_Program.Enabled = true;
            bMassProduct.Text = "Stop";
            rich_msg_bl("Mass production: put a chip in the socket");
        }

        /// <summary>
        /// Mass production: waits for a chip (mass_pro2_Flag clear), runs auto program (job 12,
        /// mass_pro1_Flag set while it runs), counts the result, then waits until the chip is
        /// taken out (mass_pro2_Flag set).
        /// </summary>
        private void timerMass_Auto_Program_Tick(object sender, EventArgs e)
        {
            // Nothing is done while any job is running, including the auto program this timer
            // started.
            if (Module1.usb_send_func != 0)
                return;
            if (mass_pro1_Flag == 1)
            {
                mass_pro1_Flag = 0;
                mass_pro2_Flag = 1;
                // usb_send_ok, read once the job is over, decides which counter goes up; only a
                // value of 1 counts as a pass.
                mass_pro_ok_Flag = (byte)Module1.usb_send_ok;
                if (mass_pro_ok_Flag == 1)
                    ok_number++;
                else
                    fail_number++;
                disp_count_ok_fail();
                rich_msg_bl("Take the chip out");
                return;
            }
            // With no job running, the ID is read on each 300 ms tick, and usb_send.no_chip
            // decides whether a chip is present.
            uint id = Module1.usb2_Read_id();
            bool chip = !usb_send.no_chip(id);
            if (mass_pro2_Flag == 1)
            {
                if (!chip)
                    mass_pro2_Flag = 0;
                return;
            }
            // A chip found while waiting starts a new timed job 12. Its result is counted on the
            // first idle tick after it ends.
            if (chip)
            {
                Module1.Get_time_start();
                mass_pro1_Flag = 1;
                Module1.usb_send_func = 12;
            }
        }

        private void uid_Set_data()
        {
            // Shows the UID encryption dialog modally; nothing is refreshed afterwards.
            UIDencryption tmpfm = new UIDencryption();

            tmpfm.ShowDialog();
        }
    }
}
