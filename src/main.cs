/*
 * Declares the main window's menu items, toolbar, labels, text boxes, buttons, check boxes, status
 * bar, timers, file dialogs and a few private counters and flags, as one part of the partial Form
 * class main. Control fields are references that hold null until something assigns them, while the
 * numeric counters and flags start at 0. The constructor does nothing except call
 * InitializeComponent, so anything that method assigns is in place once construction returns.
 * DisposeComponents releases the designer container and checks first that it was ever created.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace EVTADOR
{
	public partial class main : System.Windows.Forms.Form
	{
		/// <summary>
		/// Menu items and separators for the top menu bar. Like every control field below, they are
		/// declared but not assigned here. Each holds null until assigned, so a method that reads
		/// one earlier throws NullReferenceException. Separators have no click behaviour of their
		/// own and only divide items visually.
		/// </summary>
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reloadHistoryFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem noHistoryFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem saveFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem editEToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dataBufferToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearInfoWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem programmerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reConnectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selfCheckToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectDeviceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SelectHistoryDeviceToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem noHistoryDeviceToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem AutoDetectDeviceTypeToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem ConfigOptionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SerialNumberSettingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem informationToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem OfflineDataManagementToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem downOfflineDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ViewOfflineDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem operateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem autoProgramToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem massProductionToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripMenuItem eraseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem blankCheckToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem programToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verifyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem writeConfigToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripMenuItem readChipToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem readConfigToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem readIDToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripMenuItem autoUpdataSetupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startUpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem weeklyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem neverToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem updataCheckToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem LanguageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem chineseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem manufacturerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem readsCoreToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.ToolStripMenuItem readsCoreWorkToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
		private System.Windows.Forms.GroupBox groupBox9;
		/// <summary>
		/// Toolbar buttons, split buttons and separators. A ToolStripSplitButton raises ButtonClick
		/// when its main face is pressed and opens its DropDownItems from the arrow. It can
		/// therefore do one thing on a click and offer a list of other items from the arrow.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolbLoad;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton toolbSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolbBuff;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolbDevice;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton toolbConfig;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton toolbInfo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripButton toolbOption;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton toolbHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.GroupBox groupBox6;
		/// <summary>
		/// Unlike a plain TextBox, a RichTextBox lets each piece of appended text carry its own
		/// colour or font through SelectionColor and SelectionFont.
		/// </summary>
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labAdap;
		private System.Windows.Forms.Label labSize;
		private System.Windows.Forms.Label labManuf;
		private System.Windows.Forms.Label labType;
		private System.Windows.Forms.Label lAdap;
		private System.Windows.Forms.Label lSize;
		private System.Windows.Forms.Label lManuf;
		private System.Windows.Forms.Label lType;
		private System.Windows.Forms.GroupBox groupBox8;
		/// <summary>
		/// These text boxes hold only strings in Text, so any number shown in them has to be
		/// converted to and from a string by the code that uses them.
		/// </summary>
		private System.Windows.Forms.TextBox textBuffSum;
		private System.Windows.Forms.TextBox textFileSum;
		private System.Windows.Forms.TextBox textDatafile;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// The tab pages share one TabControl, and only the selected page's controls are visible.
		/// Controls on the hidden pages still exist and keep their state.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button bWriteConfig;
		private System.Windows.Forms.Button bVerify;
		private System.Windows.Forms.Button bProgram;
		private System.Windows.Forms.Button bBlankCheck;
		private System.Windows.Forms.Button bErase;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button bReadSecurityRegister;
		private System.Windows.Forms.Button bReadConfig;
		private System.Windows.Forms.Button bReadChip;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox textFail;
		private System.Windows.Forms.TextBox textSuccess;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button bMassProduct;
		private System.Windows.Forms.Button bAutoStart;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.GroupBox groupBox10;
		/// <summary>
		/// Checked is a plain boolean read on demand. CheckedChanged fires only when the value
		/// actually changes, not when Checked is set to the value it already has.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxWriteConfig;
		private System.Windows.Forms.CheckBox checkBoxVerify;
		private System.Windows.Forms.CheckBox checkBoxProgram;
		private System.Windows.Forms.CheckBox checkBoxBlank;
		private System.Windows.Forms.CheckBox checkBoxErase;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
		/// <summary>
		/// Value must stay within Minimum and Maximum, which default to 0 and 100. Setting it
		/// outside that range throws ArgumentOutOfRangeException, so a percentage computed
		/// elsewhere has to be clamped first.
		/// </summary>
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
		/// <summary>
		/// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so
		/// its handler can touch controls without Invoke. A slow handler also stalls the window and
		/// delays later ticks. The timer does not fire until Enabled is set to true or Start is
		/// called.
		/// </summary>
		private System.Windows.Forms.Timer timer10Ms;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox checkBoxSecurityReg;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWriteSecurityRegister;
		private System.Windows.Forms.ToolStripMenuItem readPinsToolStripMenuItem;
		private System.Windows.Forms.Button buttonWriteSecurityReg;
		/// <summary>
		/// ShowDialog returns a DialogResult, and FileName should be used only when that result is
		/// OK. A cancelled dialog leaves FileName as it was.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReadSecurityRegister;
		/// <summary>
		/// Like timer10Ms and timer1, this is a message-loop timer, so the Tick handlers of this
		/// form's timers never run at the same time as each other.
		/// </summary>
		private System.Windows.Forms.Timer timerMass_Auto_Program;
		private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
		private System.Windows.Forms.ToolStripMenuItem readsDeviceCoreToolStripMenuItem;
		#region 私有变量
		/// <summary>
		/// Being a uint, this counter never goes negative. In C#'s default unchecked context,
		/// incrementing it past uint.MaxValue (4294967295) wraps it back to 0. The explicit 0
		/// matches the default value.
		/// </summary>
		private uint tmcount =0;//10mS临时计数
		/// <summary>
		/// These two fields have no access modifier, so they are private like the rest. A byte
		/// holds 0 to 255, and both start at 0.
		/// </summary>
		byte init_formResize = 0;
		byte formResizeSet = 0;
		/// <summary>
		/// welcomeFlag is an int and timeDD a uint, and neither has an initializer, so both start
		/// at 0 like every numeric field here.
		/// </summary>
		private int welcomeFlag = 0;
		private uint timeDD;
		private byte dispflag;
		/// <summary>
		/// Each mass_ flag is a byte that starts at 0 and holds only 0 to 255. An unchecked
		/// increment past 255 wraps to 0 and a decrement below 0 wraps to 255.
		/// </summary>
		private byte mass_program_Flag;
		private byte mass_program_num_Flag;
		private byte mass_pro1_Flag;
		private byte mass_pro2_Flag;
		/// <summary>
		/// ok_number and fail_number are unsigned 32-bit counters starting at 0. Subtracting 1 from
		/// 0 in an unchecked context gives 4294967295 rather than -1.
		/// </summary>
		private uint ok_number;
		private uint fail_number;
		private byte mass_pro_ok_Flag;
		#endregion
		/// <summary>
		/// An ImageList scales every image it holds to its ImageSize, and controls refer to those
		/// images by index or key. Changing ImageSize after images have been added discards the
		/// stored images.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
		private System.Windows.Forms.ToolStripMenuItem sPISpeedSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem nandFlashOptionsToolStripMenuItem;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// SelectedIndex is -1 while nothing is selected. Code that reads SelectedItem, or indexes
        /// Items by SelectedIndex, has to handle that case, for example before the first choice is
        /// made.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
		private System.Windows.Forms.ToolStripMenuItem installingAUSBDriveToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
		private System.Windows.Forms.ToolStripMenuItem uSBVID0483PID1499ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uidSecureEncryptionToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Open_Project;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Save_Project;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The constructor's only step is InitializeComponent. A field declared in this file keeps
		/// its null or 0 default until some code assigns it, so work that reads controls belongs
		/// after this call, for instance in a Load handler.
		/// </summary>
		public main()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Releases the designer's component container. It is private, so only code inside class
		/// main can call it, typically while the form is being disposed.
		/// </summary>
		private void DisposeComponents()
		{
			// components stays null if nothing ever assigned a container, and the check lets this
			// method run safely in that case instead of throwing NullReferenceException.
			if (components != null)
			{
				// Disposing the container hands disposal to whatever components were registered in
				// it, such as timers or image lists. The field itself is not set to null
				// afterwards.
				components.Dispose();
			}
		}
	}
}
