namespace Vector.CANalyzer.SandGridFilter
{
    partial class SandGridFilter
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bgpanel = new System.Windows.Forms.TableLayoutPanel();
            this.scope = new System.Windows.Forms.Label();
            this.filter = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.counter = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.bgpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bgpanel
            // 
            this.bgpanel.ColumnCount = 4;
            this.bgpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bgpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bgpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.bgpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bgpanel.Controls.Add(this.scope, 0, 0);
            this.bgpanel.Controls.Add(this.filter, 1, 0);
            this.bgpanel.Controls.Add(this.btnSearch, 2, 0);
            this.bgpanel.Controls.Add(this.counter, 3, 0);
            this.bgpanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bgpanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.bgpanel.Location = new System.Drawing.Point(0, 0);
            this.bgpanel.Margin = new System.Windows.Forms.Padding(0);
            this.bgpanel.Name = "bgpanel";
            this.bgpanel.Padding = new System.Windows.Forms.Padding(1);
            this.bgpanel.RowCount = 1;
            this.bgpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bgpanel.Size = new System.Drawing.Size(457, 22);
            this.bgpanel.TabIndex = 0;
            // 
            // scope
            // 
            this.scope.AutoSize = true;
            this.scope.BackColor = System.Drawing.Color.Transparent;
            this.scope.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scope.Location = new System.Drawing.Point(3, 4);
            this.scope.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.scope.Name = "scope";
            this.scope.Size = new System.Drawing.Size(45, 14);
            this.scope.TabIndex = 53;
            this.scope.Text = "Column:";
            // 
            // filter
            // 
            this.filter.Dock = System.Windows.Forms.DockStyle.Top;
            this.filter.Location = new System.Drawing.Point(50, 1);
            this.filter.Margin = new System.Windows.Forms.Padding(0);
            this.filter.Name = "filter";
            this.filter.Size = new System.Drawing.Size(317, 20);
            this.filter.TabIndex = 1;
            this.filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filter_KeyDown);
            this.filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Filter_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSearch.Location = new System.Drawing.Point(369, 1);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(53, 20);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filter_KeyDown);
            // 
            // counter
            // 
            this.counter.AutoSize = true;
            this.counter.BackColor = System.Drawing.Color.Transparent;
            this.counter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.counter.Location = new System.Drawing.Point(424, 4);
            this.counter.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.counter.Name = "counter";
            this.counter.Size = new System.Drawing.Size(30, 14);
            this.counter.TabIndex = 53;
            this.counter.Text = "0 / 0";
            // 
            // SandGridFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.bgpanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SandGridFilter";
            this.Size = new System.Drawing.Size(457, 23);
            this.Load += new System.EventHandler(this.SandGridFilter_Load);
            this.bgpanel.ResumeLayout(false);
            this.bgpanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel bgpanel;
        private System.Windows.Forms.Label scope;
        private System.Windows.Forms.TextBox filter;
        private System.Windows.Forms.Label counter;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
