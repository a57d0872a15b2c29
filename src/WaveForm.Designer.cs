namespace MultiPointMonitor {
    partial class WaveForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.zgcWave = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zgcWave
            // 
            this.zgcWave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgcWave.Location = new System.Drawing.Point(0, 0);
            this.zgcWave.Name = "zgcWave";
            this.zgcWave.Size = new System.Drawing.Size(760, 552);
            this.zgcWave.TabIndex = 0;
            // 
            // WaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 552);
            this.Controls.Add(this.zgcWave);
            this.Name = "WaveForm";
            this.Text = "图表显示";
            this.ResumeLayout(false);
        }

        private ZedGraph.ZedGraphControl zgcWave;
    }
}
