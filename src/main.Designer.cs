using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EVTADOR
{
    partial class main
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(main));

            // menus
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem("&File");
            this.loadFileToolStripMenuItem = new ToolStripMenuItem("Load File...", null, this.loadFileToolStripMenuItem_Click);
            this.reloadHistoryFileToolStripMenuItem = new ToolStripMenuItem("Reload History File");
            this.noHistoryFileToolStripMenuItem = new ToolStripMenuItem("No History File");
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.saveFileToolStripMenuItem = new ToolStripMenuItem("Save File...", null, this.saveFileToolStripMenuItem_Click);
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripMenuItem_Open_Project = new ToolStripMenuItem("Open Project");
            this.toolStripSeparator25 = new ToolStripSeparator();
            this.toolStripMenuItem_Save_Project = new ToolStripMenuItem("Save Project");
            this.toolStripSeparator26 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem("Exit", null, this.exitToolStripMenuItem_Click);
            this.editEToolStripMenuItem = new ToolStripMenuItem("&Edit");
            this.dataBufferToolStripMenuItem = new ToolStripMenuItem("Data Buffer", null, this.dataBufferToolStripMenuItem_Click);
            this.clearInfoWindowToolStripMenuItem = new ToolStripMenuItem("Clear Info Window", null, this.clearInfoWindowToolStripMenuItem_Click);
            this.programmerToolStripMenuItem = new ToolStripMenuItem("&Programmer");
            this.reConnectToolStripMenuItem = new ToolStripMenuItem("Re-Connect", null, this.reConnectToolStripMenuItem_Click);
            this.selfCheckToolStripMenuItem = new ToolStripMenuItem("Self Check", null, this.selfCheckToolStripMenuItem_Click);
            this.toolStripSeparator23 = new ToolStripSeparator();
            this.installingAUSBDriveToolStripMenuItem = new ToolStripMenuItem("Installing a USB Driver", null, this.installingAUSBDriveToolStripMenuItem_Click);
            this.toolStripSeparator24 = new ToolStripSeparator();
            this.uSBVID0483PID1499ToolStripMenuItem = new ToolStripMenuItem("USB VID 0483 PID 1499");
            this.deviceToolStripMenuItem = new ToolStripMenuItem("&Device");
            this.selectDeviceToolStripMenuItem = new ToolStripMenuItem("Select Device...", null, this.selectDeviceToolStripMenuItem_Click);
            this.SelectHistoryDeviceToolStripMenuItem1 = new ToolStripMenuItem("Select History Device");
            this.noHistoryDeviceToolStripMenuItem1 = new ToolStripMenuItem("No History Device");
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.AutoDetectDeviceTypeToolStripMenuItem = new ToolStripMenuItem("Auto Detect Device Type", null, this.AutoDetectDeviceTypeToolStripMenuItem_Click);
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.ConfigOptionToolStripMenuItem = new ToolStripMenuItem("Config Option...", null, this.ConfigOptionToolStripMenuItem_Click);
            this.SerialNumberSettingToolStripMenuItem = new ToolStripMenuItem("Serial Number Setting");
            this.uidSecureEncryptionToolStripMenuItem = new ToolStripMenuItem("UID Secure Encryption...", null, this.uidSecureEncryptionToolStripMenuItem_Click);
            this.informationToolStripMenuItem = new ToolStripMenuItem("Information", null, this.informationToolStripMenuItem_Click);
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.OfflineDataManagementToolStripMenuItem = new ToolStripMenuItem("Offline Data Management");
            this.downOfflineDataToolStripMenuItem = new ToolStripMenuItem("Download Offline Data...", null, this.downOfflineDataToolStripMenuItem_Click);
            this.ViewOfflineDataToolStripMenuItem = new ToolStripMenuItem("View Offline Data", null, this.ViewOfflineDataToolStripMenuItem_Click);
            this.toolStripSeparator21 = new ToolStripSeparator();
            this.sPISpeedSettingToolStripMenuItem = new ToolStripMenuItem("SPI Speed Setting...", null, this.sPISpeedSettingToolStripMenuItem_Click);
            this.toolStripSeparator22 = new ToolStripSeparator();
            this.nandFlashOptionsToolStripMenuItem = new ToolStripMenuItem("NAND Flash Options...", null, this.nandFlashOptionsToolStripMenuItem_Click);
            this.operateToolStripMenuItem = new ToolStripMenuItem("&Operate");
            this.optionToolStripMenuItem = new ToolStripMenuItem("Option...", null, this.optionToolStripMenuItem_Click);
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.autoProgramToolStripMenuItem = new ToolStripMenuItem("Auto Program", null, this.autoProgramToolStripMenuItem_Click);
            this.massProductionToolStripMenuItem = new ToolStripMenuItem("Mass Production", null, this.massProductionToolStripMenuItem_Click);
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.eraseToolStripMenuItem = new ToolStripMenuItem("Erase", null, this.eraseToolStripMenuItem_Click);
            this.blankCheckToolStripMenuItem = new ToolStripMenuItem("Blank Check", null, this.blankCheckToolStripMenuItem_Click);
            this.programToolStripMenuItem = new ToolStripMenuItem("Program", null, this.programToolStripMenuItem_Click);
            this.verifyToolStripMenuItem = new ToolStripMenuItem("Verify", null, this.verifyToolStripMenuItem_Click);
            this.writeConfigToolStripMenuItem = new ToolStripMenuItem("Write Config", null, this.writeConfigToolStripMenuItem_Click);
            this.toolStripMenuItemWriteSecurityRegister = new ToolStripMenuItem("Write Security Register", null, this.toolStripMenuItemWriteSecurityRegister_Click);
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.readChipToolStripMenuItem = new ToolStripMenuItem("Read Chip", null, this.readChipToolStripMenuItem_Click);
            this.readConfigToolStripMenuItem = new ToolStripMenuItem("Read Config", null, this.readConfigToolStripMenuItem_Click);
            this.toolStripMenuItemReadSecurityRegister = new ToolStripMenuItem("Read Security Register", null, this.toolStripMenuItemReadSecurityRegister_Click);
            this.readIDToolStripMenuItem = new ToolStripMenuItem("Read ID", null, this.readIDToolStripMenuItem_Click);
            this.readPinsToolStripMenuItem = new ToolStripMenuItem("Read Pins", null, this.readPinsToolStripMenuItem_Click);
            this.helpToolStripMenuItem = new ToolStripMenuItem("&Help");
            this.contentToolStripMenuItem = new ToolStripMenuItem("Content");
            this.toolStripSeparator17 = new ToolStripSeparator();
            this.autoUpdataSetupToolStripMenuItem = new ToolStripMenuItem("Auto Updata Setup");
            this.startUpToolStripMenuItem = new ToolStripMenuItem("Start Up");
            this.weeklyToolStripMenuItem = new ToolStripMenuItem("Weekly");
            this.monthlyToolStripMenuItem = new ToolStripMenuItem("Monthly");
            this.neverToolStripMenuItem = new ToolStripMenuItem("Never");
            this.updataCheckToolStripMenuItem = new ToolStripMenuItem("Updata Check", null, this.updataCheckToolStripMenuItem_Click);
            this.toolStripSeparator16 = new ToolStripSeparator();
            this.aboutToolStripMenuItem = new ToolStripMenuItem("About", null, this.aboutToolStripMenuItem_Click);
            this.LanguageToolStripMenuItem = new ToolStripMenuItem("Language");
            this.englishToolStripMenuItem = new ToolStripMenuItem("English");
            this.chineseToolStripMenuItem = new ToolStripMenuItem("Chinese");
            this.manufacturerToolStripMenuItem = new ToolStripMenuItem("Manufacturer");
            this.readsCoreToolStripMenuItem = new ToolStripMenuItem("Reads Core");
            this.toolStripSeparator18 = new ToolStripSeparator();
            this.readsCoreWorkToolStripMenuItem = new ToolStripMenuItem("Reads Core Work", null, this.readsCoreWorkToolStripMenuItem_Click);
            this.toolStripSeparator19 = new ToolStripSeparator();
            this.toolStripSeparator20 = new ToolStripSeparator();
            this.readsDeviceCoreToolStripMenuItem = new ToolStripMenuItem("Reads Device Core");
            this.toolStripTextBox1 = new ToolStripTextBox();
            this.reloadHistoryFileToolStripMenuItem.DropDownItems.Add(this.noHistoryFileToolStripMenuItem);
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.loadFileToolStripMenuItem, this.reloadHistoryFileToolStripMenuItem,
                this.toolStripMenuItem1, this.saveFileToolStripMenuItem, this.toolStripSeparator1, this.toolStripMenuItem_Open_Project, this.toolStripSeparator25,
                this.toolStripMenuItem_Save_Project, this.toolStripSeparator26, this.exitToolStripMenuItem });
            this.editEToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.dataBufferToolStripMenuItem, this.clearInfoWindowToolStripMenuItem });
            this.programmerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.reConnectToolStripMenuItem, this.selfCheckToolStripMenuItem,
                this.toolStripSeparator23, this.installingAUSBDriveToolStripMenuItem, this.toolStripSeparator24, this.uSBVID0483PID1499ToolStripMenuItem });
            this.SelectHistoryDeviceToolStripMenuItem1.DropDownItems.Add(this.noHistoryDeviceToolStripMenuItem1);
            this.OfflineDataManagementToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.downOfflineDataToolStripMenuItem, this.ViewOfflineDataToolStripMenuItem });
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.selectDeviceToolStripMenuItem, this.SelectHistoryDeviceToolStripMenuItem1,
                this.toolStripSeparator12, this.AutoDetectDeviceTypeToolStripMenuItem, this.toolStripSeparator10, this.ConfigOptionToolStripMenuItem,
                this.SerialNumberSettingToolStripMenuItem, this.uidSecureEncryptionToolStripMenuItem, this.informationToolStripMenuItem, this.toolStripSeparator11,
                this.OfflineDataManagementToolStripMenuItem, this.toolStripSeparator21, this.sPISpeedSettingToolStripMenuItem, this.toolStripSeparator22,
                this.nandFlashOptionsToolStripMenuItem });
            this.operateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.optionToolStripMenuItem, this.toolStripSeparator13,
                this.autoProgramToolStripMenuItem, this.massProductionToolStripMenuItem, this.toolStripSeparator14, this.eraseToolStripMenuItem,
                this.blankCheckToolStripMenuItem, this.programToolStripMenuItem, this.verifyToolStripMenuItem, this.writeConfigToolStripMenuItem,
                this.toolStripMenuItemWriteSecurityRegister, this.toolStripSeparator15, this.readChipToolStripMenuItem, this.readConfigToolStripMenuItem,
                this.toolStripMenuItemReadSecurityRegister, this.readIDToolStripMenuItem, this.readPinsToolStripMenuItem });
            this.autoUpdataSetupToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.startUpToolStripMenuItem, this.weeklyToolStripMenuItem,
                this.monthlyToolStripMenuItem, this.neverToolStripMenuItem });
            this.LanguageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.englishToolStripMenuItem, this.chineseToolStripMenuItem });
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.contentToolStripMenuItem, this.toolStripSeparator17,
                this.autoUpdataSetupToolStripMenuItem, this.updataCheckToolStripMenuItem, this.toolStripSeparator16, this.aboutToolStripMenuItem,
                this.LanguageToolStripMenuItem });
            this.manufacturerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.readsCoreToolStripMenuItem, this.toolStripSeparator18,
                this.readsCoreWorkToolStripMenuItem, this.toolStripSeparator19, this.readsDeviceCoreToolStripMenuItem, this.toolStripSeparator20 });
            this.manufacturerToolStripMenuItem.Visible = false;
            this.toolStripTextBox1.TextBox.MinimumSize = new Size(100, 0);   // Mono sizes the box from this
            this.toolStripTextBox1.TextChanged += new EventHandler(this.toolStripTextBox1_TextChanged);
            this.toolStripTextBox1.Click += new EventHandler(this.toolStripTextBox1_Click);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.editEToolStripMenuItem, this.programmerToolStripMenuItem,
                this.deviceToolStripMenuItem, this.operateToolStripMenuItem, this.helpToolStripMenuItem, this.manufacturerToolStripMenuItem, this.toolStripTextBox1 });

            // toolbar
            this.toolStrip1 = new ToolStrip();
            this.toolbLoad = new ToolStripButton("Load", null, this.toolbLoad_Click);
            this.toolStripSplitButton1 = new ToolStripSplitButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolbSave = new ToolStripButton("Save", null, this.toolbSave_Click);
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolbBuff = new ToolStripButton("Buffer", null, this.toolbBuff_Click);
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolbDevice = new ToolStripButton("Device", null, this.toolbDevice_Click);
            this.toolStripSplitButton2 = new ToolStripSplitButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolbConfig = new ToolStripButton("Config", null, this.toolbConfig_Click);
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolbInfo = new ToolStripButton("Info", null, this.toolbInfo_Click);
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolbOption = new ToolStripButton("Option", null, this.toolbOption_Click);
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolbHelp = new ToolStripButton("Help", null, this.toolbHelp_Click);
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolbLoad, this.toolStripSplitButton1, this.toolStripSeparator6, this.toolbSave,
                this.toolStripSeparator2, this.toolbBuff, this.toolStripSeparator3, this.toolbDevice, this.toolStripSplitButton2, this.toolStripSeparator7,
                this.toolbConfig, this.toolStripSeparator8, this.toolbInfo, this.toolStripSeparator9, this.toolbOption, this.toolStripSeparator4,
                this.toolbHelp, this.toolStripSeparator5 });
            this.toolStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);

            // status strip
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel("Progress:");
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStripStatusLabel5 = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel("www.programmer-vendor.example");
            this.toolStripStatusLabel6 = new ToolStripStatusLabel("|");
            this.toolStripStatusLabel4 = new ToolStripStatusLabel("mail.163.com");
            this.toolStripProgressBar1.Size = new Size(300, 16);
            this.toolStripStatusLabel5.Spring = true;
            this.toolStripStatusLabel3.IsLink = true;
            this.toolStripStatusLabel3.Click += new EventHandler(this.toolStripStatusLabel3_Click);
            this.toolStripStatusLabel4.IsLink = true;
            this.toolStripStatusLabel4.Click += new EventHandler(this.toolStripStatusLabel4_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripProgressBar1, this.toolStripStatusLabel5,
                this.toolStripStatusLabel3, this.toolStripStatusLabel6, this.toolStripStatusLabel4 });

            // group boxes
            this.groupBox9 = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.groupBox6 = new GroupBox();
            this.groupBox7 = new GroupBox();
            this.groupBox8 = new GroupBox();
            this.groupBox9.Location = new Point(5, 52);
            this.groupBox9.Size = new Size(870, 542);
            this.groupBox9.Controls.AddRange(new Control[] { this.groupBox1, this.groupBox6, this.groupBox7, this.groupBox8 });
            this.groupBox1.Location = new Point(6, 12);
            this.groupBox1.Size = new Size(300, 520);
            this.groupBox6.Location = new Point(312, 12);
            this.groupBox6.Size = new Size(550, 290);
            this.groupBox6.Text = "Info";
            this.groupBox7.Location = new Point(312, 306);
            this.groupBox7.Size = new Size(550, 104);
            this.groupBox7.Text = "Device";
            this.groupBox8.Location = new Point(312, 414);
            this.groupBox8.Size = new Size(550, 118);
            this.groupBox8.Text = "File";

            // info window
            this.richTextBox1 = new RichTextBox();
            this.richTextBox1.Location = new Point(6, 18);
            this.richTextBox1.Size = new Size(538, 266);
            this.richTextBox1.ReadOnly = true;
            this.groupBox6.Controls.Add(this.richTextBox1);

            // device box
            this.labType = new Label();
            this.labManuf = new Label();
            this.labSize = new Label();
            this.labAdap = new Label();
            this.lType = new Label();
            this.lManuf = new Label();
            this.lSize = new Label();
            this.lAdap = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.labType.Text = "Type:";
            this.labManuf.Text = "Manufacturer:";
            this.labSize.Text = "Size:";
            this.labAdap.Text = "Adapter:";
            this.label2.Text = "ID:";
            this.labType.Location = new Point(10, 20);
            this.labManuf.Location = new Point(10, 40);
            this.labSize.Location = new Point(10, 60);
            this.labAdap.Location = new Point(10, 80);
            this.label2.Location = new Point(330, 20);
            this.label2.Size = new Size(40, 18);
            this.lType.Location = new Point(110, 20);
            this.lManuf.Location = new Point(110, 40);
            this.lSize.Location = new Point(110, 60);
            this.lAdap.Location = new Point(110, 80);
            this.label3.Location = new Point(370, 20);
            this.lType.Size = this.lManuf.Size = this.lSize.Size = this.lAdap.Size = new Size(200, 18);
            this.groupBox7.Controls.AddRange(new Control[] { this.labType, this.labManuf, this.labSize, this.labAdap, this.lType, this.lManuf, this.lSize,
                this.lAdap, this.label2, this.label3 });

            // file box
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.textDatafile = new TextBox();
            this.textFileSum = new TextBox();
            this.textBuffSum = new TextBox();
            this.label6.Text = "Data File:";
            this.label7.Text = "File Checksum:";
            this.label8.Text = "Buffer Checksum:";
            this.label6.Location = new Point(10, 24);
            this.label7.Location = new Point(10, 54);
            this.label8.Location = new Point(10, 84);
            this.label6.Size = this.label7.Size = this.label8.Size = new Size(100, 18);
            this.textDatafile.Location = new Point(112, 20);
            this.textFileSum.Location = new Point(112, 50);
            this.textBuffSum.Location = new Point(112, 80);
            this.textDatafile.Size = this.textFileSum.Size = this.textBuffSum.Size = new Size(428, 20);
            this.textDatafile.ReadOnly = this.textFileSum.ReadOnly = this.textBuffSum.ReadOnly = true;
            this.groupBox8.Controls.AddRange(new Control[] { this.label6, this.label7, this.label8, this.textDatafile, this.textFileSum, this.textBuffSum });

            // tabs
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage("Program");
            this.tabPage2 = new TabPage("Auto");
            this.tabPage3 = new TabPage("Options");
            this.tabControl1.Location = new Point(4, 16);
            this.tabControl1.Size = new Size(292, 498);
            this.tabControl1.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2, this.tabPage3 });
            this.groupBox1.Controls.Add(this.tabControl1);

            // Program tab
            this.groupBox3 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.bErase = new Button();
            this.bBlankCheck = new Button();
            this.bProgram = new Button();
            this.bVerify = new Button();
            this.bWriteConfig = new Button();
            this.buttonWriteSecurityReg = new Button();
            this.bReadChip = new Button();
            this.bReadConfig = new Button();
            this.bReadSecurityRegister = new Button();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.groupBox3.Text = "Write";
            this.groupBox3.Location = new Point(6, 6);
            this.groupBox3.Size = new Size(270, 160);
            this.groupBox2.Text = "Read";
            this.groupBox2.Location = new Point(6, 172);
            this.groupBox2.Size = new Size(270, 116);
            this.bErase.Text = "Erase";
            this.bBlankCheck.Text = "Blank Check";
            this.bProgram.Text = "Program";
            this.bVerify.Text = "Verify";
            this.bWriteConfig.Text = "Write Config";
            this.buttonWriteSecurityReg.Text = "Write Security Reg";
            this.bReadChip.Text = "Read Chip";
            this.bReadConfig.Text = "Read Config";
            this.bReadSecurityRegister.Text = "Read Security Reg";
            this.bErase.Location = this.bReadChip.Location = new Point(12, 22);
            this.bBlankCheck.Location = this.bReadConfig.Location = new Point(138, 22);
            this.bProgram.Location = this.bReadSecurityRegister.Location = new Point(12, 66);
            this.bVerify.Location = new Point(138, 66);
            this.bWriteConfig.Location = new Point(12, 110);
            this.buttonWriteSecurityReg.Location = new Point(138, 110);
            this.bErase.Size = this.bBlankCheck.Size = this.bProgram.Size = this.bVerify.Size = this.bWriteConfig.Size = this.buttonWriteSecurityReg.Size =
                this.bReadChip.Size = this.bReadConfig.Size = this.bReadSecurityRegister.Size = new Size(120, 38);
            this.bErase.Click += new EventHandler(this.bErase_Click);
            this.bBlankCheck.Click += new EventHandler(this.bBlankCheck_Click);
            this.bProgram.Click += new EventHandler(this.bProgram_Click);
            this.bVerify.Click += new EventHandler(this.bVerify_Click);
            this.bWriteConfig.Click += new EventHandler(this.bWriteConfig_Click);
            this.buttonWriteSecurityReg.Click += new EventHandler(this.buttonWriteSecurityReg_Click);
            this.bReadChip.Click += new EventHandler(this.bReadChip_Click);
            this.bReadConfig.Click += new EventHandler(this.bReadConfig_Click);
            this.bReadSecurityRegister.Click += new EventHandler(this.bReadSecurityRegister_Click);
            this.groupBox3.Controls.AddRange(new Control[] { this.bErase, this.bBlankCheck, this.bProgram, this.bVerify, this.bWriteConfig, this.buttonWriteSecurityReg });
            this.groupBox2.Controls.AddRange(new Control[] { this.bReadChip, this.bReadConfig, this.bReadSecurityRegister });
            // start animation
            this.pictureBox1.Location = new Point(20, 300);
            this.pictureBox2.Location = new Point(100, 300);
            this.pictureBox3.Location = new Point(180, 300);
            this.pictureBox1.Size = this.pictureBox2.Size = this.pictureBox3.Size = new Size(64, 64);
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.tabPage1.Controls.AddRange(new Control[] { this.groupBox3, this.groupBox2, this.pictureBox1, this.pictureBox2, this.pictureBox3 });

            // Auto tab
            this.groupBox5 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.groupBox10 = new GroupBox();
            this.groupBox11 = new GroupBox();
            this.bAutoStart = new Button();
            this.bMassProduct = new Button();
            this.checkBoxErase = new CheckBox();
            this.checkBoxBlank = new CheckBox();
            this.checkBoxProgram = new CheckBox();
            this.checkBoxVerify = new CheckBox();
            this.checkBoxWriteConfig = new CheckBox();
            this.checkBoxSecurityReg = new CheckBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label1 = new Label();
            this.textSuccess = new TextBox();
            this.textFail = new TextBox();
            this.groupBox5.Location = new Point(6, 6);
            this.groupBox5.Size = new Size(270, 70);
            this.bAutoStart.Text = "Auto Program";
            this.bMassProduct.Text = "Mass Production";
            this.bAutoStart.Location = new Point(12, 20);
            this.bMassProduct.Location = new Point(138, 20);
            this.bAutoStart.Size = this.bMassProduct.Size = new Size(120, 38);
            this.bAutoStart.Click += new EventHandler(this.bAutoStart_Click);
            this.bMassProduct.Click += new EventHandler(this.bMassProduct_Click);
            this.groupBox5.Controls.AddRange(new Control[] { this.bAutoStart, this.bMassProduct });
            this.groupBox4.Text = "Auto Program Steps";
            this.groupBox4.Location = new Point(6, 82);
            this.groupBox4.Size = new Size(270, 170);
            Label[] numbers = { this.label4, this.label5, this.label9, this.label10, this.label11, this.label12 };
            CheckBox[] steps = { this.checkBoxErase, this.checkBoxBlank, this.checkBoxProgram, this.checkBoxVerify, this.checkBoxWriteConfig, this.checkBoxSecurityReg };
            string[] names = { "Erase", "Blank Check", "Program", "Verify", "Write Config", "Write Security Register" };
            for (int i = 0; i < 6; i++)
            {
                numbers[i].Text = (i + 1) + ".";
                numbers[i].Location = new Point(14, 24 + 23 * i);
                numbers[i].Size = new Size(20, 18);
                steps[i].Text = names[i];
                steps[i].AutoCheck = false;
                steps[i].Location = new Point(36, 20 + 23 * i);
                steps[i].Size = new Size(220, 22);
            }
            this.groupBox4.Controls.AddRange(numbers);
            this.groupBox4.Controls.AddRange(steps);
            this.groupBox10.Text = "OK";
            this.groupBox10.Location = new Point(6, 258);
            this.groupBox11.Text = "NG";
            this.groupBox11.Location = new Point(146, 258);
            this.groupBox10.Size = this.groupBox11.Size = new Size(130, 80);
            this.label13.Text = "Passed";
            this.label14.Text = "Failed";
            this.label13.Location = this.label14.Location = new Point(10, 20);
            this.textSuccess.Location = this.textFail.Location = new Point(10, 42);
            this.textSuccess.Size = this.textFail.Size = new Size(108, 26);
            this.textSuccess.ReadOnly = this.textFail.ReadOnly = true;
            this.textSuccess.Font = this.textFail.Font = new Font(FontFamily.GenericMonospace, 14f, FontStyle.Bold);
            this.textSuccess.ForeColor = Color.Green;
            this.textFail.ForeColor = Color.Red;
            this.textSuccess.DoubleClick += new EventHandler(this.textSuccess_DoubleClick);
            this.textFail.DoubleClick += new EventHandler(this.textFail_DoubleClick);
            this.groupBox10.Controls.AddRange(new Control[] { this.label13, this.textSuccess });
            this.groupBox11.Controls.AddRange(new Control[] { this.label14, this.textFail });
            this.label1.Text = "Double-click a counter to reset it.";
            this.label1.Location = new Point(8, 346);
            this.label1.Size = new Size(260, 18);
            this.tabPage2.Controls.AddRange(new Control[] { this.groupBox5, this.groupBox4, this.groupBox10, this.groupBox11, this.label1 });

            // Options tab; the controls with no handler stay hidden
            this.groupBox12 = new GroupBox();
            this.groupBox13 = new GroupBox();
            this.groupBox14 = new GroupBox();
            this.groupBox15 = new GroupBox();
            this.groupBox16 = new GroupBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.comboBox4 = new ComboBox();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.label15 = new Label();
            this.groupBox14.Text = "SPI Mode";
            this.groupBox14.Location = new Point(6, 6);
            this.groupBox12.Text = "NAND Flash";
            this.groupBox12.Location = new Point(6, 72);
            this.groupBox16.Text = "UID Encryption";
            this.groupBox16.Location = new Point(6, 138);
            this.groupBox14.Size = this.groupBox12.Size = this.groupBox16.Size = new Size(270, 60);
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new Point(12, 22);
            this.comboBox2.Size = new Size(150, 21);
            this.groupBox14.Controls.Add(this.comboBox2);
            this.button1.Text = "NAND Flash Options...";
            this.button4.Text = "UID Secure Encryption...";
            this.button3.Text = "Config Option...";
            this.button1.Location = this.button4.Location = new Point(12, 20);
            this.button3.Location = new Point(18, 210);
            this.button1.Size = this.button4.Size = this.button3.Size = new Size(180, 30);
            this.button1.Click += new EventHandler(this.button1_Click_1);
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button4.Click += new EventHandler(this.button4_Click);
            this.comboBox1.Visible = this.comboBox4.Visible = this.pictureBox5.Visible = false;
            this.groupBox12.Controls.AddRange(new Control[] { this.button1, this.comboBox1 });
            this.groupBox16.Controls.AddRange(new Control[] { this.button4, this.comboBox4, this.pictureBox5 });
            this.groupBox13.Controls.AddRange(new Control[] { this.checkBox1, this.checkBox2, this.checkBox3 });
            this.groupBox15.Controls.AddRange(new Control[] { this.comboBox3, this.pictureBox4, this.label15 });
            this.groupBox13.Visible = this.groupBox15.Visible = this.button2.Visible = false;
            this.tabPage3.Controls.AddRange(new Control[] { this.groupBox14, this.groupBox12, this.groupBox16, this.button3, this.button2, this.groupBox13, this.groupBox15 });

            // timers, image list, dialogs
            this.timer10Ms = new Timer(this.components);
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.timerMass_Auto_Program = new Timer(this.components);
            this.timer10Ms.Interval = 10;
            this.timer1.Interval = 50;
            this.timer2.Interval = 300;
            this.timerMass_Auto_Program.Interval = 300;
            this.timer10Ms.Enabled = this.timer1.Enabled = this.timer2.Enabled = true;
            this.timer10Ms.Tick += new EventHandler(this.timer10Ms_Tick);
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            this.timerMass_Auto_Program.Tick += new EventHandler(this.timerMass_Auto_Program_Tick);
            this.imageList1 = new ImageList(this.components);
            this.imageList1.ImageSize = new Size(64, 64);
            this.imageList1.Images.Add((Image)resources.GetObject("frame0"));
            this.imageList1.Images.Add((Image)resources.GetObject("frame1"));
            this.imageList1.Images.Add((Image)resources.GetObject("frame2"));
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.saveFileDialog1.AddExtension = false;

            // form
            this.ClientSize = new Size(880, 620);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Text = "EVTADOR SPI Flash Programmer";
            this.Load += new EventHandler(this.main_Load);
            this.Resize += new EventHandler(this.main_Resize);
            this.FormClosed += new FormClosedEventHandler(this.main_FormClosed);
        }
    }
}
