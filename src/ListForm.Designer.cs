namespace MultiPointMonitor {
    partial class ListForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblGateway = new System.Windows.Forms.Label();
            this.lvNodes = new System.Windows.Forms.ListView();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.colUserAddress = new System.Windows.Forms.ColumnHeader();
            this.colAlias = new System.Windows.Forms.ColumnHeader();
            this.colTemp = new System.Windows.Forms.ColumnHeader();
            this.colHumidy = new System.Windows.Forms.ColumnHeader();
            this.colBattery = new System.Windows.Forms.ColumnHeader();
            this.colAge = new System.Windows.Forms.ColumnHeader();
            this.colState = new System.Windows.Forms.ColumnHeader();
            this.lblUserAddress = new System.Windows.Forms.Label();
            this.txtUserAddress = new System.Windows.Forms.TextBox();
            this.btnSetAddress = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new System.Drawing.Point(12, 12);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(0, 12);
            this.lblGateway.TabIndex = 0;
            // 
            // lvNodes
            // 
            this.lvNodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvNodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAddress,
            this.colUserAddress,
            this.colAlias,
            this.colTemp,
            this.colHumidy,
            this.colBattery,
            this.colAge,
            this.colState});
            this.lvNodes.FullRowSelect = true;
            this.lvNodes.HideSelection = false;
            this.lvNodes.Location = new System.Drawing.Point(12, 36);
            this.lvNodes.MultiSelect = false;
            this.lvNodes.Name = "lvNodes";
            this.lvNodes.Size = new System.Drawing.Size(736, 470);
            this.lvNodes.TabIndex = 1;
            this.lvNodes.View = System.Windows.Forms.View.Details;
            // 
            // colAddress
            // 
            this.colAddress.Text = "节点地址";
            this.colAddress.Width = 80;
            // 
            // colUserAddress
            // 
            this.colUserAddress.Text = "用户地址";
            this.colUserAddress.Width = 80;
            // 
            // colAlias
            // 
            this.colAlias.Text = "别名";
            this.colAlias.Width = 120;
            // 
            // colTemp
            // 
            this.colTemp.Text = "温度(℃)";
            this.colTemp.Width = 80;
            // 
            // colHumidy
            // 
            this.colHumidy.Text = "湿度(%)";
            this.colHumidy.Width = 80;
            // 
            // colBattery
            // 
            this.colBattery.Text = "电量(%)";
            this.colBattery.Width = 80;
            // 
            // colAge
            // 
            this.colAge.Text = "老化";
            this.colAge.Width = 60;
            // 
            // colState
            // 
            this.colState.Text = "状态";
            this.colState.Width = 60;
            // 
            // lblUserAddress
            // 
            this.lblUserAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUserAddress.AutoSize = true;
            this.lblUserAddress.Location = new System.Drawing.Point(12, 523);
            this.lblUserAddress.Name = "lblUserAddress";
            this.lblUserAddress.Size = new System.Drawing.Size(125, 12);
            this.lblUserAddress.TabIndex = 2;
            this.lblUserAddress.Text = "用户地址(十六进制)：";
            // 
            // txtUserAddress
            // 
            this.txtUserAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtUserAddress.Location = new System.Drawing.Point(140, 519);
            this.txtUserAddress.MaxLength = 4;
            this.txtUserAddress.Name = "txtUserAddress";
            this.txtUserAddress.Size = new System.Drawing.Size(80, 21);
            this.txtUserAddress.TabIndex = 3;
            // 
            // btnSetAddress
            // 
            this.btnSetAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetAddress.Location = new System.Drawing.Point(232, 517);
            this.btnSetAddress.Name = "btnSetAddress";
            this.btnSetAddress.Size = new System.Drawing.Size(100, 23);
            this.btnSetAddress.TabIndex = 4;
            this.btnSetAddress.Text = "设置用户地址";
            this.btnSetAddress.Click += new System.EventHandler(this.btnSetAddress_Click);
            // 
            // lblResult
            // 
            this.lblResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(348, 523);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(0, 12);
            this.lblResult.TabIndex = 5;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // ListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 552);
            this.Controls.Add(this.lblGateway);
            this.Controls.Add(this.lvNodes);
            this.Controls.Add(this.lblUserAddress);
            this.Controls.Add(this.txtUserAddress);
            this.Controls.Add(this.btnSetAddress);
            this.Controls.Add(this.lblResult);
            this.Name = "ListForm";
            this.Text = "列表显示";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.ListView lvNodes;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.ColumnHeader colUserAddress;
        private System.Windows.Forms.ColumnHeader colAlias;
        private System.Windows.Forms.ColumnHeader colTemp;
        private System.Windows.Forms.ColumnHeader colHumidy;
        private System.Windows.Forms.ColumnHeader colBattery;
        private System.Windows.Forms.ColumnHeader colAge;
        private System.Windows.Forms.ColumnHeader colState;
        private System.Windows.Forms.Label lblUserAddress;
        private System.Windows.Forms.TextBox txtUserAddress;
        private System.Windows.Forms.Button btnSetAddress;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Timer refreshTimer;
    }
}
