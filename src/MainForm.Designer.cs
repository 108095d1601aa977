partial class MainForm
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
        this.buttonReadApollo = new System.Windows.Forms.Button();
        this.buttonSetDacl = new System.Windows.Forms.Button();
        this.labelSensor = new System.Windows.Forms.Label();
        this.comboBoxSensor = new System.Windows.Forms.ComboBox();
        this.labelPort = new System.Windows.Forms.Label();
        this.textBoxPort = new System.Windows.Forms.TextBox();
        this.labelBaud = new System.Windows.Forms.Label();
        this.textBoxBaud = new System.Windows.Forms.TextBox();
        this.buttonCheckSensor = new System.Windows.Forms.Button();
        this.labelDevice = new System.Windows.Forms.Label();
        this.textBoxDevice = new System.Windows.Forms.TextBox();
        this.labelWhat = new System.Windows.Forms.Label();
        this.textBoxWhat = new System.Windows.Forms.TextBox();
        this.buttonCalibApollo = new System.Windows.Forms.Button();
        this.buttonCalibHarmonie = new System.Windows.Forms.Button();
        this.labelApplication = new System.Windows.Forms.Label();
        this.textBoxApplication = new System.Windows.Forms.TextBox();
        this.labelOption = new System.Windows.Forms.Label();
        this.textBoxOption = new System.Windows.Forms.TextBox();
        this.labelSerial = new System.Windows.Forms.Label();
        this.textBoxSerial = new System.Windows.Forms.TextBox();
        this.labelHash = new System.Windows.Forms.Label();
        this.textBoxHash = new System.Windows.Forms.TextBox();
        this.labelExpiry = new System.Windows.Forms.Label();
        this.textBoxExpiry = new System.Windows.Forms.TextBox();
        this.buttonCheckLicence = new System.Windows.Forms.Button();
        this.textBoxLog = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // buttonReadApollo
        // 
        this.buttonReadApollo.Location = new System.Drawing.Point(12, 12);
        this.buttonReadApollo.Name = "buttonReadApollo";
        this.buttonReadApollo.Size = new System.Drawing.Size(150, 25);
        this.buttonReadApollo.TabIndex = 0;
        this.buttonReadApollo.Text = "Read Apollo devices";
        this.buttonReadApollo.UseVisualStyleBackColor = true;
        this.buttonReadApollo.Click += new System.EventHandler(this.buttonReadApollo_Click);
        // 
        // buttonSetDacl
        // 
        this.buttonSetDacl.Location = new System.Drawing.Point(168, 12);
        this.buttonSetDacl.Name = "buttonSetDacl";
        this.buttonSetDacl.Size = new System.Drawing.Size(100, 25);
        this.buttonSetDacl.TabIndex = 1;
        this.buttonSetDacl.Text = "Set DACL";
        this.buttonSetDacl.UseVisualStyleBackColor = true;
        this.buttonSetDacl.Click += new System.EventHandler(this.buttonSetDacl_Click);
        // 
        // labelSensor
        // 
        this.labelSensor.AutoSize = true;
        this.labelSensor.Location = new System.Drawing.Point(12, 54);
        this.labelSensor.Name = "labelSensor";
        this.labelSensor.TabIndex = 2;
        this.labelSensor.Text = "Sensor";
        // 
        // comboBoxSensor
        // 
        this.comboBoxSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxSensor.Items.AddRange(new object[] {
        "GPS",
        "Vaisala",
        "Reinhardt",
        "Thies",
        "AGD"});
        this.comboBoxSensor.Location = new System.Drawing.Point(80, 50);
        this.comboBoxSensor.Name = "comboBoxSensor";
        this.comboBoxSensor.Size = new System.Drawing.Size(100, 21);
        this.comboBoxSensor.TabIndex = 3;
        // 
        // labelPort
        // 
        this.labelPort.AutoSize = true;
        this.labelPort.Location = new System.Drawing.Point(190, 54);
        this.labelPort.Name = "labelPort";
        this.labelPort.TabIndex = 4;
        this.labelPort.Text = "Port";
        // 
        // textBoxPort
        // 
        this.textBoxPort.Location = new System.Drawing.Point(230, 50);
        this.textBoxPort.Name = "textBoxPort";
        this.textBoxPort.Size = new System.Drawing.Size(70, 20);
        this.textBoxPort.TabIndex = 5;
        // 
        // labelBaud
        // 
        this.labelBaud.AutoSize = true;
        this.labelBaud.Location = new System.Drawing.Point(310, 54);
        this.labelBaud.Name = "labelBaud";
        this.labelBaud.TabIndex = 6;
        this.labelBaud.Text = "Baud";
        // 
        // textBoxBaud
        // 
        this.textBoxBaud.Location = new System.Drawing.Point(350, 50);
        this.textBoxBaud.Name = "textBoxBaud";
        this.textBoxBaud.Size = new System.Drawing.Size(70, 20);
        this.textBoxBaud.TabIndex = 7;
        // 
        // buttonCheckSensor
        // 
        this.buttonCheckSensor.Location = new System.Drawing.Point(430, 48);
        this.buttonCheckSensor.Name = "buttonCheckSensor";
        this.buttonCheckSensor.Size = new System.Drawing.Size(120, 25);
        this.buttonCheckSensor.TabIndex = 8;
        this.buttonCheckSensor.Text = "Check sensor";
        this.buttonCheckSensor.UseVisualStyleBackColor = true;
        this.buttonCheckSensor.Click += new System.EventHandler(this.buttonCheckSensor_Click);
        // 
        // labelDevice
        // 
        this.labelDevice.AutoSize = true;
        this.labelDevice.Location = new System.Drawing.Point(12, 92);
        this.labelDevice.Name = "labelDevice";
        this.labelDevice.TabIndex = 9;
        this.labelDevice.Text = "Device";
        // 
        // textBoxDevice
        // 
        this.textBoxDevice.Location = new System.Drawing.Point(80, 88);
        this.textBoxDevice.Name = "textBoxDevice";
        this.textBoxDevice.Size = new System.Drawing.Size(50, 20);
        this.textBoxDevice.TabIndex = 10;
        // 
        // labelWhat
        // 
        this.labelWhat.AutoSize = true;
        this.labelWhat.Location = new System.Drawing.Point(140, 92);
        this.labelWhat.Name = "labelWhat";
        this.labelWhat.TabIndex = 11;
        this.labelWhat.Text = "What";
        // 
        // textBoxWhat
        // 
        this.textBoxWhat.Location = new System.Drawing.Point(185, 88);
        this.textBoxWhat.Name = "textBoxWhat";
        this.textBoxWhat.Size = new System.Drawing.Size(115, 20);
        this.textBoxWhat.TabIndex = 12;
        // 
        // buttonCalibApollo
        // 
        this.buttonCalibApollo.Location = new System.Drawing.Point(310, 86);
        this.buttonCalibApollo.Name = "buttonCalibApollo";
        this.buttonCalibApollo.Size = new System.Drawing.Size(120, 25);
        this.buttonCalibApollo.TabIndex = 13;
        this.buttonCalibApollo.Text = "Calibrate Apollo";
        this.buttonCalibApollo.UseVisualStyleBackColor = true;
        this.buttonCalibApollo.Click += new System.EventHandler(this.buttonCalibApollo_Click);
        // 
        // buttonCalibHarmonie
        // 
        this.buttonCalibHarmonie.Location = new System.Drawing.Point(436, 86);
        this.buttonCalibHarmonie.Name = "buttonCalibHarmonie";
        this.buttonCalibHarmonie.Size = new System.Drawing.Size(130, 25);
        this.buttonCalibHarmonie.TabIndex = 14;
        this.buttonCalibHarmonie.Text = "Calibrate Harmonie";
        this.buttonCalibHarmonie.UseVisualStyleBackColor = true;
        this.buttonCalibHarmonie.Click += new System.EventHandler(this.buttonCalibHarmonie_Click);
        // 
        // labelApplication
        // 
        this.labelApplication.AutoSize = true;
        this.labelApplication.Location = new System.Drawing.Point(12, 130);
        this.labelApplication.Name = "labelApplication";
        this.labelApplication.TabIndex = 15;
        this.labelApplication.Text = "Application";
        // 
        // textBoxApplication
        // 
        this.textBoxApplication.Location = new System.Drawing.Point(80, 126);
        this.textBoxApplication.Name = "textBoxApplication";
        this.textBoxApplication.Size = new System.Drawing.Size(100, 20);
        this.textBoxApplication.TabIndex = 16;
        // 
        // labelOption
        // 
        this.labelOption.AutoSize = true;
        this.labelOption.Location = new System.Drawing.Point(190, 130);
        this.labelOption.Name = "labelOption";
        this.labelOption.TabIndex = 17;
        this.labelOption.Text = "Option";
        // 
        // textBoxOption
        // 
        this.textBoxOption.Location = new System.Drawing.Point(240, 126);
        this.textBoxOption.Name = "textBoxOption";
        this.textBoxOption.Size = new System.Drawing.Size(100, 20);
        this.textBoxOption.TabIndex = 18;
        // 
        // labelSerial
        // 
        this.labelSerial.AutoSize = true;
        this.labelSerial.Location = new System.Drawing.Point(350, 130);
        this.labelSerial.Name = "labelSerial";
        this.labelSerial.TabIndex = 19;
        this.labelSerial.Text = "Serial";
        // 
        // textBoxSerial
        // 
        this.textBoxSerial.Location = new System.Drawing.Point(400, 126);
        this.textBoxSerial.Name = "textBoxSerial";
        this.textBoxSerial.Size = new System.Drawing.Size(100, 20);
        this.textBoxSerial.TabIndex = 20;
        // 
        // labelHash
        // 
        this.labelHash.AutoSize = true;
        this.labelHash.Location = new System.Drawing.Point(12, 164);
        this.labelHash.Name = "labelHash";
        this.labelHash.TabIndex = 21;
        this.labelHash.Text = "Hash";
        // 
        // textBoxHash
        // 
        this.textBoxHash.Location = new System.Drawing.Point(80, 160);
        this.textBoxHash.Name = "textBoxHash";
        this.textBoxHash.Size = new System.Drawing.Size(100, 20);
        this.textBoxHash.TabIndex = 22;
        // 
        // labelExpiry
        // 
        this.labelExpiry.AutoSize = true;
        this.labelExpiry.Location = new System.Drawing.Point(190, 164);
        this.labelExpiry.Name = "labelExpiry";
        this.labelExpiry.TabIndex = 23;
        this.labelExpiry.Text = "Expiry date";
        // 
        // textBoxExpiry
        // 
        this.textBoxExpiry.Location = new System.Drawing.Point(260, 160);
        this.textBoxExpiry.Name = "textBoxExpiry";
        this.textBoxExpiry.Size = new System.Drawing.Size(80, 20);
        this.textBoxExpiry.TabIndex = 24;
        // 
        // buttonCheckLicence
        // 
        this.buttonCheckLicence.Location = new System.Drawing.Point(400, 158);
        this.buttonCheckLicence.Name = "buttonCheckLicence";
        this.buttonCheckLicence.Size = new System.Drawing.Size(120, 25);
        this.buttonCheckLicence.TabIndex = 25;
        this.buttonCheckLicence.Text = "Check licence";
        this.buttonCheckLicence.UseVisualStyleBackColor = true;
        this.buttonCheckLicence.Click += new System.EventHandler(this.buttonCheckLicence_Click);
        // 
        // textBoxLog
        // 
        this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.textBoxLog.Location = new System.Drawing.Point(12, 198);
        this.textBoxLog.Multiline = true;
        this.textBoxLog.Name = "textBoxLog";
        this.textBoxLog.ReadOnly = true;
        this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.textBoxLog.Size = new System.Drawing.Size(760, 351);
        this.textBoxLog.TabIndex = 26;
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(784, 561);
        this.Controls.Add(this.buttonReadApollo);
        this.Controls.Add(this.buttonSetDacl);
        this.Controls.Add(this.labelSensor);
        this.Controls.Add(this.comboBoxSensor);
        this.Controls.Add(this.labelPort);
        this.Controls.Add(this.textBoxPort);
        this.Controls.Add(this.labelBaud);
        this.Controls.Add(this.textBoxBaud);
        this.Controls.Add(this.buttonCheckSensor);
        this.Controls.Add(this.labelDevice);
        this.Controls.Add(this.textBoxDevice);
        this.Controls.Add(this.labelWhat);
        this.Controls.Add(this.textBoxWhat);
        this.Controls.Add(this.buttonCalibApollo);
        this.Controls.Add(this.buttonCalibHarmonie);
        this.Controls.Add(this.labelApplication);
        this.Controls.Add(this.textBoxApplication);
        this.Controls.Add(this.labelOption);
        this.Controls.Add(this.textBoxOption);
        this.Controls.Add(this.labelSerial);
        this.Controls.Add(this.textBoxSerial);
        this.Controls.Add(this.labelHash);
        this.Controls.Add(this.textBoxHash);
        this.Controls.Add(this.labelExpiry);
        this.Controls.Add(this.textBoxExpiry);
        this.Controls.Add(this.buttonCheckLicence);
        this.Controls.Add(this.textBoxLog);
        this.Name = "MainForm";
        this.Text = "MidaTra";
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button buttonReadApollo;
    private System.Windows.Forms.Button buttonSetDacl;
    private System.Windows.Forms.Label labelSensor;
    private System.Windows.Forms.ComboBox comboBoxSensor;
    private System.Windows.Forms.Label labelPort;
    private System.Windows.Forms.TextBox textBoxPort;
    private System.Windows.Forms.Label labelBaud;
    private System.Windows.Forms.TextBox textBoxBaud;
    private System.Windows.Forms.Button buttonCheckSensor;
    private System.Windows.Forms.Label labelDevice;
    private System.Windows.Forms.TextBox textBoxDevice;
    private System.Windows.Forms.Label labelWhat;
    private System.Windows.Forms.TextBox textBoxWhat;
    private System.Windows.Forms.Button buttonCalibApollo;
    private System.Windows.Forms.Button buttonCalibHarmonie;
    private System.Windows.Forms.Label labelApplication;
    private System.Windows.Forms.TextBox textBoxApplication;
    private System.Windows.Forms.Label labelOption;
    private System.Windows.Forms.TextBox textBoxOption;
    private System.Windows.Forms.Label labelSerial;
    private System.Windows.Forms.TextBox textBoxSerial;
    private System.Windows.Forms.Label labelHash;
    private System.Windows.Forms.TextBox textBoxHash;
    private System.Windows.Forms.Label labelExpiry;
    private System.Windows.Forms.TextBox textBoxExpiry;
    private System.Windows.Forms.Button buttonCheckLicence;
    private System.Windows.Forms.TextBox textBoxLog;
}
