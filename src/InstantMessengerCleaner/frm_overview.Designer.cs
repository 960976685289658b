namespace InstantMessengerCleaner
{
    partial class frm_overview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel_overview = new System.Windows.Forms.Panel();
            this.Panel_stytemprotection = new System.Windows.Forms.Panel();
            this.butupdate = new template.CommandLink();
            this.butquickscan = new template.CommandLink();
            this.items = new template.Items();
            this.bg_template = new template.Background();
            this.Panel_overview.SuspendLayout();
            this.Panel_stytemprotection.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_overview
            // 
            this.Panel_overview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel_overview.Controls.Add(this.Panel_stytemprotection);
            this.Panel_overview.Location = new System.Drawing.Point(5, 88);
            this.Panel_overview.Name = "Panel_overview";
            this.Panel_overview.Size = new System.Drawing.Size(409, 157);
            this.Panel_overview.TabIndex = 18;
            // 
            // Panel_stytemprotection
            // 
            this.Panel_stytemprotection.Controls.Add(this.butupdate);
            this.Panel_stytemprotection.Controls.Add(this.butquickscan);
            this.Panel_stytemprotection.Controls.Add(this.items);
            this.Panel_stytemprotection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_stytemprotection.Location = new System.Drawing.Point(0, 0);
            this.Panel_stytemprotection.Name = "Panel_stytemprotection";
            this.Panel_stytemprotection.Size = new System.Drawing.Size(409, 157);
            this.Panel_stytemprotection.TabIndex = 25;
            // 
            // butupdate
            // 
            this.butupdate.BackColor = System.Drawing.Color.White;
            this.butupdate.DescriptionText = "        undefined";
            this.butupdate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butupdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.butupdate.HeaderText = "undefined";
            this.butupdate.Location = new System.Drawing.Point(41, 92);
            this.butupdate.Name = "butupdate";
            this.butupdate.Size = new System.Drawing.Size(325, 45);
            this.butupdate.TabIndex = 13;
            this.butupdate.Click += new System.EventHandler(this.Do_task);
            // 
            // butquickscan
            // 
            this.butquickscan.BackColor = System.Drawing.Color.White;
            this.butquickscan.DescriptionText = "       undefined";
            this.butquickscan.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butquickscan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.butquickscan.HeaderText = "undefined";
            this.butquickscan.Location = new System.Drawing.Point(41, 42);
            this.butquickscan.Name = "butquickscan";
            this.butquickscan.Size = new System.Drawing.Size(325, 45);
            this.butquickscan.TabIndex = 12;
            this.butquickscan.Click += new System.EventHandler(this.Do_task);
            // 
            // items
            // 
            this.items.BackColor = System.Drawing.Color.Transparent;
            this.items.Dock = System.Windows.Forms.DockStyle.Fill;
            this.items.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.items.ForeColor = System.Drawing.Color.Black;
            this.items.Item_txt = "Overview";
            this.items.Item_vis = true;
            this.items.Location = new System.Drawing.Point(0, 0);
            this.items.Name = "items";
            this.items.Size = new System.Drawing.Size(409, 157);
            this.items.TabIndex = 7;
            // 
            // bg_template
            // 
            this.bg_template.BackColor = System.Drawing.Color.Transparent;
            this.bg_template.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bg_template.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.bg_template.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bg_template.Location = new System.Drawing.Point(0, 0);
            this.bg_template.Name = "bg_template";
            this.bg_template.Size = new System.Drawing.Size(419, 273);
            this.bg_template.TabIndex = 0;
            this.bg_template.this_Siteurl = true;
            this.bg_template.this_Titletxta = "undefined";
            this.bg_template.this_Titletxtb = "undefined";
            this.bg_template.this_version = "undefined";
            this.bg_template.this_version_vis = true;
            this.bg_template.titleImage = null;
            // 
            // frm_overview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(419, 273);
            this.Controls.Add(this.Panel_overview);
            this.Controls.Add(this.bg_template);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(429, 305);
            this.MinimumSize = new System.Drawing.Size(429, 305);
            this.Name = "frm_overview";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Free edition - Instant Messenger Cleaner";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.main_FormClosing);
            this.Load += new System.EventHandler(this.frm_overview_Load);
            this.Panel_overview.ResumeLayout(false);
            this.Panel_stytemprotection.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel Panel_overview;
        private System.Windows.Forms.Panel Panel_stytemprotection;
        private template.CommandLink butquickscan;
        private template.Items items;
        public template.Background bg_template;
        private template.CommandLink butupdate;

    }
}
