using System;
using System.Drawing;
using System.Windows.Forms;
using BradaBex;
using BradaBex.db_functions;
using BradaBex.config_functions;

namespace PikoMasterControl2_GUI
{ 
	#region CLASS Startdialog

	public class Startdialog : Form
	{
		
		#region "_FIELDS_"
		
		/// <summary>
		/// Supplies InitialWait for translation; it must be set by the caller before Load runs.
		/// </summary>
		public pmc_mainConfig m_mcMainConfig;
		
		public pmc_db_functions m_dbHandler;
		#endregion
		#region "CONTROL-ELEMENTS"
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTipGlobal;
		private System.Windows.Forms.PictureBox pictureBoxIcon;
		public System.Windows.Forms.Label labelVersion;
		public System.Windows.Forms.Label gui_labelCopyright;
		private System.Windows.Forms.Label gui_labelContact;
		public System.Windows.Forms.Label gui_labelAddress;
		private System.Windows.Forms.Label gui_labelIsLoading;
		private System.Windows.Forms.Panel panelGrey;
        #endregion


        #region "CONSTRUCTOR"

        public Startdialog()
        {
            InitializeComponent();
        }



		private void Startdialog_Load(object sender, EventArgs e)
		{
            m_dbHandler.translateControl(this.toolTipGlobal, this, m_mcMainConfig.InitialWait);

            // Replaces the designer's version text with the translated program name, then "
            // Version ", then the string from InitVersion(false).
            this.labelVersion.Text = m_dbHandler.translate("Str_ProgramName", "PIKO Master Control V2.0")
                 + " Version " + pmc_db_functions.InitVersion(false);
		}
		#endregion
		#region Vom Windows Form-Designer generierter Code


		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the tooltip, so disposing it releases that too.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Startdialog));
			this.toolTipGlobal = new System.Windows.Forms.ToolTip(this.components);
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.labelVersion = new System.Windows.Forms.Label();
			this.gui_labelCopyright = new System.Windows.Forms.Label();
			this.gui_labelContact = new System.Windows.Forms.Label();
			this.gui_labelAddress = new System.Windows.Forms.Label();
			this.gui_labelIsLoading = new System.Windows.Forms.Label();
			this.panelGrey = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			this.panelGrey.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolTipGlobal
			// 
			this.toolTipGlobal.AutoPopDelay = 0;
			this.toolTipGlobal.InitialDelay = 500;
			this.toolTipGlobal.ReshowDelay = 100;
			this.toolTipGlobal.ShowAlways = true;
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(244)), ((System.Byte)(253)));
			this.pictureBoxIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBoxIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon.Image")));
			this.pictureBoxIcon.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon.InitialImage")));
			this.pictureBoxIcon.Location = new System.Drawing.Point(510, 236);
			this.pictureBoxIcon.MaximumSize = new System.Drawing.Size(90, 90);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(64, 64);
			this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon.TabIndex = 95;
			this.pictureBoxIcon.TabStop = false;
			this.pictureBoxIcon.WaitOnLoad = true;
			// 
			// labelVersion
			// 
			this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelVersion.AutoSize = true;
			this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelVersion.Location = new System.Drawing.Point(21, 21);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(450, 29);
			this.labelVersion.TabIndex = 96;
			this.labelVersion.Text = "PIKO Master Control V2.0 Version 1.0.0.0";
			// 
			// gui_labelCopyright
			// 
			this.gui_labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelCopyright.AutoSize = true;
			this.gui_labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gui_labelCopyright.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelCopyright.Location = new System.Drawing.Point(23, 60);
			this.gui_labelCopyright.Name = "gui_labelCopyright";
			this.gui_labelCopyright.Size = new System.Drawing.Size(363, 25);
			this.gui_labelCopyright.TabIndex = 97;
			this.gui_labelCopyright.Text = "©2008 EVRAVAN Solar Electric GmbH";
			// 
			// gui_labelContact
			// 
			this.gui_labelContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelContact.AutoSize = true;
			this.gui_labelContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gui_labelContact.Location = new System.Drawing.Point(25, 166);
			this.gui_labelContact.Name = "gui_labelContact";
			this.gui_labelContact.Size = new System.Drawing.Size(92, 25);
			this.gui_labelContact.TabIndex = 109;
			this.gui_labelContact.Text = "Contact:";
			// 
			// gui_labelAddress
			// 
			this.gui_labelAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gui_labelAddress.AutoSize = true;
			this.gui_labelAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gui_labelAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gui_labelAddress.Location = new System.Drawing.Point(27, 201);
			this.gui_labelAddress.Name = "gui_labelAddress";
			this.gui_labelAddress.Size = new System.Drawing.Size(294, 100);
			this.gui_labelAddress.TabIndex = 110;
			this.gui_labelAddress.Text = "EVRAVAN Solar Electric GmbH\r\n\r\nSample Street 1\r\n12345 Sampletown";
			// 
			// gui_labelIsLoading
			// 
			this.gui_labelIsLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gui_labelIsLoading.Location = new System.Drawing.Point(27, 85);
			this.gui_labelIsLoading.MaximumSize = new System.Drawing.Size(547, 81);
			this.gui_labelIsLoading.Name = "gui_labelIsLoading";
			this.gui_labelIsLoading.Size = new System.Drawing.Size(547, 81);
			this.gui_labelIsLoading.TabIndex = 111;
			this.gui_labelIsLoading.Text = "Is loading ...";
			this.gui_labelIsLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelGrey
			// 
			this.panelGrey.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(237)), ((System.Byte)(237)));
			this.panelGrey.Controls.Add(this.gui_labelIsLoading);
			this.panelGrey.Controls.Add(this.gui_labelAddress);
			this.panelGrey.Controls.Add(this.gui_labelContact);
			this.panelGrey.Controls.Add(this.gui_labelCopyright);
			this.panelGrey.Controls.Add(this.labelVersion);
			this.panelGrey.Controls.Add(this.pictureBoxIcon);
			this.panelGrey.Location = new System.Drawing.Point(12, 20);
			this.panelGrey.Name = "panelGrey";
			this.panelGrey.Size = new System.Drawing.Size(594, 320);
			this.panelGrey.TabIndex = 85;
			// 
			// Startdialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(237)), ((System.Byte)(237)));
			this.ClientSize = new System.Drawing.Size(630, 360);
			this.ControlBox = false;
			this.Controls.Add(this.panelGrey);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Startdialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Startdialog";
			this.Load += new System.EventHandler(this.Startdialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
			this.panelGrey.ResumeLayout(false);
			this.panelGrey.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


		#endregion
	}
	#endregion
}
